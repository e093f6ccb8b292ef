/*
 * Two guest routines that take a base pointer in register 4 and read a flag word at base + 896, a
 * mode word at base + 900 and a sub-record at base + 904. sub_0031B3A0 first calls sub_00248C08
 * with its second argument and base + 904. Then, if bits 0x30 of the flag word are set and its
 * third argument is nonzero, it maps mode 1 to 4 to a pair of ±1 offsets. The offsets apply to the
 * results of sub_00248DB8 and sub_00248DC0, and the adjusted pair goes through sub_00248B20,
 * sub_00248C08 and sub_00248BE0 using a 16-byte stack buffer. sub_0031B508 runs sub_0031B3A0
 * first, then repeats that chain with opposite offsets, or with single-value shifts when the flag
 * bits are clear. Both routines keep guest stack frames and resume through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0031B3A0
    public static unsafe void sub_0031B3A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine exits before any frame is
        // pushed, so nothing needs to be popped.
        if (RuntimeDispatcher.CheckEntry(0x31B3A0, ctx, ram)) return;
        // Opens a 96-byte frame on register 29, the guest stack pointer; offsets 16 to 80 hold
        // saved registers, leaving bytes 0 to 15 as the buffer whose address is passed to the
        // later calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Callee-saved registers 16 to 19 are stored as full 128-bit values and register 31 as 64
        // bits, so the caller gets them back unchanged.
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Register 16 keeps the base pointer for the whole routine; adding register 0, which is
        // always zero, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 17 is base + 904, the pointer passed to each sub_00248DB8 and sub_00248DC0 call
        // here; for example, base 0x100000 gives 0x100388.
        ctx->SetS32(17, ctx->GetS32(16) + 904);
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Registers 19 and 18 keep the second and third arguments across calls; register 18 later
        // decides whether the offset step runs at all.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Register 31 gets the guest address just past this call site (0x31B3A0 + 52) as the
        // callee's return target, the same way this routine returns through its own register 31;
        // every later call site sets its own value.
        ctx->SetU64(31, 3257300UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // This call runs on every path, before the flag word is even read.
        sub_00248C08(ctx, ram);
        // Loads the word at base + 896 and keeps only bits 4 and 5 (mask 48 = 0x30); with both
        // clear, for example a word of 0x0F, the routine only restores registers and returns.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(16) + 896)));
        ctx->SetU64(3, ctx->GetU64(3) & 48UL);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Register 16 is restored here because the shared exit below reloads only registers 17
            // to 19 and 31.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // The third argument is tested before register 2 is reused as the constant 2; if it is
            // zero, everything is skipped up to the exit.
            bool __cond_1 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!__cond_1)
            {
                // The mode word is sign-extended into register 4. Mode 2 is tested first, then a
                // signed less-than-3 split, so mode 0, negative modes and modes above 4 call
                // nothing.
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 900)));
                bool __cond_2 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < (long)(3UL)) ? 1 : 0));
                // These flags merge tails: needsArgSetup still calls sub_00248DC0 and passes its
                // result minus 1, while needsCall runs only the final chain with registers 4 to 6
                // already set.
                bool needsArgSetup = false;
                bool needsCall = false;
                if (!__cond_2)
                {
                    bool __cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!__cond_3)
                    {
                        bool __cond_4 = ctx->GetU64(4) == ctx->GetU64(2);
                        if (__cond_4)
                        {
                            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
                            ctx->SetU64(31, 3257396UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // Mode 1: the first value is sub_00248DB8(base + 904) + 1, and the
                            // needsArgSetup tail supplies sub_00248DC0's result minus 1, giving
                            // the pair (+1, −1).
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(2) + 1);
                            needsArgSetup = true;
                        }
                    }
                    else
                    {
                        // Register 2 is set to 3 for this test and then to 4 before the branch, so
                        // the else-if below matches mode 4.
                        ctx->SetS32(2, 3);
                        bool __cond_6 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, 4);
                        if (__cond_6)
                        {
                            // Mode 3: pair (−1, +1); if sub_00248DB8 returns 10 and sub_00248DC0
                            // returns 20, registers 5 and 6 become 9 and 21.
                            ctx->SetU64(31, 3257412UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(2) + -1);
                            ctx->SetU64(31, 3257424UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(2) + 1);
                            needsCall = true;
                        }
                        else if (ctx->GetU64(4) == ctx->GetU64(2))
                        {
                            // Mode 4: pair (+1, +1), with the whole call chain written out here
                            // instead of going through the needsCall tail.
                            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
                            ctx->SetU64(31, 3257520UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(2) + 1);
                            ctx->SetU64(31, 3257532UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(2) + 1);
                            ctx->SetU64(31, 3257552UL);
                            ctx->SetS32(7, 1);
                            sub_00248B20(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3257564UL);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248C08(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3257576UL);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                        }
                    }
                }
                else
                {
                    // Mode 2: pair (−1, −1); the first value is held in register 16, which as a
                    // callee-saved register survives the sub_00248DC0 call in the tail.
                    ctx->SetU64(31, 3257448UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00248DB8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(2) + -1);
                    needsArgSetup = true;
                }
                // Reached by modes 1 and 2 with register 16 already holding the adjusted first
                // value.
                if (needsArgSetup)
                {
                    ctx->SetU64(31, 3257460UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00248DC0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                    needsCall = true;
                }
                // Final chain: sub_00248B20(stack buffer, first value, second value, 1), then
                // sub_00248C08(second argument, stack buffer), then sub_00248BE0(stack buffer, 2);
                // all three take the buffer at the bottom of the frame.
                if (needsCall)
                {
                    ctx->SetU64(31, 3257480UL);
                    ctx->SetS32(7, 1);
                    sub_00248B20(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 3257492UL);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248C08(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3257504UL);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                }
            }
            // Every path with the flag bits set ends here, including a zero third argument or an
            // unmatched mode.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // Restores registers 17 to 19 and 31, releases the 96-byte frame and resumes at the
        // address register 31 held on entry.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function: sub_0031B508
    public static unsafe void sub_0031B508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x31B508, ctx, ram)) return;
        // Opens an 80-byte frame saving registers 16 to 18 and 31; bytes 0 to 15 again serve as
        // the buffer for sub_00248B20, sub_00248C08 and sub_00248BE0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Register 16 keeps the base pointer and register 18 the third argument, which later
        // becomes sub_00248C08's first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 3257644UL);
        // Calls sub_0031B3A0 with the same first two arguments but with this routine's fourth
        // argument in the third slot, so that argument decides whether sub_0031B3A0 runs its
        // offset step.
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        sub_0031B3A0(ctx, ram);
        // Reads the flag word at base + 896 again after the call; register 3 keeps the whole word
        // and register 2 only its 0x30 bits.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(16) + 896)));
        ctx->SetU64(2, ctx->GetU64(3) & 48UL);
        bool __cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        bool needsArgSetup = false;
        bool needsCall = false;
        bool needsAltCall = false;
        // Flag bits set: the mode word at base + 900 picks the opposite pair from sub_0031B3A0's
        // for the same mode: 1 → (−1, +1), 2 → (+1, +1), 3 → (+1, −1), 4 → (−1, −1).
        if (!__cond_1)
        {
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(16) + 900)));
            bool __cond_2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < (long)(3UL)) ? 1 : 0));
            if (!__cond_2)
            {
                bool __cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!__cond_3)
                {
                    bool __cond_4 = ctx->GetU64(3) == ctx->GetU64(2);
                    // Register 16 becomes base + 904 here and in the later branches before the
                    // mode match is known; on an unmatched mode it is changed but not passed to
                    // anything.
                    ctx->SetS32(16, ctx->GetS32(16) + 904);
                    if (__cond_4)
                    {
                        ctx->SetU64(31, 3257732UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248DB8(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(2) + -1);
                        ctx->SetU64(31, 3257744UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(2) + 1);
                        needsCall = true;
                    }
                }
                else
                {
                    // As in sub_0031B3A0, register 2 holds 3 for the test and 4 afterwards, so the
                    // inner else matches mode 4.
                    ctx->SetS32(2, 3);
                    bool __cond_6 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 4);
                    if (__cond_6)
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 904);
                        ctx->SetU64(31, 3257772UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248DB8(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(2) + 1);
                        needsArgSetup = true;
                    }
                    else
                    {
                        bool __cond_7 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(16, ctx->GetS32(16) + 904);
                        if (__cond_7)
                        {
                            ctx->SetU64(31, 3257828UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(17, ctx->GetS32(2) + -1);
                            needsArgSetup = true;
                        }
                    }
                }
            }
            else
            {
                // Mode 2: pair (+1, +1); results 10 and 20 give 11 and 21 in registers 5 and 6.
                ctx->SetS32(16, ctx->GetS32(16) + 904);
                ctx->SetU64(31, 3257792UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(2) + 1);
                ctx->SetU64(31, 3257804UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00248DC0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(2) + 1);
                needsCall = true;
            }
        }
        else
        {
            // Flag bits clear: register 3 still holds the word read from base + 896. Its value
            // picks a single-value shift: 1 → (−1, 0), 2 → (0, −1), 4 → (+1, 0), 8 → (0, +1); any
            // other value calls nothing further.
            bool __cond_10 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < (long)(3UL)) ? 1 : 0));
            if (!__cond_10)
            {
                bool __cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!__cond_11)
                {
                    bool __cond_12 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(16, ctx->GetS32(16) + 904);
                    if (__cond_12)
                    {
                        // Value 1 takes the separate needsAltCall tail, which builds the pair (−1,
                        // 0) and runs the same three-call chain.
                        needsAltCall = true;
                    }
                }
                else
                {
                    // Register 2 holds 4 for the test and 8 afterwards, so the inner if matches
                    // the value 8.
                    ctx->SetS32(2, 4);
                    bool __cond_13 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 8);
                    if (!__cond_13)
                    {
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 904);
                            ctx->SetU64(31, 3257900UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            // Value 8: the first value is passed unchanged and the second gets +1.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3257912UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(2) + 1);
                            needsCall = true;
                        }
                    }
                    else
                    {
                        // Value 4: the first value gets +1, and the second is passed unchanged
                        // from register 2.
                        ctx->SetS32(16, ctx->GetS32(16) + 904);
                        ctx->SetU64(31, 3257940UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248DB8(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(2) + 1);
                        ctx->SetU64(31, 3257952UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        needsCall = true;
                    }
                }
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(16) + 904);
                ctx->SetU64(31, 3257980UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                // Value 2: the first value is unchanged; the needsArgSetup tail subtracts 1 from
                // the second.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                needsArgSetup = true;
            }
        }
        // Shared by flagged modes 3 and 4 and by value 2: passes sub_00248DC0's result minus 1 as
        // the second value.
        if (needsArgSetup)
        {
            ctx->SetU64(31, 3257992UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(2) + -1);
            needsCall = true;
        }
        // This is the same chain as in sub_0031B3A0, except that sub_00248C08 gets this routine's
        // third argument instead of its second.
        if (needsCall)
        {
            ctx->SetU64(31, 3258012UL);
            ctx->SetS32(7, 1);
            sub_00248B20(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3258024UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248C08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3258036UL);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
        }
        // Only value 1 reaches this block, and needsCall is false then, so the chain runs exactly
        // once.
        if (needsAltCall)
        {
            ctx->SetU64(31, 3258052UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(2) + -1);
            ctx->SetU64(31, 3258064UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3258084UL);
            ctx->SetS32(7, 1);
            sub_00248B20(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3258096UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248C08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3258108UL);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
        }
        // Restores registers 16 to 18 and 31, releases the 80-byte frame and resumes at the
        // caller's return address.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
