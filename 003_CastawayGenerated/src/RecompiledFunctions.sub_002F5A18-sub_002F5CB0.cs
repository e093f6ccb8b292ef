/*
 * Three routines work on a CpuContext register file and a byte array ram. Each takes its arguments
 * in registers 4 and 5, returns in register 2, and uses register 29 as a stack pointer into a
 * frame holding saved registers and the return target from register 31. sub_002F5A18 walks an
 * object passed in register 4, handing each nonzero slot to its own helper, and rewrites the word
 * at offset 132 before and after. sub_002F5B68 gets a buffer from sub_00344028, passes its second
 * argument to sub_0047C808 with up to five constant addresses, and fills the buffer through
 * whichever handler the first zero result selects. One of those handlers is sub_002F5CB0, which
 * turns two halfword sums into a value from 0 to 287. Every call site loads register 31 before the
 * callee so the callee's closing RuntimeDispatcher.OnReturn has a target; each method saves its
 * own register 31 first and reloads it just before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4 and a word in register 5 whose bit 0 decides a
        /// last call; returns nothing in registers this code reads.
        /// </summary>
        public static void sub_002F5A18(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns before any register or frame slot is
            // touched, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x2F5A18, ctx, ram)) return;
            // 48-byte frame: registers 16 and 17 as 128-bit values at +32 and +16, register 31 at
            // +0, all stored before 16 and 17 are reused below.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);     // 0x002F5A1C
            ctx->SetS32(2, 5046272);     // 0x002F5A20
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(16));     // 0x002F5A24
            // 5046272 + 25080 = 5071352 goes into obj+132 and stays there while every helper in
            // the branch below runs.
            ctx->SetS32(2, (int)ctx->GetS32(2) + 25080);     // 0x002F5A28
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(17));     // 0x002F5A2C
            // Registers 16 and 17 keep the object pointer and the second argument, because
            // registers 4 and 5 are overwritten as arguments for each call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));     // 0x002F5A30
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));     // 0x002F5A34
            ctx->SetS32(3, 5308416);     // 0x002F5A38
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 132), (uint)ctx->GetU32(2));     // 0x002F5A3C
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));     // 0x002F5A40
            ctx->SetS32(5, 58);     // 0x002F5A44
            ctx->SetU64(31, 3103308ul);     // 0x002F5A48
            // The helper gets the word at 5308416 + 20256 = 5328672 in register 4 and the constant
            // 58 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 20256)));     // 0x002F5A4C
            sub_00277398(ctx, ram);     // 0x002F5A50
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 0)));     // 0x002F5A54
            ctx->SetS32(2, 4980736);     // 0x002F5A58
            // A zero word at obj+0 skips every slot call; register 2 already holds 4980736, so the
            // tail stores the same value on both paths.
            if (ctx->GetU64(3) != ctx->GetU64(0))     // 0x002F5A5C
            {
                // Three calls in a row pass the words at obj+4, +8 and +12, with the addresses
                // obj+40, +56 and +72 as second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 4)));     // 0x002F5A6C
                ctx->SetU64(31, 3103332ul);     // 0x002F5A70
                ctx->SetS32(5, (int)ctx->GetS32(16) + 40);     // 0x002F5A74
                sub_0027B450(ctx, ram);     // 0x002F5A78
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 8)));     // 0x002F5A7C
                ctx->SetU64(31, 3103344ul);     // 0x002F5A80
                ctx->SetS32(5, (int)ctx->GetS32(16) + 56);     // 0x002F5A84
                sub_0027B820(ctx, ram);     // 0x002F5A88
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 12)));     // 0x002F5A8C
                ctx->SetU64(31, 3103356ul);     // 0x002F5A90
                ctx->SetS32(5, (int)ctx->GetS32(16) + 72);     // 0x002F5A94
                sub_0027BB08(ctx, ram);     // 0x002F5A98
                // Register 3 points at the block at obj+88. The call at 61 runs when either the
                // word at obj+96 (block+8) or the one at obj+88 is nonzero, which sets register 4
                // to 1. Register 5 keeps the block address as second argument.
                ctx->SetS32(3, (int)ctx->GetS32(16) + 88);     // 0x002F5A9C
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));     // 0x002F5AA0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 8)));     // 0x002F5AA4
                bool firstFlag = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!firstFlag)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 88)));     // 0x002F5ABC
                    firstFlag = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (firstFlag)
                {
                    ctx->SetS32(4, 1);
                }
                bool callFirst = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
                if (callFirst)
                {
                    ctx->SetU64(31, 3103408ul);     // 0x002F5AE8
                    // The flag in register 4 is replaced by the word at obj+16. Register 3 is not
                    // saved in this frame, so it is recomputed after the call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 16)));     // 0x002F5AEC
                    sub_002807D8(ctx, ram);     // 0x002F5AF0
                    ctx->SetS32(3, (int)ctx->GetS32(16) + 104);     // 0x002F5AF4
                }
                // The same test for the block at obj+104: a nonzero word at obj+112 or obj+104
                // leads to sub_0027C518 with the word at obj+20 and the block address.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));     // 0x002F5AF8
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 8)));     // 0x002F5AFC
                bool secondFlag = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!secondFlag)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 104)));     // 0x002F5B10
                    secondFlag = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (secondFlag)
                {
                    ctx->SetS32(4, 1);
                }
                // Both arms end with register 4 holding the word at obj+24, so the next test sees
                // that slot whether or not the block call ran.
                if (ctx->GetU64(4) == ctx->GetU64(0))     // 0x002F5B2C
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 24)));     // 0x002F5B3C
                }
                else
                {
                    ctx->SetU64(31, 3103460ul);     // 0x002F5B40
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 20)));     // 0x002F5B44
                    sub_0027C518(ctx, ram);     // 0x002F5B48
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 24)));     // 0x002F5B4C
                }
                // The slots at obj+24, +28, +32 and +36 each go to their own helper only when
                // nonzero, always with the word at obj+124 as second argument. Each arm loads the
                // next slot, so a zero at obj+28 skips sub_0027A488 and the test at 99 sees
                // obj+32.
                if (ctx->GetU64(4) == ctx->GetU64(0))     // 0x002F5B50
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 28)));     // 0x002F5B60
                }
                else
                {
                    ctx->SetU64(31, 3103480ul);     // 0x002F5B64
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 124)));     // 0x002F5B68
                    sub_00280B68(ctx, ram);     // 0x002F5B6C
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 28)));     // 0x002F5B70
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))     // 0x002F5B74
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 32)));     // 0x002F5B84
                }
                else
                {
                    ctx->SetU64(31, 3103500ul);     // 0x002F5B88
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 124)));     // 0x002F5B8C
                    sub_0027A488(ctx, ram);     // 0x002F5B90
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 32)));     // 0x002F5B94
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))     // 0x002F5B98
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 36)));
                }
                else
                {
                    ctx->SetU64(31, 3103520ul);     // 0x002F5BA8
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 124)));     // 0x002F5BAC
                    sub_0027A7C8(ctx, ram);     // 0x002F5BB0
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 36)));     // 0x002F5BB4
                }
                // Register 2 is set to 4980736 on both sides, and again after the call, because
                // the callee's result lands in register 2.
                bool skipLast = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!skipLast)
                {
                    ctx->SetU64(31, 3103540ul);     // 0x002F5BC8
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 124)));     // 0x002F5BCC
                    sub_0027B058(ctx, ram);     // 0x002F5BD0
                    ctx->SetS32(2, 4980736);     // 0x002F5BD4
                }
            }
            // Only bit 0 of the second argument matters here: a value of 3 calls sub_003C0480 with
            // the object, a value of 2 does not.
            ctx->SetU64(3, ctx->GetU64(17) & 1ul);     // 0x002F5BDC
            // 4980736 - 2192 = 4978544 replaces the 5071352 written at the start. This happens on
            // both the zero and nonzero obj+0 paths, before the optional last call.
            ctx->SetS32(2, (int)ctx->GetS32(2) + -2192);     // 0x002F5BE0
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 132), (uint)ctx->GetU32(2));     // 0x002F5BE4
            if (ctx->GetU64(3) != ctx->GetU64(0))     // 0x002F5BE8
            {
                ctx->SetU64(31, 3103568ul);     // 0x002F5BF0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5BF4
                sub_003C0480(ctx, ram);     // 0x002F5BF8
            }
            // The saved registers are reloaded from the frame before register 29 moves back by 48;
            // then the restored register 31 goes to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));     // 0x002F5C00
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));     // 0x002F5C04
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));     // 0x002F5C08
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);     // 0x002F5C0C
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));     // 0x002F5C10
        }
        /// <summary>
        /// Takes an object in register 4 and a key in register 5, fills a buffer according to which
        /// constant the key selects, and returns the buffer pointer in register 2.
        /// </summary>
        public static void sub_002F5B68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2F5B68, ctx, ram)) return;
            // 64-byte frame with registers 18, 17 and 16 at +16, +32 and +48 and the return target
            // at +0. Register 18 keeps the object for the handlers; register 16 keeps the key for
            // each comparison.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -64);     // 0x002F5B6C
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(18));     // 0x002F5B70
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48), ctx->GetVec(16));     // 0x002F5B74
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));     // 0x002F5B78
            // sub_00344028 is called with 32. Its result, kept in register 17, is the buffer; its
            // first byte is set from register 0 so the buffer holds a zero byte if no handler
            // writes to it.
            ctx->SetS32(4, 32);     // 0x002F5B7C
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(17));     // 0x002F5B80
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));     // 0x002F5B84
            ctx->SetU64(31, 3103628ul);     // 0x002F5B88
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));     // 0x002F5B8C
            sub_00344028(ctx, ram);     // 0x002F5B90
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));     // 0x002F5B94
            // Register 4 is reloaded with base 5046272 after each comparison because it is the
            // argument register; each test then adds its own offset.
            ctx->SetS32(4, 5046272);     // 0x002F5B98
            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(17) + 0), (byte)(ctx->GetU32(0)));     // 0x002F5B9C
            // First constant is 5046272 + 22888 = 5069160; the later tests use 5069176, 5069184,
            // 5069200 and lastly 5069144.
            ctx->SetS32(4, (int)ctx->GetS32(4) + 22888);     // 0x002F5BA0
            ctx->SetU64(31, 3103652ul);     // 0x002F5BA4
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5BA8
            sub_0047C808(ctx, ram);     // 0x002F5BAC
            // useResult means the handler's return becomes the third argument. formatted is
            // cleared only when none of the four tests returns zero.
            bool useResult = false;
            bool formatted = true;
            bool firstMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            // The first zero result from sub_0047C808 picks the handler, called with the object in
            // register 4.
            if (!firstMismatch)
            {
                ctx->SetU64(31, 3103668ul);     // 0x002F5BC4
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));     // 0x002F5BC8
                sub_002FB330(ctx, ram);     // 0x002F5BCC
                ctx->SetS32(5, 5046272);     // 0x002F5BD0
                useResult = true;
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5BE0
                ctx->SetU64(31, 3103688ul);     // 0x002F5BE4
                ctx->SetS32(4, (int)ctx->GetS32(4) + 22904);     // 0x002F5BE8
                sub_0047C808(ctx, ram);     // 0x002F5BEC
                bool secondMismatch = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (!secondMismatch)
                {
                    ctx->SetU64(31, 3103704ul);     // 0x002F5C04
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));     // 0x002F5C08
                    // This handler is sub_002F5CB0 below, so its 0-to-287 result is what is passed
                    // on.
                    sub_002F5CB0(ctx, ram);     // 0x002F5C0C
                    ctx->SetS32(5, 5046272);     // 0x002F5C10
                    useResult = true;
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5C20
                    ctx->SetU64(31, 3103724ul);     // 0x002F5C24
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 22912);     // 0x002F5C28
                    sub_0047C808(ctx, ram);     // 0x002F5C2C
                    bool thirdMismatch = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 5046272);
                    if (!thirdMismatch)
                    {
                        ctx->SetU64(31, 3103740ul);     // 0x002F5C44
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));     // 0x002F5C48
                        // Here register 6 gets a constant instead of the handler's result: 5046272
                        // + 18848 = 5065120 when the result is nonzero, 5065144 when it is zero.
                        // Register 5 becomes 5065056 either way, and useResult stays false.
                        sub_002FB478(ctx, ram);     // 0x002F5C4C
                        ctx->SetS32(3, 5046272);     // 0x002F5C60
                        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)ctx->GetS32(3) + 18784);     // 0x002F5C64
                        if (!isZero)
                        {
                            ctx->SetS32(2, 5046272);     // 0x002F5C70
                            ctx->SetS32(6, (int)ctx->GetS32(2) + 18848);     // 0x002F5C80
                        }
                        else
                        {
                            ctx->SetS32(2, 5046272);
                            ctx->SetS32(6, (int)ctx->GetS32(2) + 18872);
                        }
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5C90
                        ctx->SetU64(31, 3103788ul);     // 0x002F5C94
                        ctx->SetS32(4, (int)ctx->GetS32(4) + 22928);     // 0x002F5C98
                        sub_0047C808(ctx, ram);     // 0x002F5C9C
                        bool fourthMismatch = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, 5046272);
                        if (!fourthMismatch)
                        {
                            ctx->SetU64(31, 3103804ul);     // 0x002F5CB4
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));     // 0x002F5CB8
                            sub_002FB4A0(ctx, ram);     // 0x002F5CBC
                            ctx->SetS32(5, 5046272);     // 0x002F5CC0
                            useResult = true;
                        }
                        else
                        {
                            // None of the four constants matched, so sub_003D6990 is skipped and
                            // the fifth constant is tried below.
                            formatted = false;
                        }
                    }
                }
            }
            // Register 5 holds 5046272 from the handler branch; adding 18784 gives 5065056, the
            // same second argument the sub_002FB478 path builds.
            if (useResult)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));     // 0x002F5CC4
                ctx->SetS32(5, (int)ctx->GetS32(5) + 18784);     // 0x002F5CC8
            }
            if (formatted)
            {
                ctx->SetU64(31, 3103824ul);     // 0x002F5CE0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));     // 0x002F5CE4
                // Receives the buffer in register 4, 5065056 in register 5 and the chosen value in
                // register 6.
                sub_003D6990(ctx, ram);     // 0x002F5CE8
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5CF8
                ctx->SetU64(31, 3103844ul);     // 0x002F5CFC
                ctx->SetS32(4, (int)ctx->GetS32(4) + 22872);     // 0x002F5D00
                sub_0047C808(ctx, ram);     // 0x002F5D04
                bool lastMismatch = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 is set to 1 on both sides, but only a zero result stores it at
                // obj+136. That path then calls sub_0047C954(buffer, 5065104) and
                // sub_002FB5C8(obj, 0); otherwise the buffer keeps its zero first byte.
                ctx->SetS32(2, 1);     // 0x002F5D1C
                if (!lastMismatch)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 18832);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));     // 0x002F5DD4
                    ctx->SetU64(31, 3103872ul);     // 0x002F5DD8
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 136), (uint)ctx->GetU32(2));     // 0x002F5DDC
                    sub_0047C954(ctx, ram);     // 0x002F5DE0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));     // 0x002F5DE4
                    ctx->SetU64(31, 3103884ul);     // 0x002F5DE8
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));     // 0x002F5DEC
                    sub_002FB5C8(ctx, ram);     // 0x002F5DF0
                }
            }
            // Every path ends here. sub_0047CA6C gets the buffer, and register 2 is overwritten
            // with the buffer pointer afterwards, so that callee's own result is dropped.
            ctx->SetU64(31, 3103892ul);     // 0x002F5DF4
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));     // 0x002F5DF8
            sub_0047CA6C(ctx, ram);     // 0x002F5DFC
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));     // 0x002F5E00
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48)));     // 0x002F5E04
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));     // 0x002F5E08
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));     // 0x002F5E0C
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));     // 0x002F5E10
            ctx->SetS32(29, (int)ctx->GetS32(29) + 64);     // 0x002F5E14
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));     // 0x002F5E18
        }
        /// <summary>
        /// Computes ((a * 60 + b) / 5) mod 288, where a is register 19 and b is register 18 (both
        /// zero unless filled from one of two sources), and returns it in register 2.
        /// </summary>
        public static void sub_002F5CB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2F5CB0, ctx, ram)) return;
            // 80-byte frame: registers 17, 18, 19 and 16 at +48, +32, +16 and +64 and the return
            // target at +0, each stored before its register is first overwritten (register 16 at
            // 319).
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);     // 0x002F5CB4
            ctx->SetS32(2, 5308416);     // 0x002F5CB8
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48), ctx->GetVec(17));     // 0x002F5CBC
            ctx->SetS32(3, 5308416);     // 0x002F5CC0
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(18));     // 0x002F5CC4
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(19));     // 0x002F5CC8
            // Registers 18 and 19 start at zero and stay zero unless a source below fills them.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));     // 0x002F5CCC
            // Adding 4294944384u wraps modulo 2^32, giving 5308416 - 22912 = 5285504; the read at
            // 303 likewise uses 5308416 - 22876 = 5285540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 4294944384u)));     // 0x002F5CD0
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));     // 0x002F5CD4
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 64), ctx->GetVec(16));     // 0x002F5CE8
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));     // 0x002F5CEC
            bool noFirst = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 4294944420u)));     // 0x002F5CF0
            bool taken = false;
            // First source: the word p at 5285504 and the word at 5308416 + 20136 = 5328552 must
            // both be nonzero. Then register 19 is the halfword at p+56, register 18 the halfword
            // at p+66, and the second source is skipped.
            if (!noFirst)
            {
                ctx->SetS32(2, 5308416);     // 0x002F5CFC
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 20136)));     // 0x002F5D00
                if (ctx->GetU64(3) != ctx->GetU64(0))     // 0x002F5D08
                {
                    // The casts to short sign-extend, so a stored 0xFFFF reads as -1.
                    ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(4) + 56)));     // 0x002F5D14
                    ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(4) + 66)));     // 0x002F5D2C
                    taken = true;
                }
            }
            if (!taken)
            {
                // Second source uses the pointer q in register 17; q+76 is computed even when q is
                // zero but is only used by the calls.
                bool noSecond = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(16, (int)ctx->GetS32(17) + 76);     // 0x002F5D30
                if (!noSecond)
                {
                    ctx->SetS32(5, 2);     // 0x002F5D38
                    ctx->SetU64(31, 3104020ul);     // 0x002F5D3C
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5D40
                    sub_001249A0(ctx, ram);     // 0x002F5D44
                    // A nonzero sub_001249A0(q+76, 2) leaves both values at zero. Only a zero
                    // there, followed by a nonzero sub_001249A0(q+76, 7), fills them.
                    bool firstHit = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 60);
                    if (!firstHit)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // 0x002F5D4C
                        ctx->SetU64(31, 3104040ul);     // 0x002F5D50
                        ctx->SetS32(5, 7);     // 0x002F5D54
                        sub_001249A0(ctx, ram);     // 0x002F5D58
                        bool secondMiss = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (!secondMiss)
                        {
                            ctx->SetS32(4, 4915200);     // 0x002F5D68
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 26410)));     // 0x002F5D6C
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(17) + 90)));     // 0x002F5D70
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(4) + 26412)));     // 0x002F5D74
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(17) + 88)));     // 0x002F5D78
                            // Register 18 is the halfword at q+90 plus the one at 4915200 + 26412
                            // = 4941612; register 19 is the halfword at q+88 plus the one at
                            // 4941610.
                            ctx->SetS32(18, (int)ctx->GetS32(5) + ctx->GetS32(2));     // 0x002F5D7C
                            ctx->SetS32(19, (int)ctx->GetS32(3) + ctx->GetS32(6));     // 0x002F5D80
                        }
                    }
                }
            }
            ctx->SetS32(2, 60);     // 0x002F5D84
            ctx->SetS32(3, 5);     // 0x002F5D8C
            // The 64-bit product of register 19 and 60 goes to LO and HI as sign-extended low and
            // high words; register 4 gets only the low word, e.g. 3 * 60 = 180.
            long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(4, (int)product);
            // Register 3 was just set to 5, so this divide-by-zero break is not reached.
            if (ctx->GetU64(3) == ctx->GetU64(0))     // 0x002F5D9C
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            // Low product plus register 18, e.g. 180 + 15 = 195.
            ctx->SetS32(18, (int)ctx->GetS32(4) + ctx->GetS32(18));     // 0x002F5DA0
            // Unsigned divide by 5: 195 / 5 = 39 in LO. The zero-divisor arm cannot run because
            // the divisor is 5.
            uint dividend = ctx->GetU32(18);
            uint divisor = ctx->GetU32(3);
            if (divisor == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)dividend;
            }
            else
            {
                ctx->LO = (ulong)(int)(dividend / divisor);
                ctx->HI = (ulong)(int)(dividend % divisor);
            }
            ctx->SetS32(4, 288);     // 0x002F5DC4
            // These reloads between the two divisions touch neither LO, HI nor registers 3 and 4,
            // so the result is unaffected.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 64)));     // 0x002F5DE4
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48)));     // 0x002F5DE8
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));     // 0x002F5DEC
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));     // 0x002F5DF0
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));     // 0x002F5DF4
            // The unsigned quotient is at most 4294967295 / 5 = 858993459, positive as an int, and
            // the divisor stays 288. So the zero and int.MinValue arms are not reached and the
            // remainder lies in 0..287, e.g. 25 * 60 = 1500, 1500 / 5 = 300, 300 % 288 = 12.
            ctx->SetU64(3, ctx->LO);
            int signedDividend = ctx->GetS32(3);
            int signedDivisor = ctx->GetS32(4);
            if (signedDivisor == 0)
            {
                ctx->LO = (ulong)(signedDividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)signedDividend;
            }
            else if (signedDividend == int.MinValue && signedDivisor == -1)
            {
                ctx->LO = 18446744071562067968ul;
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(signedDividend / signedDivisor);
                ctx->HI = (ulong)(signedDividend % signedDivisor);
            }
            // Only HI, the remainder, is returned in register 2; the quotient in LO is dropped.
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(29, (int)ctx->GetS32(29) + 80);     // 0x002F5E38
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));     // 0x002F5E3C
        }
    }
