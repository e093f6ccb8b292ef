/*
 * Handles an update step for the object passed in register 4, steered by a record passed in
 * register 6. The record's halfword at offset 0, halfword at +2, flag byte at +5 and signed byte
 * at +6 choose the path, and the second argument in register 5 is forwarded to sub_001036E8. Any
 * value held in the object's word at +184 is first released through two calls on a fixed address,
 * and the counter at +192 is decremented; a later branch can store a new value there and increment
 * the counter again. The middle phase runs sub_00103E60, sub_001036E8 or a flag-only update, fills
 * two stack slots and a float slot, and may pass them to sub_00214C50 and sub_0010BBD8. Register
 * 21 carries the running result code, and register 2 returns 1, 2 or that code, after a final
 * block that adjusts bit 13 of the object's word at +1708 and makes either a table-dispatched call
 * or a call to sub_0011F290.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: sub_00103AC8 (Address: 1063624)
        // Calls: sub_0040D9C0, sub_0040DD78, sub_003F3B20, sub_00103E60, sub_001036E8, sub_003F1458, sub_00412A80, sub_0010B6F8, sub_004128A0, sub_00214C50, sub_0010C0B8, sub_0010BBD8, sub_0011F290
        public static void sub_00103AC8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the whole body is skipped, so neither the stack frame
            // nor any object field is touched on that path.
            if (CheckEntry(1063624, ctx, ram)) return;
            // Opens a 128-byte frame on the stack pointer (register 29); registers 16 to 21 are
            // saved as full 128-bit values at +112 down to +32 and the return address at +16, and
            // the exit block restores them from the same offsets before adding 128 back.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            // The arguments are kept in saved registers so they survive the calls below: register
            // 17 holds the object, 19 the record and 20 the second argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // The object's word at +184 is a held value; when it is nonzero it is released before
            // anything else runs.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 184));
            bool cond_7to1063656 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 18 gets the record's first halfword, sign-extended; zero selects the
            // flag-only branch further down.
            ctx->SetS32(18, (int)(short)Read16(ctx, ram, ctx->GetU32(19)));
            if (!cond_7to1063656)
            {
                // Register 16 becomes a fixed address (5767168 + 21856), used as the first
                // argument of both release calls and again by the later acquire path.
                ctx->SetS32(2, 5767168);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(2) + 21856);
                // Each value placed in register 31 before a call is the return address the callee
                // sees, following the MIPS convention for register 31.
                ctx->SetU64(31, 1063700);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                // A zero result from sub_0040D9C0 abandons the whole update and returns 2, leaving
                // +184 untouched.
                bool cond_19to1063684 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (cond_19to1063684) goto L_171_0;
                // sub_0040DD78 gets the fixed address, the held value and 1; afterwards +184 is
                // cleared and the counter at +192 is decremented, so 3 becomes 2.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 184));
                ctx->SetU64(31, 1063720);
                ctx->SetS32(6, 1);
                sub_0040DD78(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 192));
                Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(2));
            }
            bool cond_32to1063724 = !(ctx->GetU64(18) == ctx->GetU64(0));
            // Stack slot +4 starts at zero; sub_00103E60 or sub_001036E8 receive its address and
            // may fill it, and it is later handed to sub_0010BBD8.
            Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            if (!cond_32to1063724)
            {
                // Bits 1 and 2 of the flag byte at +5 are tested in turn; either one sends control
                // to the common path with +1708 already loaded, skipping the direct update.
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 5));
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
                    goto L_44_0;
                }
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
                    goto L_44_0;
                }
                // Entry lookup: the object's pointer at +148 plus 924 is a base whose word at +8
                // is an index and whose word at +76 is an array of 208-byte entries; a negative
                // index gives a zero address. For index 3 the entry lies at the array start plus
                // 624.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetS32(3, ctx->GetS32(2) + 924);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool cond_66to1063808 = ctx->GetS64(4) < 0;
                ctx->SetS32(2, 208);
                if (!cond_66to1063808)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 76));
                    // LO and HI receive the low and high 32 bits of the product, as the multiply
                    // unit's register pair would.
                    long prod_68 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)(prod_68);
                    ctx->HI = (ulong)(int)(prod_68 >> 32);
                    ctx->SetS32(2, (int)(prod_68));
                    bool exiting_69 = true;
                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
                    if (exiting_69) goto L_52_0;
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                L_52_0:
                bool cond_74to1063836 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, 131072);
                if (!cond_74to1063836)
                {
                    // When the entry exists, its word at +56 is masked with 0xFFFDFF00 to drop bit
                    // 17 and the low byte, then ORed with 0x20020; for example 0x000000FF becomes
                    // 0x00020020.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 56));
                    ctx->SetS32(3, -196608);
                    ctx->SetU64(3, ctx->GetU64(3) | 65280);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(4, ctx->GetU64(4) | 32);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(2));
                }
                // Sets bit 21 (2097152) in +1708 and result code 1, then jumps straight to the
                // final block, skipping every call in the common path.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
                ctx->SetS32(3, 2097152);
                ctx->SetS32(21, 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                bool exiting_91 = true;
                Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
                if (exiting_91) goto L_180_0;
            }
            // Common path: bit 21 of +1708 is cleared by the mask 0xFFDFFFFF built from -2162688
            // and 65535, undoing what the flag-only branch sets.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
            L_44_0:
            ctx->SetS32(3, -2162688);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
            // Bit 2 of the flag byte chooses sub_003F3B20 and sub_00103E60 instead of
            // sub_001036E8.
            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 5));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
            ctx->SetU64(3, ctx->GetU64(3) & 1);
            bool cond_108to1063932 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, 131072);
            if (!cond_108to1063932)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(31, 1063932);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                // A zero result from sub_003F3B20 returns 1 at once; otherwise sub_00103E60 gets
                // the object and the addresses of stack slots +0 and +4, and its result becomes
                // the code in register 21.
                sub_003F3B20(ctx, ram);
                bool cond_115to1063948 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (cond_115to1063948) goto L_132_0;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1063952);
                ctx->SetU64(6, ctx->GetU64(29) | 4);
                sub_00103E60(ctx, ram);
                bool exiting_121 = true;
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                if (exiting_121) goto L_106_0;
            }
            // sub_001036E8 receives the object, the second argument, the record and the addresses
            // of stack slots +0 and +4; only a result of exactly 1 continues to the check below,
            // while any other result is kept as the code and goes on to the sub_00214C50 step.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1063984);
            ctx->SetU64(8, ctx->GetU64(29) | 4);
            sub_001036E8(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!(ctx->GetU64(21) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(19) + 2));
                goto L_114_0;
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
            ctx->SetS32(5, 131072);
            // Stack slot +0 holds a pointer that sub_001036E8 may have filled; if the word it
            // points to equals the result of sub_003F1458, the function returns 1.
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1064020);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F1458(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            bool cond_134to1064096 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29)));
            if (cond_134to1064096) goto L_130_0;
            L_132_0:
            bool exiting_136 = true;
            ctx->SetS32(2, 1);
            if (exiting_136) goto L_192_0;
            L_130_0:
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(19) + 2));
                goto L_114_0;
            }
            // With a nonzero pointer, its first word is a candidate value; a zero candidate just
            // sets code 1.
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(16)));
            bool cond_141to1064076 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, 5767168);
            if (!cond_141to1064076)
            {
                // sub_00412A80 runs on the fixed address and the candidate; a nonzero result keeps
                // code 1 and stores nothing.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(2) + 21856);
                ctx->SetU64(31, 1064076);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00412A80(ctx, ram);
                bool cond_150to1064096 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(21, 1);
                if (cond_150to1064096) goto L_106_0;
                // Otherwise the candidate becomes the held value at +184, sub_0010B6F8 gets the
                // object and the pointer, and sub_004128A0 runs on the fixed address and the
                // candidate. The counter at +192 then rises by one, matching the decrement made
                // when a held value is released at the start, and the code becomes 2.
                Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(18));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1064104);
                ctx->SetS32(21, 2);
                sub_0010B6F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1064116);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 192));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                bool exiting_152 = true;
                Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(3));
                if (exiting_152) goto L_106_0;
            }
            ctx->SetS32(21, 1);
            L_106_0:
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(19) + 2));
            L_114_0:
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // The +2 halfword shifted arithmetically right by 8 must be positive to call
            // sub_00214C50: 0x0300 gives 3, while 0x00FF or a negative halfword gives 0 or less
            // and skips the call. The call's result replaces the code.
            ctx->SetS32(5, ctx->GetS32(2) >> 8);
            bool cond_161to1064168 = ctx->GetS64(5) <= 0;
            Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            if (!cond_161to1064168)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 144));
                ctx->SetU64(31, 1064168);
                ctx->SetU64(6, ctx->GetU64(29) | 8);
                sub_00214C50(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 1);
            // Any code other than 1 is returned as is; only code 1 continues.
            bool cond_168to1064224 = !(ctx->GetU64(21) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            if (cond_168to1064224) goto L_192_0;
            // Register 16 starts at 1 and decides whether +412 is cleared at the end; it drops to
            // 0 only when +1628 equals 1 and +1624 matches the first word behind the pointer in
            // stack slot +0.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1628));
            ctx->SetS32(16, 1);
            bool cond_176to1064232 = !(ctx->GetU64(2) == ctx->GetU64(16));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!cond_176to1064232)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1624));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(4));
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(0));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 1064232);
            ctx->SetS32(5, 1);
            sub_0010C0B8(ctx, ram);
            // sub_0010BBD8 receives the object, the slot +0 pointer, bit 0 of the flag byte, 32,
            // the slot +4 word, 0, and the float from slot +8 in FPU register 12; a zero result
            // returns 2.
            ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(19) + 5));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetS32(7, 32);
            ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 8));
            ctx->SetU64(6, ctx->GetU64(6) & 1);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1064268);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0010BBD8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The record's signed byte at +6 picks the follow-up: 2 or 0 clears byte +17 of
                // the looked-up entry, and any other value skips to the +412 step.
                ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(19) + 6));
                goto L_172_0;
            }
            L_171_0:
            bool exiting_180 = true;
            ctx->SetS32(2, 2);
            if (exiting_180) goto L_192_0;
            L_172_0:
            ctx->SetS32(2, 2);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
            }
            else
            {
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) goto L_176_0;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 148));
            }
            ctx->SetS32(3, ctx->GetS32(2) + 924);
            // Same lookup as above: the index at +8 times 208 is added to the array at +76, and a
            // negative index gives zero.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool cond_193to1064340 = ctx->GetS64(4) < 0;
            ctx->SetS32(2, 208);
            if (!cond_193to1064340)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 76));
                long prod_195 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)(prod_195);
                ctx->HI = (ulong)(int)(prod_195 >> 32);
                ctx->SetS32(2, (int)(prod_195));
                bool exiting_196 = true;
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                if (exiting_196) goto L_173_0;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L_173_0:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Write8(ctx, ram, ctx->GetU32(2) + 17, (byte)ctx->GetU32(0));
            }
            L_176_0:
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // Clears the word at +412 unless the +1624 comparison above zeroed register 16.
                Write32(ctx, ram, ctx->GetU32(17) + 412, ctx->GetU32(0));
            }
            L_180_0:
            ctx->SetS32(2, 1);
            bool cond_202to1064408 = !(ctx->GetU64(21) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            if (!cond_202to1064408)
            {
                // With bit 3 of the flag byte set, the halfword at +1352 of the structure at the
                // object's +144 is tested: 0 or 3 selects the table-dispatched call, and any other
                // value falls through to sub_0011F290. With bit 3 clear, sub_0011F290 is used.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 5));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool cond_208to1064420 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_208to1064420)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 144));
                    ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 1352));
                    bool cond_214to1064412 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)ctx->GetU32(2) << 16);
                    if (!cond_214to1064412)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) >> 16);
                        ctx->SetS32(2, 3);
                        if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L_218_0;
                    }
                    ctx->SetS32(4, 1);
                    L_218_0:
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        // Clears bit 13 of +1708 (mask 0xFFFFDFFF), then calls through the table
                        // whose address is the object's first word. The halfword at +480 is added
                        // to the object pointer to form the first argument, and the word at +484
                        // is the target; code 1 is returned afterwards.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 57343);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(3));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(5) + 480));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 484));
                        uint target_230 = ctx->GetU32(2);
                        ctx->SetU64(31, 1064476);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        CallIndirect(target_230, ctx, ram);
                        bool exiting_232 = true;
                        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                        if (exiting_232) goto L_192_0;
                    }
                }
                ctx->SetU64(31, 1064492);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Calls sub_0011F290 with the object, then sets bit 13 (8192) of +1708, the
                // opposite of the dispatched branch, and returns code 1.
                sub_0011F290(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1708));
                ctx->SetU64(2, ctx->GetU64(2) | 8192);
                Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            }
            L_192_0:
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
