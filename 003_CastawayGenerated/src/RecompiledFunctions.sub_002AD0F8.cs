/*
 * Compares the value passed in register 5 against a fixed list of keys in emulated RAM and runs
 * the action tied to the first key that matches. Each test calls sub_0047C808, and a zero result
 * in register 2 counts as a match. sub_002AD0F8 builds a 64-byte stack frame, saves registers
 * 16–18 and 31, and copies argument registers 4, 5 and 6 into 17, 16 and 18 so they survive the
 * calls. sub_002AD0F8_Body then tests the keys in order. A match either calls a handler with those
 * saved values, updates fields of the block addressed by register 17, or writes flags into shared
 * structures. The body returns a RestoreFrom value saying which saved registers it already
 * reloaded, and the wrapper reloads the rest before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Values returned by sub_002AD0F8_Body. 0 means the wrapper must reload registers 16, 17 and
    /// 18. 1 means the body already reloaded 16, so only 17 and 18 remain. 2 means 16 and 17 were
    /// both reloaded, so only 18 remains. Register 18 and the return address are reloaded on every
    /// path.
    /// </summary>
    private const int RestoreFromS0 = 0;
    private const int RestoreFromS1 = 1;
    private const int RestoreFromS2 = 2;

        /// <summary>
        /// Entry point. It keeps the emulated stack contract around the body, and the body does all
        /// the key testing and dispatch.
        /// </summary>
        public static unsafe void sub_002AD0F8(CpuContext* ctx, byte* ram) {
        // When the dispatcher handles this entry itself, the method returns before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x002AD0F8u, ctx, ram)) return;
        // Frame layout after the 64-byte drop: register 31 at offset 0 (64 bits), 18 at 16, 17 at
        // 32 and 16 at 48 (128 bits each). The reload offsets in both methods must match these.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0, which the code uses as zero, makes this a plain copy. The first
        // argument moves into register 17 and stays there for every handler call in the body.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Base address for the key table. The body adds a negative offset to it before each test
        // and resets register 4 to this value after each one.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The body's return value decides which of the saved registers below are reloaded.
        // Reloading a register the body already restored reads the same stack slot again.
        int restoreFrom = sub_002AD0F8_Body(ctx, ram);
        if (restoreFrom <= RestoreFromS0) ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (restoreFrom <= RestoreFromS1) ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the 64-byte frame only after every saved value has been read back from it.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Hands the restored return address to the dispatcher, which takes the place of a direct
        // jump back to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tests the keys in a fixed order. The first match wins, and the later keys are not compared.
    /// Register 17 holds the first argument, 16 the value to match and 18 the third argument
    /// throughout. Each exit reloads register 16 or 17 itself only where its return value says so.
    /// </summary>
    private static unsafe int sub_002AD0F8_Body(CpuContext* ctx, byte* ram) {
        bool mismatch;
        // Before each call, register 31 gets the address the emulated call would return to, so the
        // callee sees the same return address.
        ctx->SetU64(31, 0x002AD124u);
        // First key: 5046272 + -13208 = 5033064. Register 5 still holds the caller's second
        // argument, the same value the wrapper copied into register 16, so it is not reloaded
        // here.
        ctx->SetS32(4, ctx->GetS32(4) + -13208);
        sub_0047C808(ctx, ram);
        // A nonzero result from sub_0047C808 means no match, and the code moves on to the next
        // key.
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            // On a match the three saved values are passed on as registers 4, 5 and 6 to the
            // handler for this key.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD13Cu);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BECF0(ctx, ram);
            // Register 16 is reloaded here, which is why this path returns RestoreFromS1.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        // Each later key test repeats the same steps: reload register 5 from 16, set register 4 to
        // base plus that key's offset, call sub_0047C808 and reset register 4.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD150u);
        ctx->SetS32(4, ctx->GetS32(4) + -13112);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD168u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BF2E0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD17Cu);
        ctx->SetS32(4, ctx->GetS32(4) + -13088);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD194u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BF370(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD1A8u);
        ctx->SetS32(4, ctx->GetS32(4) + -13064);
        sub_0047C808(ctx, ram);
        // Fourth key (offset -13064). A mismatch only resets register 4. A match runs a chain of
        // guards and ends in fixed writes and calls instead of forwarding the arguments.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(4, 5046272);
        } else {
            // If the word at offset 632 of the register 17 block is nonzero, the function returns
            // with no effect. Register 16 is reloaded first, so either early exit returns
            // RestoreFromS1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 632));
            bool busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (busy) return RestoreFromS1;
            // The same early exit applies when the word at offset 620 is nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) return RestoreFromS1;
            // Register 4 becomes 5308416 + 19760 = 5328176. The word at offset 492 of that block
            // is a pointer whose fields at offsets 140 and 136 are checked next.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 492));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140));
            // If either checked field is nonzero, register 17 is reloaded as well and the function
            // returns RestoreFromS2, so the wrapper reloads only register 18.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                return RestoreFromS2;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                return RestoreFromS2;
            }
            // With all guards clear, the word at 5328176 + 1208 is cleared and 1 is stored at
            // offset 148 of the register 17 block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1208, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(2));
            // sub_00279D38 gets register 4 = 5046272 - 12512 = 5033760 and zero in registers 5
            // through 8.
            ctx->SetS32(4, ctx->GetS32(4) + -12512);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD214u);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetS32(4, 5046272);
            // sub_0027BD98 gets register 4 = 5046272 - 16424 = 5029848 and 7 in register 5.
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x002AD224u);
            ctx->SetS32(4, ctx->GetS32(4) + -16424);
            sub_0027BD98(ctx, ram);
            // Stores 31 into the word at 4784128 + 10504 = 4794632.
            ctx->SetS32(3, 31);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
            // Register 16 was already reloaded at the first guard, but returning RestoreFromS0
            // makes the wrapper read it again from the same slot.
            return RestoreFromS0;
        }
        // Two adjacent keys share one tail: offset -13144 and, only if that one misses, offset
        // -13160.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD240u);
        ctx->SetS32(4, ctx->GetS32(4) + -13144);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Stays false when either of the two keys matches. It becomes true only when both miss,
        // and only then does the search go on to offset -13048.
        bool toNext = false;
        if (mismatch) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD254u);
            ctx->SetS32(4, ctx->GetS32(4) + -13160);
            sub_0047C808(ctx, ram);
            toNext = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!toNext) {
                ctx->SetU64(31, 0x002AD264u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_003E0188 is called with the third argument, and its result is copied to
                // register 3 for the comparisons that follow.
                sub_003E0188(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // The current word at offset 140 of the register 17 block is copied to offset 144
                // before anything changes offset 140.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140));
                bool nonZero = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144, ctx->GetU32(2));
                // Result 0: offset 140 is set to 0 and sub_002BEF88 is called on the block.
                // Register 4 is then set back to the block for the shared call below.
                if (!nonZero) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
                    ctx->SetU64(31, 0x002AD280u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002BEF88(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } else {
                    // Register 2 first holds 2 for the equality test and is then set to 1 for the
                    // next test. The comparison result is taken before the overwrite.
                    ctx->SetS32(2, 2);
                    bool notTwo = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 1);
                    // Result 2: stores 2 at offset 140 and calls sub_002BEFC8 on the block.
                    if (!notTwo) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(3));
                        ctx->SetU64(31, 0x002AD2A0u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002BEFC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    } else {
                        // Result 1 stores 1 at offset 140. Any other result leaves offset 140
                        // unchanged, so only the copy to offset 144 takes effect.
                        bool notOne = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!notOne) {
                            // The word at offset 640 is read before offset 140 is written. When it
                            // is nonzero, it is passed to sub_002E3BF8 and then read again and
                            // passed to sub_002E3C08.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640));
                            bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(3));
                            if (!noHandle) {
                                ctx->SetU64(31, 0x002AD2C4u);
                                sub_002E3BF8(ctx, ram);
                                ctx->SetU64(31, 0x002AD2CCu);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640));
                                sub_002E3C08(ctx, ram);
                            }
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                    }
                }
            }
        } else {
            // Offset -13144 matched directly: no state changes, and the search goes straight to
            // the shared call with the block in register 4.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // Both keys end here. sub_002AE2B0 gets the first argument, the matched value and the
        // third argument.
        if (!toNext) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD2DCu);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002AE2B0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        // Offset -13048 calls sub_002ADE88 with only the first argument.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD2F0u);
        ctx->SetS32(4, ctx->GetS32(4) + -13048);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD300u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002ADE88(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        // Offset -13128 calls sub_002BF240 with only the first argument.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD314u);
        ctx->SetS32(4, ctx->GetS32(4) + -13128);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD324u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BF240(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD338u);
        // Offset -13304: sub_003E0168 gets the third argument and returns a float in FPU register
        // 0. That float is scaled, converted to an integer and passed as register 5 to
        // sub_0024A730.
        ctx->SetS32(4, ctx->GetS32(4) + -13304);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD348u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            // The float result moves to FPU register 2. FPU register 0 is then reused for a
            // constant.
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            // 1092616192 and 1056964608 are the single-precision encodings of 10.0 and 0.5, so the
            // value becomes x*10 + 0.5. For example, x = 0.37 gives 4.2 before conversion.
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // Register 4 is loaded from the word at 5308416 - 18132 = 5290284. The unchecked cast
            // lets the negative offset wrap in the unsigned address sum.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-18132)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // Ps2Float.CvtWS turns the scaled float into an integer bit pattern, which is then
            // moved into register 5 as the handler's second argument.
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x002AD37Cu);
            sub_0024A730(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD390u);
        // Offset -13344 uses the same scaled conversion and calls sub_0024A788.
        ctx->SetS32(4, ctx->GetS32(4) + -13344);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD3A0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-18132)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x002AD3D4u);
            sub_0024A788(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD3E8u);
        ctx->SetS32(4, ctx->GetS32(4) + -13184);
        sub_0047C808(ctx, ram);
        // Offset -13184. A match branches on the word at offset 644 of the register 17 block.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(4, 5046272);
        } else {
            // Register 2 is set to 1 after the zero test. Only the path where offset 644 is zero
            // uses it, as the value stored at offset 636.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 644));
            bool unset = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!unset) {
                // When offset 644 is nonzero but register 17 itself is zero, the function returns
                // RestoreFromS0 without calling anything.
                bool noObject = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (noObject) return RestoreFromS0;
                // The word at offset 132 points to an entry holding a signed 16-bit adjustment at
                // offset 8 and a call target at offset 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x002AD418u);
                // Register 4 becomes the block address plus the sign-extended adjustment. For
                // example, block 0x100000 with adjustment -16 gives 0x0FFFF0. Register 5 is set to
                // 3 for the call.
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                return RestoreFromS1;
            }
            // Offset 644 is zero: stores 1 at offset 636 and calls sub_002BED28 with all three
            // saved values.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 636, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002AD434u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BED28(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD448u);
        // Offset -13624 uses the scaled float conversion and calls sub_0024A5E8.
        ctx->SetS32(4, ctx->GetS32(4) + -13624);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD458u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-18132)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x002AD48Cu);
            sub_0024A5E8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD4A0u);
        // Offset -13592 does the same with sub_0024A680.
        ctx->SetS32(4, ctx->GetS32(4) + -13592);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD4B0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-18132)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x002AD4E4u);
            sub_0024A680(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD4F8u);
        // Offset -13560: the float from sub_003E0168 goes into FPU register 12 as an argument to
        // sub_002BF0F0, along with the first argument.
        ctx->SetS32(4, ctx->GetS32(4) + -13560);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD508u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x002AD514u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BF0F0(ctx, ram);
            ctx->SetS32(4, 5308416);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            // The low byte of sub_002BF0F0's result is stored at offset 35 of the block pointed to
            // by the word at 5328176 + 504.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 504));
            ctx->SetU64(31, 0x002AD528u);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 35, (byte)ctx->GetU32(2));
            // sub_0034B2F0 is called with register 4 still holding 5328176.
            sub_0034B2F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD53Cu);
        // Offset -13520 mirrors the previous key, using sub_002BF1C8 and byte offset 36.
        ctx->SetS32(4, ctx->GetS32(4) + -13520);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD54Cu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0168(ctx, ram);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x002AD558u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BF1C8(ctx, ram);
            ctx->SetS32(4, 5308416);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 504));
            ctx->SetU64(31, 0x002AD56Cu);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 36, (byte)ctx->GetU32(2));
            sub_0034B2F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD580u);
        // Offset -13288. sub_003E0188's result is reduced to 1 when nonzero and 0 otherwise, using
        // an unsigned compare against zero.
        ctx->SetS32(4, ctx->GetS32(4) + -13288);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD590u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetS32(4, 5308416);
            ctx->SetU64(3, (uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            // The word at 5308416 + 20264 = 5328680 points to a shared block. Its fields at
            // offsets 0, 4, 8, 28, 40 and 46 are set by this key and by the later ones.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20264));
            bool off = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
            // A zero result only clears the flag and returns. A nonzero result goes on to the call
            // below.
            if (off) return RestoreFromS0;
            ctx->SetS32(2, 4849664);
            ctx->SetU64(31, 0x002AD5B0u);
            // sub_004111B8 gets the word at 4849664 + 1664 = 4851328, and the low 8 bits of its
            // result become register 5 for sub_00463C80.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664));
            sub_004111B8(ctx, ram);
            ctx->SetS32(3, 5308416);
            // 1065353216 is the encoding of 1.0, which is placed in FPU registers 12 and 13.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-18120)));
            ctx->SetU64(5, ctx->GetU64(2) & 255);
            // The 32-bit constant is built in two halves, upper 16 bits first and then lower 16
            // bits ORed in. This gives 0x3DCCCCCD, about 0.1, placed in FPU registers 14 and 15.
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetFpuBits(13, ctx->GetFpuBits(12));
            // Register 4 comes from offset 456 of the block whose address is the word at 5290296.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 456));
            ctx->SetU64(31, 0x002AD5E0u);
            ctx->SetFpuBits(15, ctx->GetFpuBits(14));
            sub_00463C80(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            return RestoreFromS1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD5F4u);
        // Offsets -13480, -13464, -13272 and -13248 share one pattern. Each reduces sub_003E0188's
        // result to 0 or 1 and stores it in the shared block at 5328680 at its own offset: 0, 4,
        // 28 or 40.
        ctx->SetS32(4, ctx->GetS32(4) + -13480);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD604u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(2, (uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264));
            // Offset 0 of the shared block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            return RestoreFromS0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD624u);
        ctx->SetS32(4, ctx->GetS32(4) + -13464);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD634u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(2, (uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264));
            // Offset 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
            return RestoreFromS0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD654u);
        ctx->SetS32(4, ctx->GetS32(4) + -13272);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD664u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(2, (uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264));
            // Offset 28.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(2));
            return RestoreFromS0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD684u);
        ctx->SetS32(4, ctx->GetS32(4) + -13248);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!mismatch) {
            ctx->SetU64(31, 0x002AD694u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(2, (uint)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264));
            // Offset 40.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(2));
            return RestoreFromS0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002AD6B4u);
        ctx->SetS32(4, ctx->GetS32(4) + -13224);
        sub_0047C808(ctx, ram);
        mismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Last key (offset -13224). Register 16 is reloaded before the test, so when no key
        // matched at all the function returns RestoreFromS1 with no other effect.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (mismatch) return RestoreFromS1;
        ctx->SetU64(31, 0x002AD6C4u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003E0188(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Unsigned bounds check, so only results 0 through 100 pass. For example, 100 is stored,
        // 101 is skipped, and a negative result reads as a huge unsigned value and is skipped.
        ctx->SetU64(2, (uint)(ctx->GetU64(4) < 101 ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!outOfRange) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            // Stores the low byte of the in-range value at offset 46 of the shared block.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 46, (byte)ctx->GetU32(4));
        }
        return RestoreFromS0;
    }
}
