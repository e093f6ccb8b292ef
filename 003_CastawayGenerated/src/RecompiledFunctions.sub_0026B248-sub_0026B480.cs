/*
 * Two routines that work on an emulated MIPS CPU state: registers live in a CpuContext and memory
 * is reached through Ps2Memory. Both act on a pair of global words at base 4784128 + 10504 and +
 * 10508. When the words differ and a handoff through sub_00270428 succeeds, each routine moves the
 * old 10508 into 10512 and the 10504 value into 10508. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, then saves registers 16, 17, 18 and 31 in a 64-byte
 * stack frame. It restores them at the end before passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_0026B248 starts from a state word at offset 112 of an object
 * reached through its argument; sub_0026B480 starts from a word at offset 124 of its argument
 * itself.
 */
using System.Runtime.CompilerServices;
using C = Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works on the object whose address arrives in register 4. It reads a state word at offset
        /// 112 of the object stored at the argument's offset 8, clears that word, and uses its old
        /// value to choose between two paths: hand off to sub_0026EE40, or fall into the shared
        /// check of the global words at 10504 and 10508.
        /// </summary>
        public static unsafe void sub_0026B248(C.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, frame setup included, so
            // this method touches no register or stack slot on that path.
            if (C.RuntimeDispatcher.CheckEntry(0x0026B248u, ctx, ram))
                return;

            // Opens a 64-byte frame: register 31 (return address) at offset 0, register 18 at 16,
            // register 17 at 32 and register 16 at 48; offsets 8 to 15 stay unused. The epilogue
            // reloads these same slots, so any new saved register needs its own free slot inside
            // these 64 bytes.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Register 0 always reads as zero under MIPS, so adding it is a plain move. Register
            // 17 keeps the argument and is saved here, so it survives the calls below; later reads
            // therefore use register 17 + 8 rather than register 4.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            C.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Two chained loads: the word at argument+8 is an address, and offset 112 of that
            // object holds the state word. Register 2 keeps the object's address for the clearing
            // write below.
            ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));

            // Besides recording that register 16 was already reloaded from its slot, the flag
            // skips the shared comparison block: every path that sets it is finished and goes
            // straight to the epilogue.
            bool s0Restored = false;
            // A zero state word skips the clearing write and enters the shared block with register
            // 2 holding the base 4784128.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 4784128);
            }
            else
            {
                // Clears the state word by storing register 0 before acting on the old value,
                // which is still held in register 3, so a later call sees zero and takes the
                // branch above.
                C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112u, ctx->GetU32(0));
                ctx->SetS32(2, 2);
                // The comparison is captured before register 2 is overwritten with the base, so
                // the value 2 serves only as the compare operand.
                bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 4784128);
                if (isTwo)
                {
                    // State 2 stores 9 into the global word at 10504. The shared block then reads
                    // 10504 = 9, so it enters its value-9 branch unless 10508 already holds 9.
                    ctx->SetS32(3, 9);
                    ctx->SetS32(2, 4784128);
                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
                }
                else
                {
                    // Any other non-zero state: if the word at base+10500 is non-zero, it is used
                    // as an object address and 1 is stored at its offset 136. Then sub_0026EE40
                    // runs with register 4 = word at argument+8 and register 5 = 1.
                    ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
                    bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!noOwner)
                        C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    // Register 31 is the MIPS return-address register. It is loaded with an
                    // address inside this routine before each call; the value saved at frame
                    // offset 0 is the one OnReturn receives at the end.
                    ctx->SetU64(31, 2536108ul);
                    ctx->SetS32(5, 1);
                    sub_0026EE40(ctx, ram);
                    // Reloads register 16 straight after the call and sets the flag, which also
                    // bypasses the shared block for this state.
                    ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    s0Restored = true;
                }
            }

            // Shared block, reached with register 2 equal to the base on both paths. Registers 16
            // and 18 receive the base so it survives calls, and nothing further happens when the
            // words at 10504 and 10508 are already equal.
            if (!s0Restored)
            {
                ctx->SetS32(4, 4784128);
                ctx->SetS32(5, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10504u));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10508u));
                bool unchanged = ctx->GetU64(5) == ctx->GetU64(3);
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                if (!unchanged)
                {
                    // Only two values of the 10504 word lead to any work: 6 goes to the second
                    // branch further down, 9 to the branch below, and any other value just reloads
                    // register 16 and exits. Register 2 is reused for 6, then for 9, with each
                    // compare taken before the overwrite.
                    ctx->SetS32(2, 6);
                    bool isSix = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, 9);
                    if (!isSix)
                    {
                        if (ctx->GetU64(5) != ctx->GetU64(2))
                        {
                            ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                            s0Restored = true;
                        }
                        else
                        {
                            // Computes a yes/no in register 2 from the object at base+10500. A
                            // zero object gives 0. Otherwise the pointer at object+60 is followed:
                            // a null pointer gives -1, which counts as non-zero and becomes 1, and
                            // a non-zero first word also gives 1. Only when that first word is 0
                            // does object+132 decide: 1 if it is non-zero, else register 5's 0.
                            ctx->SetS32(2, 4784128);
                            ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
                            bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                            // Register 4 keeps the base through this test because register 2 is
                            // reused for the result. Example: object+60 points to a zero word and
                            // object+132 = 0, so the result is 0.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            if (noOwner)
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                                bool noList = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noList)
                                    ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                else
                                    ctx->SetS32(2, -1);

                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, 1);
                                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                    if (!flagClear)
                                    {
                                        ctx->SetS32(5, 1);
                                        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                    }
                                }
                            }

                            // A zero result calls sub_0026A170 with register 4 = the object at
                            // base+10500, register 5 = 6 and register 6 = 0, but only when that
                            // object is non-zero. With no object nothing else runs, and the
                            // epilogue reloads register 16.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(5, 6);
                                if (!noTarget)
                                {
                                    ctx->SetU64(31, 2536484ul);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_0026A170(ctx, ram);
                                    ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                                    s0Restored = true;
                                }
                            }
                            else
                            {
                                // A non-zero result passes the object at base+10500 to
                                // sub_00270428, and a zero return in register 2 counts as failure,
                                // after which nothing more is changed.
                                ctx->SetU64(31, 2536272ul);
                                ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                                sub_00270428(ctx, ram);
                                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 8 is read after the call through register 16, which
                                // still holds the base because this code relies on register 16
                                // surviving calls. The value is only used on the success path.
                                ctx->SetS32(8, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10504u));
                                if (!failed)
                                {
                                    // On success the pending value is committed: the old word at
                                    // 10508 moves to 10512 and the 10504 word goes into 10508, so
                                    // the two match and the shared block does nothing next time.
                                    // Example: 10504 = 9 and 10508 = 3 leave 10512 = 3 and 10508 =
                                    // 9. The words at base+8484 and base+8488 are zeroed, and the
                                    // word at 5308416+20928 is set to -1.
                                    ctx->SetS32(2, 4784128);
                                    ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10508u));
                                    ctx->SetS32(16, 5308416);
                                    ctx->SetS32(5, 4784128);
                                    ctx->SetS32(16, ctx->GetS32(16) + 19376);
                                    ctx->SetS32(7, 5308416);
                                    ctx->SetS32(3, -1);
                                    ctx->SetS32(6, 4784128);
                                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10512u, ctx->GetU32(4));
                                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8488u, ctx->GetU32(0));
                                    // Register 16 now holds 5308416+19376 = 5327792 and is copied
                                    // into register 4 before each of the three calls, because
                                    // register 4 is not kept across calls.
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10508u, ctx->GetU32(8));
                                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20928u, ctx->GetU32(3));
                                    ctx->SetU64(31, 2536340ul);
                                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8484u, ctx->GetU32(0));
                                    sub_00349EC8(ctx, ram);
                                    ctx->SetU64(31, 2536348ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00326658(ctx, ram);
                                    ctx->SetU64(31, 2536356ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00349A30(ctx, ram);
                                    ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                    // All-zero bits in FPU register 12 read as +0.0 in IEEE single
                                    // format. sub_0026EDC8 then receives that value, register 4 =
                                    // word at argument+8 and register 5 = 13.
                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                    ctx->SetU64(31, 2536372ul);
                                    ctx->SetS32(5, 13);
                                    sub_0026EDC8(ctx, ram);
                                    ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                                    s0Restored = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Value-6 branch: the same yes/no test as the value-9 branch. A zero
                        // result passes 5 rather than 6 to sub_0026A170; success calls
                        // sub_0026EE10 with register 5 = 11 instead of the three calls on 5327792.
                        ctx->SetS32(2, 4784128);
                        ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
                        bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        if (noOwner)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                            bool noList = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noList)
                                ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            else
                                ctx->SetS32(2, -1);

                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(5, 1);
                                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                if (!flagClear)
                                {
                                    ctx->SetS32(5, 1);
                                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                }
                            }
                        }

                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(5, 5);
                            if (!noTarget)
                            {
                                ctx->SetU64(31, 2536484ul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0026A170(ctx, ram);
                                ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                                s0Restored = true;
                            }
                        }
                        else
                        {
                            ctx->SetU64(31, 2536500ul);
                            ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                            sub_00270428(ctx, ram);
                            bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                            // The success test was captured just before this load, which
                            // overwrites the call's result in register 2 with the old 10508 word
                            // for the commit.
                            ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10508u));
                            if (!failed)
                            {
                                // Commits as in the value-9 branch: 10508 into 10512, 10504 into
                                // 10508, with base+8484 and base+8488 zeroed. This branch leaves
                                // register 16 for the epilogue to reload.
                                ctx->SetS32(3, 4784128);
                                ctx->SetS32(8, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10504u));
                                ctx->SetS32(7, 4784128);
                                ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                ctx->SetS32(6, 4784128);
                                C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(2));
                                ctx->SetS32(5, 11);
                                C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10508u, ctx->GetU32(8));
                                C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8488u, ctx->GetU32(0));
                                ctx->SetU64(31, 2536552ul);
                                C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8484u, ctx->GetU32(0));
                                sub_0026EE10(ctx, ram);
                            }
                        }
                    }
                }
            }

            // Register 16 is reloaded only if no path already did so. Registers 17, 18 and 31 then
            // come back from their slots, and the 64 bytes are released before OnReturn receives
            // the restored return address.
            if (!s0Restored)
                ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, C.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            C.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works on the argument object directly. A non-zero word at its offset 124 triggers a call
        /// to sub_00411600; if that returns non-zero, the word is cleared and a new value is stored
        /// at offset 120. The global 10504/10508 check then runs and ends in a longer commit.
        /// </summary>
        public static unsafe void sub_0026B480(C.CpuContext* ctx, byte* ram)
        {
            if (C.RuntimeDispatcher.CheckEntry(0x0026B480u, ctx, ram))
                return;

            ctx->SetS32(29, ctx->GetS32(29) + -64);
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            C.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            C.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            bool nothingPending = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is set before the test but used only on the non-zero path, after
            // subtracting 30144, which gives 5802560.
            ctx->SetS32(4, 5832704);

            bool s0Restored = false;
            if (!nothingPending)
            {
                // Register 5 is built in two halves, an upper part with a lower 16-bit part ORed
                // in, forming one 32-bit constant for sub_00411600.
                ctx->SetS32(5, 2003566592);
                ctx->SetS32(4, ctx->GetS32(4) + -30144);
                ctx->SetU64(31, 2536628ul);
                ctx->SetU64(5, ctx->GetU64(5) | 55925ul);
                sub_00411600(ctx, ram);
                // Register 16 is reloaded on both outcomes. A zero return sets the flag, which
                // ends the method and skips the shared block; otherwise the flag stays false and
                // the shared block runs.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                if (notFound)
                {
                    s0Restored = true;
                }
                else
                {
                    // Clears offset 124 first, so a later call with the same object skips the
                    // lookup unless the word is set again. sub_003C03B0 gets 440, its result goes
                    // straight to sub_002F2E68, and that second result is stored at argument+120.
                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(0));
                    ctx->SetU64(31, 2536648ul);
                    ctx->SetS32(4, 440);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2536656ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_002F2E68(ctx, ram);
                    ctx->SetS32(3, 4784128);
                    C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(2));
                    // As in sub_0026B248, a non-zero word at base+10500 receives 1 at its offset
                    // 136. Then sub_00349E38 is called with 5327792 before the code falls through
                    // to the shared block.
                    ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10500u));
                    bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!noOwner)
                        C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136u, ctx->GetU32(2));
                    ctx->SetS32(4, 5308416);
                    ctx->SetU64(31, 2536692ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 19376);
                    sub_00349E38(ctx, ram);
                }
            }

            // Unlike in sub_0026B248, this shared block acts on any difference between the words
            // at 10504 and 10508, not only on the values 6 or 9.
            if (!s0Restored)
            {
                ctx->SetS32(4, 4784128);
                ctx->SetS32(5, 4784128);
                ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10504u));
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10508u));
                bool unchanged = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                if (!unchanged)
                {
                    // Same yes/no test as in sub_0026B248 with registers swapped: register 2 holds
                    // the object at base+10500 and register 3 follows its offset-60 pointer. A
                    // missing object yields 0; a null pointer yields -1 and so 1.
                    ctx->SetS32(2, 4784128);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
                        bool noList = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noList)
                            ctx->SetS32(3, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        else
                            ctx->SetS32(3, -1);

                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, 1);
                            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
                            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                            if (!flagClear)
                            {
                                ctx->SetS32(5, 1);
                                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                            }
                        }
                    }

                    // Zero result: sub_0026A170 runs with register 5 = 6 and register 6 = 0 only
                    // when the object at base+10500 is non-zero. Either way the flag ends the
                    // method here with register 16 already reloaded.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                        bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        if (!noTarget)
                        {
                            ctx->SetS32(5, 6);
                            ctx->SetU64(31, 2536824ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0026A170(ctx, ram);
                            ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        }
                        s0Restored = true;
                    }
                    else
                    {
                        // Non-zero result: sub_00270428 gets the object, and a zero return ends
                        // the method with nothing changed.
                        ctx->SetU64(31, 2536840ul);
                        ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500u));
                        sub_00270428(ctx, ram);
                        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(8, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10504u));
                        if (!failed)
                        {
                            // Register 16 becomes 5327792, and register 5 is read from its offset
                            // 172 before any of the writes below.
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(16, ctx->GetS32(2) + 19376);
                            ctx->SetS32(7, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10508u));
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(5, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
                            // The large offset wraps in 32-bit address arithmetic, so this reads
                            // 5308416 − 22868 = 5285548. The later load through 4849664 wraps the
                            // same way to 4849664 − 22792 = 4826872.
                            ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                            ctx->SetS32(3, 4784128);
                            ctx->SetS32(6, 4784128);
                            ctx->SetS32(2, 4784128);
                            // Commits as in sub_0026B248: old 10508 into 10512, 10504 into 10508,
                            // and zeroes at base+8484 and base+8488. All of this happens before
                            // sub_002517A8 runs with registers 4 and 5 as loaded above.
                            C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10512u, ctx->GetU32(7));
                            C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10508u, ctx->GetU32(8));
                            C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8488u, ctx->GetU32(0));
                            ctx->SetU64(31, 2536904ul);
                            C.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8484u, ctx->GetU32(0));
                            sub_002517A8(ctx, ram);
                            // The result of sub_002517A8 is kept in register 5. When it is
                            // non-zero, it goes with the word at 4826872 to sub_0034B4D0; register
                            // 2 is set to 4849664 on both outcomes but used only there.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noResult = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 4849664);
                            if (!noResult)
                            {
                                ctx->SetU64(31, 2536924ul);
                                ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u));
                                sub_0034B4D0(ctx, ram);
                            }
                            // The rest matches the value-9 commit of sub_0026B248: three calls on
                            // 5327792, then sub_0026EDC8 with +0.0 in FPU register 12, the word at
                            // argument+8 and 13.
                            ctx->SetU64(31, 2536932ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00349EC8(ctx, ram);
                            ctx->SetU64(31, 2536940ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00326658(ctx, ram);
                            ctx->SetU64(31, 2536948ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00349A30(ctx, ram);
                            ctx->SetS32(4, (int)C.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetU64(31, 2536964ul);
                            ctx->SetS32(5, 13);
                            sub_0026EDC8(ctx, ram);
                        }
                    }
                }
            }

            // Same epilogue as sub_0026B248: the flag only prevents a second reload of register 16
            // on paths that already did it.
            if (!s0Restored)
                ctx->SetVec(16, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, C.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, C.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            C.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
