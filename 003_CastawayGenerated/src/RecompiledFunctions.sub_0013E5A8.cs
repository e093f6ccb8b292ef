/*
 * Runs one guest routine against a register context and a RAM block, with register 29 serving as
 * the stack pointer. It builds a 0x120-byte frame and saves the registers it uses as locals. It
 * then treats its first argument (register 4, kept in 18) as an object and its second (register 5,
 * kept in 30) as a record whose word at +8 selects mode 4, 5, 6 or 7. Each of these modes fills a
 * 15-word array at the stack base by calling a table-dispatched function for ids 26 to 40. It then
 * builds a three-word block holding that array's address and two looked-up values, and passes the
 * block and four output slots to sub_001349D8, whose changed slots lead to calls to sub_004542B8.
 * Any other mode, or a zero word at +8 of the object or at +0x17C of what that points to, goes
 * straight to the epilogue, which restores every saved register and the stack and returns through
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0013E5A8 @ 0x0013E5A8</summary>
    public static unsafe void sub_0013E5A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has dealt with entry at this address, the method
        // leaves at once, before any stack or register change, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x0013E5A8u, ctx, ram)) return;
        // Opens the frame: (short)0xFEE0 sign-extends to -0x120, so register 29 drops by 288
        // bytes; the epilogue adds exactly 0x120 back, and the two amounts must stay equal or
        // every saved register would be reloaded from the wrong place.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((short)0xFEE0));
        // Registers 16 to 23 and 30 are used as working values below, so their full 128-bit
        // contents go to slots 0x80 to 0x100 and are reloaded in the epilogue; these slots sit
        // above the 0x00 to 0x6C area that the body uses for its own data.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(30));
        // Keeps the first argument in register 18, because register 4 is reused as the first
        // argument of every call below; adding register 0, which the code treats as a zero value
        // throughout, makes this a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(23));
        // Register 31 is loaded with a continuation address before each call below, so its entry
        // value is saved here; that saved value is what OnReturn finally receives.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31));
        // Floating register 20 later carries a float result across several calls, so its caller's
        // value is kept at +0x110 and restored last.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetFpuBits(20));
        // Reads the word at +8 of the first argument; zero there skips all work and goes to the
        // epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
        var cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Keeps the second argument in register 30; its word at +8 picks the mode and its word at
        // +0xC is later passed as a float to sub_001349D8.
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond)
        {
            // Follows the pointer to its word at +0x17C; the same value is reloaded into register
            // 16 later and passed to sub_00454338 and sub_004542B8. A zero here also ends the
            // work.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17C));
            var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            // The -1 is loaded only after the zero test has been taken, and becomes the sentinel
            // written into the integer output slots.
            ctx->SetS32(2, -1);
            if (!cond2)
            {
                // Copies the bit pattern of register 0 into floating register 0, giving 0.0f for
                // the float output slots.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                // Loads the mode word from +8 of the second argument; 5 is put in register 3 for
                // the first comparison.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x8));
                ctx->SetS32(3, 0x5);
                // Prepares two output pairs, each a float at 0x60 or 0x68 set to 0.0 and an
                // integer at 0x64 or 0x6C set to -1; sub_001349D8 receives their addresses, and an
                // integer still equal to -1 afterward means that pair is skipped.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x6C, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetU32(2));
                // Mode 5 takes the final else branch; every other value goes through the signed
                // less-than-6 test below.
                var cond3 = ctx->GetU64(4) == ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetFpuBits(0));
                // Set by the paths for modes 5, 6 and 7 so that their common tail runs once after
                // the branches join; mode 4 runs its own copy of those steps.
                var runTail = false;
                if (!cond3)
                {
                    // Signed comparison: values below 6, negative ones included, go to the first
                    // block, and 6 or above go to the else block; for example a mode of -3 enters
                    // the first block, fails the test against 4 and does nothing.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 6L ? 1 : 0));
                    var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 4 is loaded into register 2 for the next comparison; only mode 4 does work
                    // in this block, and any other value below 6 falls through to the epilogue.
                    ctx->SetS32(2, 0x4);
                    if (!cond4)
                    {
                        var cond5 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
                        if (cond5)
                        {
                            // Mode 4: register 17 holds the current id starting at 0x1A (26), and
                            // registers 19 to 22 point at the output slots 0x60, 0x64, 0x68 and
                            // 0x6C for the later sub_001349D8 call.
                            ctx->SetS32(17, 0x1A);
                            ctx->SetS32(19, ctx->GetS32(29) + 0x60);
                            ctx->SetS32(20, ctx->GetS32(29) + 0x64);
                            ctx->SetS32(21, ctx->GetS32(29) + 0x68);
                            ctx->SetS32(22, ctx->GetS32(29) + 0x6C);
                            // Register 23 points at the three-word block at 0x50 used by this
                            // mode; modes 5, 6 and 7 use the block at 0x40 instead.
                            ctx->SetS32(23, ctx->GetS32(29) + 0x50);
                            // (short)0xFFE6 is -26, so register 16 starts as slot index 0 for id
                            // 26.
                            ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                            while (true)
                            {
                                // Each pass calls a function through a table entry for the current
                                // id and stores its 32-bit result at the stack base plus slot
                                // times 4, filling words 0x00 to 0x38 of the frame; a slot index
                                // below 15 is used as it stands.
                                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 0xFUL ? 1 : 0));
                                var cond17 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                // For a slot index of 15 or more, the slot becomes 14 when the id
                                // is 26 or above, or sub_00129E30's result for the id minus 26
                                // when the id is below 26.
                                if (!cond17)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x1AUL ? 1 : 0));
                                    var cond18 = ctx->GetU64(2) == ctx->GetU64(0);
                                    if (cond18)
                                    {
                                        ctx->SetS32(2, 0xE);
                                    }

                                    else
                                    {
                                        ctx->SetU64(31, (ulong)0x13E7A0);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        RecompiledFunctions.sub_00129E30(ctx, ram);
                                        ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)0xFFE6));
                                    }
                                }

                                // Gets the object at +0x10 of the first argument; its signed
                                // halfword at +0xF8 is an adjustment and its word at +0xFC the
                                // call target, so the callee receives register 18 plus the
                                // adjustment as its first argument and the id in register 5.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10));
                                // The slot is masked to 8 bits here and scaled by 4 after the
                                // call, using register 16 because it survives the call.
                                ctx->SetU64(16, ctx->GetU64(2) & (ulong)0xFF);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xF8));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFC));
                                // The target is captured before register 2 is reused for the
                                // call's result; register 31 is set to the continuation address,
                                // as before every call in this routine.
                                var t11 = ctx->GetU32(2);
                                ctx->SetU64(31, (ulong)0x13E7C0);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                                // Example: id 26 gives slot 0 and writes to the stack base plus
                                // 0x00; id 40 gives slot 14 and writes to plus 0x38.
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(3, ctx->GetS32(17) + 0x1);
                                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(16));
                                // The next id is masked to 8 bits, and the loop stops once it
                                // reaches 0x29 (41), so ids 26 through 40, fifteen in all, are
                                // processed.
                                ctx->SetU64(17, ctx->GetU64(3) & (ulong)0xFF);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x29UL ? 1 : 0));
                                var cond19 = ctx->GetU64(2) != ctx->GetU64(0);
                                // The slot index for the next pass is computed before the exit
                                // test so it is ready at the loop head.
                                ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                                if (!cond19) break;
                            }

                            // Reads the pointer at word 0 of the first argument and the value
                            // cached at +4 of that pointer; a nonzero cached value goes straight
                            // into register 5.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            var cond20 = ctx->GetU64(2) != ctx->GetU64(0);
                            if (cond20)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            else
                            {
                                // With nothing cached, sub_003C03B0 is called with 0x334, its
                                // result and zero go to sub_0012A6B8, and that result is stored at
                                // +4 so later lookups reuse it; register 5 is then reloaded from
                                // the stored word.
                                ctx->SetU64(31, (ulong)0x13E7F8);
                                ctx->SetS32(4, 0x334);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E804);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                RecompiledFunctions.sub_0012A6B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            // Through the word at +0x330 of that cached object, reads a table
                            // entry at +0x10 (signed halfword adjustment) and +0x14 (target), and
                            // calls the target with the object plus the adjustment as its first
                            // argument.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x330));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                            var t12 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)0x13E820);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t12, ctx, ram);
                            // The call's result becomes the second word of the block, at 0x54.
                            ctx->SetS32(4, 0x510000);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x54, ctx->GetU32(2));
                            // 0x510000 plus 0x4D30 plus 0x1A8 reads the global word at 0x514ED8;
                            // the block's first word is set to the stack base, which is the
                            // address of the 15-word array, and its third word starts at zero.
                            ctx->SetS32(3, ctx->GetS32(4) + 0x4D30);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1A8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(29));
                            var cond21 = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58, ctx->GetU32(0));
                            // When that global word is zero, sub_004127D8 is called with 0x590000
                            // + (short)0xD9B8 = 0x58D9B8 in register 4, 0x2A2A0000 | 0xF469 =
                            // 0x2A2AF469 in register 5 and zeros in registers 6 and 7, and its
                            // result replaces register 2.
                            if (!cond21)
                            {
                                ctx->SetS32(4, 0x590000);
                                ctx->SetS32(5, 0x2A2A0000);
                                ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)0xD9B8));
                                ctx->SetU64(5, ctx->GetU64(5) | (ulong)0xF469);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E858);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                RecompiledFunctions.sub_004127D8(ctx, ram);
                            }

                            // Either the global word or sub_004127D8's result is passed to
                            // sub_00455030, with 0x4B0000 + (short)0x97C0 = 0x4A97C0 as the second
                            // argument.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 0x4B0000);
                            ctx->SetU64(31, (ulong)0x13E868);
                            ctx->SetS32(5, ctx->GetS32(2) + unchecked((short)0x97C0));
                            RecompiledFunctions.sub_00455030(ctx, ram);
                            // The block's third word is the word at +4 of sub_00455030's result,
                            // but only when the result is nonzero and its word at +0xC is also
                            // nonzero; otherwise it is zero.
                            var cond22 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            if (cond22)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
                                var cond23 = ctx->GetU64(2) != ctx->GetU64(0);
                                if (cond23)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                                }

                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }

                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58, ctx->GetU32(2));
                            // The cached object is looked up again, and created if still missing,
                            // in the same way as before.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            var cond24 = ctx->GetU64(2) != ctx->GetU64(0);
                            if (cond24)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            else
                            {
                                ctx->SetU64(31, (ulong)0x13E89C);
                                ctx->SetS32(4, 0x334);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E8A8);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                RecompiledFunctions.sub_0012A6B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            // Register 17 now holds -1 for comparing with the integer output slots
                            // after sub_001349D8 returns.
                            ctx->SetS32(17, -1);
                            // Calls the entry at +0xE0/+0xE4 of the cached object's table.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x330));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xE0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xE4));
                            var t13 = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)0x13E8C8);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t13, ctx, ram);

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
                            // The value that call leaves in floating register 0 is moved to
                            // floating register 20, because the calls that follow reuse register 0
                            // before the value is needed.
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            // Reloads the +0x17C value into register 16, where it stays for both
                            // sub_004542B8 calls, and passes it to sub_00454338.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17C));
                            ctx->SetU64(31, (ulong)0x13E8DC);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            RecompiledFunctions.sub_00454338(ctx, ram);
                            // sub_001349D8 gets the float at +0xC of the second argument in
                            // floating register 12, the block address in register 4 and the four
                            // output slot addresses in registers 5 to 8.
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0xC));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)0x13E8F8);
                            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                            RecompiledFunctions.sub_001349D8(ctx, ram);
                            // If the integer at 0x64 is no longer -1, sub_004542B8 is called with
                            // the +0x17C value, that integer, the float at 0x60 in floating
                            // register 12 and the kept float result in floating register 13.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64));
                            var cond25 = ctx->GetU64(5) == ctx->GetU64(17);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60));
                            if (!cond25)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E910);
                                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                                RecompiledFunctions.sub_004542B8(ctx, ram);
                            }

                            // The same check and call for the second pair, integer at 0x6C and
                            // float at 0x68.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x6C));
                            var cond26 = ctx->GetU64(5) == ctx->GetU64(17);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68));
                            if (!cond26)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E928);
                                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                                RecompiledFunctions.sub_004542B8(ctx, ram);
                            }

                            // Clears the block's first word, which held the address of the stack
                            // array, before the frame is released.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(0));
                        }
                    }

                    else
                    {
                        // Mode 6 or above: 6 runs the loop below and then the shared block, 7 is
                        // tested in the else branch, and any larger value does nothing.
                        ctx->SetS32(2, 0x6);
                        var cond7 = ctx->GetU64(4) == ctx->GetU64(2);
                        // 7 is left in register 2 for the comparison in the else branch.
                        ctx->SetS32(2, 0x7);
                        // runShared starts true only for mode 6; mode 7 sets it after its own
                        // loop.
                        var runShared = cond7;
                        if (cond7)
                        {
                            // Mode 6 fills the same 15-word array with the same loop, but register
                            // 23 points at the block at 0x40 so that the shared steps and the
                            // common tail can use it.
                            ctx->SetS32(17, 0x1A);
                            ctx->SetS32(23, ctx->GetS32(29) + 0x40);
                            ctx->SetS32(19, ctx->GetS32(29) + 0x60);
                            ctx->SetS32(20, ctx->GetS32(29) + 0x64);
                            ctx->SetS32(21, ctx->GetS32(29) + 0x68);
                            ctx->SetS32(22, ctx->GetS32(29) + 0x6C);
                            ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                            while (true)
                            {
                                // Same per-id table call and slot store as mode 4's loop, with its
                                // own continuation addresses.
                                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 0xFUL ? 1 : 0));
                                var cond28 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!cond28)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x1AUL ? 1 : 0));
                                    var cond29 = ctx->GetU64(2) == ctx->GetU64(0);
                                    if (cond29)
                                    {
                                        ctx->SetS32(2, 0xE);
                                    }

                                    else
                                    {
                                        ctx->SetU64(31, (ulong)0x13E970);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        RecompiledFunctions.sub_00129E30(ctx, ram);
                                        ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)0xFFE6));
                                    }
                                }

                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10));
                                ctx->SetU64(16, ctx->GetU64(2) & (ulong)0xFF);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xF8));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFC));
                                var t14 = ctx->GetU32(2);
                                ctx->SetU64(31, (ulong)0x13E990);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(t14, ctx, ram);
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(3, ctx->GetS32(17) + 0x1);
                                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(16));
                                ctx->SetU64(17, ctx->GetU64(3) & (ulong)0xFF);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x29UL ? 1 : 0));
                                var cond30 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                                if (!cond30) break;
                            }
                        }

                        else
                        {
                            // Only mode 7 enters the loop below; any value above 7 leaves
                            // runShared false and reaches the epilogue without further work.
                            var cond8 = ctx->GetU64(4) != ctx->GetU64(2);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
                            if (!cond8)
                            {
                                ctx->SetS32(17, 0x1A);
                                ctx->SetS32(23, ctx->GetS32(29) + 0x40);
                                ctx->SetS32(19, ctx->GetS32(29) + 0x60);
                                ctx->SetS32(20, ctx->GetS32(29) + 0x64);
                                ctx->SetS32(21, ctx->GetS32(29) + 0x68);
                                ctx->SetS32(22, ctx->GetS32(29) + 0x6C);
                                ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                                while (true)
                                {
                                    // Mode 7's copy of the loop over ids 26 to 40, writing the
                                    // same array slots.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 0xFUL ? 1 : 0));
                                    var cond9 = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!cond9)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x1AUL ? 1 : 0));
                                        var cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                                        if (cond10)
                                        {
                                            ctx->SetS32(2, 0xE);
                                        }

                                        else
                                        {
                                            ctx->SetU64(31, (ulong)0x13E680);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            RecompiledFunctions.sub_00129E30(ctx, ram);
                                            ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)0xFFE6));
                                        }
                                    }

                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10));
                                    ctx->SetU64(16, ctx->GetU64(2) & (ulong)0xFF);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xF8));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFC));
                                    var t9 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)0x13E6A0);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                    ctx->SetS32(3, ctx->GetS32(17) + 0x1);
                                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(16));
                                    ctx->SetU64(17, ctx->GetU64(3) & (ulong)0xFF);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x29UL ? 1 : 0));
                                    var cond11 = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                                    if (!cond11) break;
                                }

                                // Sends mode 7 into the shared block after its loop, as mode 6
                                // already is.
                                runShared = true;
                            }
                        }

                        if (runShared)
                        {
                            // Shared by modes 6 and 7: gets or creates the cached object, makes
                            // the +0x10/+0x14 indirect call and fills the block at 0x40 in the
                            // same layout as mode 4's block at 0x50.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            var cond12 = ctx->GetU64(2) != ctx->GetU64(0);
                            if (cond12)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            else
                            {
                                ctx->SetU64(31, (ulong)0x13E6D8);
                                ctx->SetS32(4, 0x334);
                                RecompiledFunctions.sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E6E4);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                RecompiledFunctions.sub_0012A6B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                            }

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x330));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                            var t10 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)0x13E700);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                            ctx->SetS32(4, 0x510000);
                            // The indirect call's result becomes the block's second word at 0x44.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(4) + 0x4D30);
                            // Global word at 0x514ED8 again; the block's third word at 0x48 is
                            // zeroed here and overwritten in the tail.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1A8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(29));
                            var cond13 = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(0));
                            if (!cond13)
                            {
                                ctx->SetS32(4, 0x590000);
                                ctx->SetS32(5, 0x2A2A0000);
                                ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)0xD9B8));
                                ctx->SetU64(5, ctx->GetU64(5) | (ulong)0xF469);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)0x13E738);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                RecompiledFunctions.sub_004127D8(ctx, ram);
                            }

                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 0x4B0000);
                            ctx->SetU64(31, (ulong)0x13E748);
                            ctx->SetS32(5, ctx->GetS32(2) + unchecked((short)0x97C0));
                            RecompiledFunctions.sub_00455030(ctx, ram);
                            // This copy tests sub_00455030's result the opposite way round from
                            // mode 4's copy but yields the same value: the word at +4 when the
                            // result and its +0xC word are both nonzero, zero otherwise.
                            var cond14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!cond14)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
                                var cond15 = ctx->GetU64(2) == ctx->GetU64(0);
                                // Zero is loaded first and replaced only when the +0xC word is
                                // nonzero.
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!cond15)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                                }
                            }

                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }

                            // Register 2 carries that value into the tail, which stores it at
                            // 0x48.
                            runTail = true;
                        }
                    }
                }

                else
                {
                    // Mode 5: same loop with register 23 on the block at 0x40, then its own copy
                    // of the shared steps, ending in the common tail.
                    ctx->SetS32(17, 0x1A);
                    ctx->SetS32(23, ctx->GetS32(29) + 0x40);
                    ctx->SetS32(19, ctx->GetS32(29) + 0x60);
                    ctx->SetS32(20, ctx->GetS32(29) + 0x64);
                    ctx->SetS32(21, ctx->GetS32(29) + 0x68);
                    ctx->SetS32(22, ctx->GetS32(29) + 0x6C);
                    ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                    while (true)
                    {
                        // Per-id table call and slot store, identical in effect to the other three
                        // loops.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 0xFUL ? 1 : 0));
                        var cond31 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!cond31)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x1AUL ? 1 : 0));
                            var cond32 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (cond32)
                            {
                                ctx->SetS32(2, 0xE);
                            }

                            else
                            {
                                ctx->SetU64(31, (ulong)0x13E9F8);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                RecompiledFunctions.sub_00129E30(ctx, ram);
                                ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)0xFFE6));
                            }
                        }

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10));
                        ctx->SetU64(16, ctx->GetU64(2) & (ulong)0xFF);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xF8));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFC));
                        var t15 = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)0x13EA18);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t15, ctx, ram);
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(3, ctx->GetS32(17) + 0x1);
                        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(16));
                        ctx->SetU64(17, ctx->GetU64(3) & (ulong)0xFF);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 0x29UL ? 1 : 0));
                        var cond33 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(17) + unchecked((short)0xFFE6));
                        if (!cond33) break;
                    }

                    // Gets or creates the cached object at +4 of the pointer at word 0 of the
                    // first argument.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    var cond34 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (cond34)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    }

                    else
                    {
                        ctx->SetU64(31, (ulong)0x13EA50);
                        ctx->SetS32(4, 0x334);
                        RecompiledFunctions.sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x13EA5C);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0012A6B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    }

                    // Indirect call through the +0x10/+0x14 table entry; its result goes to 0x44.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x330));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                    var t16 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)0x13EA78);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t16, ctx, ram);
                    ctx->SetS32(4, 0x510000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(4) + 0x4D30);
                    // Same check of the global word at 0x514ED8, with sub_004127D8 supplying the
                    // value when it is zero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1A8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(29));
                    var cond35 = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(0));
                    if (!cond35)
                    {
                        ctx->SetS32(4, 0x590000);
                        ctx->SetS32(5, 0x2A2A0000);
                        ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)0xD9B8));
                        ctx->SetU64(5, ctx->GetU64(5) | (ulong)0xF469);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x13EAB0);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        RecompiledFunctions.sub_004127D8(ctx, ram);
                    }

                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 0x4B0000);
                    ctx->SetU64(31, (ulong)0x13EAC0);
                    ctx->SetS32(5, ctx->GetS32(2) + unchecked((short)0x97C0));
                    // Same derivation from sub_00455030's result as in the other paths.
                    RecompiledFunctions.sub_00455030(ctx, ram);
                    var cond36 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (cond36)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
                        var cond37 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (cond37)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                        }

                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }

                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    // Mode 5 also finishes in the common tail.
                    runTail = true;
                }

                // Common tail for modes 5, 6 and 7, the counterpart of mode 4's closing steps but
                // using the block at 0x40; register 2 arrives holding the value derived from
                // sub_00455030.
                if (runTail)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(2));
                    // The cached object is looked up, or created, once more before its +0xE0/+0xE4
                    // entry is called.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    var cond38 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (cond38)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    }

                    else
                    {
                        ctx->SetU64(31, (ulong)0x13EAF4);
                        ctx->SetS32(4, 0x334);
                        RecompiledFunctions.sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x13EB00);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0012A6B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    }

                    // -1 in register 17 for comparing the integer output slots.
                    ctx->SetS32(17, -1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x330));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xE0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xE4));
                    var t17 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)0x13EB20);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t17, ctx, ram);

                    // The float left in floating register 0 is kept in floating register 20, and
                    // register 16 gets the +0x17C value for sub_00454338 and later calls.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17C));
                    ctx->SetU64(31, (ulong)0x13EB34);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00454338(ctx, ram);
                    // sub_001349D8 receives the block at 0x40 through register 23, with the same
                    // float and output slot arguments as in mode 4.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0xC));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)0x13EB50);
                    ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                    RecompiledFunctions.sub_001349D8(ctx, ram);
                    // Calls sub_004542B8 for each output pair whose integer is no longer -1, first
                    // the pair at 0x60/0x64, then the pair at 0x68/0x6C.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64));
                    var cond39 = ctx->GetU64(5) == ctx->GetU64(17);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60));
                    if (!cond39)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x13EB68);
                        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                        RecompiledFunctions.sub_004542B8(ctx, ram);
                    }

                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x6C));
                    var cond40 = ctx->GetU64(5) == ctx->GetU64(17);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68));
                    if (!cond40)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x13EB80);
                        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                        RecompiledFunctions.sub_004542B8(ctx, ram);
                    }

                    // Clears the array address in the block's first word at 0x40.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(0));
                }
            }
        }

        // Epilogue reached by every path, including the early exits: reloads the saved registers
        // from the same offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        // Restores register 31's entry value, which the calls above overwrote.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110));
        // Releases the 0x120-byte frame, matching the subtraction at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 0x120);
        // Hands the restored return address to the dispatcher, which continues execution there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
