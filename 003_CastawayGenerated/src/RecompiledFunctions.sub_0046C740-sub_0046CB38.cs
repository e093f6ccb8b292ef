/*
 * Runs a group of routines over a shared CpuContext register file and the emulated PS2 RAM, with
 * registers used in the MIPS way: 29 is the stack pointer, 31 the return address, 4–7 the
 * arguments and 2 the result. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip
 * its body. It then saves the registers it uses into a frame below register 29 and leaves through
 * RuntimeDispatcher.OnReturn with the address in register 31. sub_0046C740 and sub_0046C8B0 both
 * take an object whose word at +64 points to a state block, compare registers 5 and 6, call
 * sub_0046C488 and sub_0046CE30, advance counters at +296 and +4, and may invoke a handler through
 * a table. sub_0046CA78 and sub_0046CB38 write fixed words or block fields and then hand off to
 * further routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in register 4 and values in registers 5 and 6, and returns in register 2
        /// either 0, when the block's word at +2168 is nonzero, or the result kept in register 19.
        /// The state block is the word at object+64, held in register 17, while the object stays in
        /// register 18. Register 6 equal to -1, or register 5 below register 6 (signed), selects
        /// the first path; otherwise the second path runs.
        /// </summary>
        public static unsafe void sub_0046C740(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x46C740, ctx, ram)) return;
            // Opens a 112-byte frame; registers 16, 17, 18, 19 and 31 are saved at offsets 32, 48,
            // 64, 80 and 96 and read back from the same offsets before returning.
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + -112))));
            // Register 2 holds -1 only so the next comparison can test whether register 6 is -1.
            ctx->SetS32(2, ((int)(-1)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(16));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(31));
            // Register 16 starts at 0; later it decides whether the +304 word may be toggled, and
            // the second path sets it to 1.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(17));
            // When register 6 is -1 the signed compare is skipped and the first path is taken.
            bool argsEqual = (ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 64u))));
            bool useSecondPath = false;
            if (!argsEqual)
            {
                // For register 5 = 3 and register 6 = 7 this gives 1 and the first path runs; for
                // 7 and 3 it gives 0 and the second path runs.
                ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(6)) ? 1u : 0u));
                useSecondPath = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is loaded with the state block here because the second path calls
                // sub_0046C488 without setting it again.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            if (!useSecondPath)
            {
                // If the block's word at +8 is zero, the object's word at +8 is cleared and the
                // block's is set to 1 before the call; a nonzero word leaves both untouched.
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u))));
                bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!flagSet)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), ctx->GetU32(0));
                    ctx->SetS32(2, ((int)(1)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(2));
                }
                // Register 31 gets 0x46C798, 88 bytes past this routine's entry, as the return
                // address handed to the callee.
                ctx->SetU64(31, 4638616u);
                // sub_0046C488 is called with the state block in register 4 and 0 in register 5.
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0046C488(ctx, ram);
                // A zero result skips sub_0046CE30 and leaves register 3 at 0.
                bool callFailed = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!callFailed)
                {
                    ctx->SetU64(31, 4638632u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0046CE30(ctx, ram);
                    // Unsigned 0 < result turns any nonzero return of sub_0046CE30 into 1, so
                    // register 19 ends as 0 or 1 on this path.
                    ctx->SetU64(3, ((ctx->GetU64(0) < ctx->GetU64(2)) ? 1u : 0u));
                }
                ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
            }
            else
            {
                // On the second path sub_0046C488 also gets 0 in register 5, and its raw result,
                // not a 0/1 value, is kept in register 19.
                ctx->SetU64(31, 4638652u);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0046C488(ctx, ram);
                ctx->SetS32(3, ((int)(1)));
                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool noOwner = (ctx->GetU64(18) == ctx->GetU64(0));
                // The 1 stored at the frame's base is read back as the table index, and its
                // address is passed as the handler's second argument.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(3));
                if (!noOwner)
                {
                    // The handler is reached only if the object, its block at +64 and the word at
                    // block+24 are all nonzero; register 16 ends as 1 in every case.
                    ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 64u))));
                    bool noTable = (ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(16, ((int)(1)));
                    if (!noTable)
                    {
                        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 24u))));
                        if (!(ctx->GetU64(7) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32u))));
                            // Register 28 is parked in register 16 and replaced with the word at
                            // block+32 for the indirect call, then put back once the call returns.
                            ctx->SetU64(16, (ctx->GetU64(28) + ctx->GetU64(0)));
                            ctx->SetU64(28, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u))));
                            ctx->SetS32(2, ((int)(12)));
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            // Index times 12 picks a 12-byte entry: with the stored 1 the entry
                            // starts at block+12, so register 6 gets the word at block+28. LO and
                            // HI receive the low and high halves of the product, as a MIPS mult
                            // leaves them.
                            long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(8, (int)product);
                            ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(6)));
                            uint target = ctx->GetU32(7);
                            ctx->SetU64(31, 4638736u);
                            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16u))));
                            // The handler at the address from block+24 receives the object in
                            // register 4, the frame address in register 5 and the entry word in
                            // register 6.
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetU64(3, (ctx->GetU64(28) + ctx->GetU64(0)));
                            ctx->SetU64(28, (ctx->GetU64(16) + ctx->GetU64(0)));
                        }
                    }
                }
                // Register 16 is 1 after the second path, which later forces the branch that
                // leaves the +304 word alone.
                ctx->SetS32(16, ((int)(1)));
            }
            // A nonzero word at block+2168 skips all the bookkeeping below and makes the return
            // value 0.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 2168u))));
            bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!pending)
            {
                // sub_0046DA28 receives the block, the word at +296 and the word at +4.
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 296u))));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 4638776u);
                ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                sub_0046DA28(ctx, ram);
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 388u))));
                ctx->SetS32(2, ((int)(3)));
                // The +304 word is toggled only when the word at +388 is not 3 and register 16 is
                // 0, which can happen only on the first path.
                if ((ctx->GetU64(3) == ctx->GetU64(2)) || !(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 192u))));
                }
                else
                {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 304u))));
                    // Unsigned compare with 1 acts as a logical not: 0 becomes 1, and any nonzero
                    // value, say 5, becomes 0.
                    ctx->SetU64(2, ((ctx->GetU64(2) < 1ul) ? 1u : 0u));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 304u), ctx->GetU32(2));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 192u))));
                }
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 296u))));
                // The object's word at +8 becomes block+296 minus block+192; for 10 and 4 it is 6.
                ctx->SetS32(2, ((int)((ctx->GetS32(2) - ctx->GetS32(3)))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), ctx->GetU32(2));
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 304u))));
                // When the +304 word is zero, the counters at +296 and +4 each advance by one; a
                // nonzero word leaves them as they are.
                bool toggled = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Register 2 takes the saved result from register 19 on both branches, so that
                // value is returned.
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!toggled)
                {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 296u))));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                    ctx->SetS32(2, ((int)((ctx->GetS32(2) + 1))));
                    ctx->SetS32(3, ((int)((ctx->GetS32(3) + 1))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 296u), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(3));
                    ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                }
            }
            // Restores the saved registers from the frame and releases the 112 bytes before
            // returning through the dispatcher.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + 112))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Takes an object in register 4 and values in registers 5 and 6 like sub_0046C740, works
        /// on the state block at object+64 (register 16), and returns -1, 0 or 1 in register 2.
        /// Register 19 is 1 when register 6 is -1 or register 5 is below register 6. It gates both
        /// calls to sub_0046CE30 and whether the table handler runs.
        /// </summary>
        public static unsafe void sub_0046C8B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x46C8B0, ctx, ram)) return;
            // Opens a 128-byte frame holding registers 16 to 20 and 31 at offsets 32 through 112.
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + -128))));
            ctx->SetS32(2, ((int)(-1)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(17));
            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(31));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(16));
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 64u))));
            bool argsEqual = (ctx->GetU64(6) == ctx->GetU64(2));
            // The +304 word is cleared on entry; it is set to 1 again before sub_00475AB8 and
            // cleared only on the path that advances the counters.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 304u), ctx->GetU32(0));
            bool keepCleared = false;
            if (!argsEqual)
            {
                ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(6)) ? 1u : 0u));
                keepCleared = (ctx->GetU64(2) == ctx->GetU64(0));
            }
            // For register 5 = 2 and register 6 = 9, register 19 becomes 1; for 9 and 2 it stays
            // 0.
            if (!keepCleared)
            {
                ctx->SetS32(19, ((int)(1)));
            }
            // Same +8 handshake as sub_0046C740: a zero word in the block clears the object's +8
            // word and sets the block's to 1.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
            bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!flagSet)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(0));
                ctx->SetS32(2, ((int)(1)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(2));
            }
            ctx->SetU64(31, 4638996u);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0046C488(ctx, ram);
            // sub_0046CE30 runs only when sub_0046C488 returned nonzero and register 19 is set;
            // its result is not used here.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 4639020u);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0046CE30(ctx, ram);
            }
            // A nonzero word at block+2168 returns 0 at once.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2168u))));
            bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!pending)
            {
                // Register 18 holds the constant 1 from here on; it is written to +304, used to
                // pick values, and stored at block+0 when sub_00475AB8 returns 0.
                ctx->SetS32(18, ((int)(1)));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4639048u);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 304u), ctx->GetU32(18));
                sub_00475AB8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Register 3 becomes 2 when the word at +232 is exactly 1 and 1 otherwise,
                    // since XOR with 1 is zero only for 1. The +388 word must match it, or -1 is
                    // returned.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 232u))));
                    ctx->SetS32(3, ((int)(2)));
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 388u))));
                    ctx->SetU64(2, (ctx->GetU64(2) ^ 1ul));
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(3, ctx->GetU64(18));
                    }
                    bool stateDiffers = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetS32(2, ((int)(-1)));
                    if (!stateDiffers)
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 4639112u);
                        ctx->SetS32(5, ((int)(1)));
                        // Second call to sub_0046C488, now with 1 in register 5; its result gates
                        // sub_0046CE30 together with register 19.
                        sub_0046C488(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(18));
                        }
                        bool callFailed = (ctx->GetU64(3) == ctx->GetU64(0));
                        // Register 20 holds the return value: it becomes 1 only when sub_0046CE30
                        // runs and returns nonzero, and stays 0 otherwise.
                        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!callFailed && !(ctx->GetU64(19) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 4639144u);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_0046CE30(ctx, ram);
                            if (ctx->GetU64(2) != 0ul)
                            {
                                ctx->SetU64(20, ctx->GetU64(18));
                            }
                        }
                        // If block+2168 is nonzero at this point, the routine returns 0 instead of
                        // register 20.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2168u))));
                        bool stillPending = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!stillPending)
                        {
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 296u))));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 4639176u);
                            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                            sub_0046DA28(ctx, ram);
                            // Clears +304, writes block+296 minus block+192 into the object's +8
                            // word, and advances +296 and +4 by one, as sub_0046C740 does.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 296u))));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 192u))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 304u), ctx->GetU32(0));
                            ctx->SetS32(2, ((int)((ctx->GetS32(2) - ctx->GetS32(3)))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(2));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 296u))));
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                            ctx->SetS32(3, ((int)((ctx->GetS32(3) + 1))));
                            ctx->SetS32(2, ((int)((ctx->GetS32(2) + 1))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 296u), ctx->GetU32(3));
                            // The table handler runs only when register 19 is 0, that is when
                            // register 6 was not -1 and register 5 was not below it.
                            bool started = !(ctx->GetU64(19) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
                            if (!started)
                            {
                                ctx->SetS32(2, ((int)(1)));
                                bool noOwner = (ctx->GetU64(17) == ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(2));
                                if (!noOwner)
                                {
                                    ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 64u))));
                                    bool noTable = (ctx->GetU64(6) == ctx->GetU64(0));
                                    // Register 2 is preloaded with register 20 here and set from
                                    // it again afterwards, so register 20 is returned whether or
                                    // not the handler runs.
                                    ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
                                    if (!noTable)
                                    {
                                        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 24u))));
                                        bool noHandler = (ctx->GetU64(7) == ctx->GetU64(0));
                                        // Register 31 is reloaded from the frame before the
                                        // handler check; the epilogue reloads it again.
                                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
                                        if (!noHandler)
                                        {
                                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32u))));
                                            // Same handler call as in sub_0046C740: register 28 is
                                            // swapped for the word at table+32 around the call,
                                            // the frame's stored 1 selects the 12-byte entry, and
                                            // register 6 gets table+28.
                                            ctx->SetU64(16, (ctx->GetU64(28) + ctx->GetU64(0)));
                                            ctx->SetU64(28, (ctx->GetU64(2) + ctx->GetU64(0)));
                                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u))));
                                            ctx->SetS32(2, ((int)(12)));
                                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                            long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                                            ctx->LO = (ulong)(int)product;
                                            ctx->HI = (ulong)(int)(product >> 32);
                                            ctx->SetS32(8, (int)product);
                                            ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(6)));
                                            uint target = ctx->GetU32(7);
                                            ctx->SetU64(31, 4639304u);
                                            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16u))));
                                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                            ctx->SetU64(3, (ctx->GetU64(28) + ctx->GetU64(0)));
                                            ctx->SetU64(28, (ctx->GetU64(16) + ctx->GetU64(0)));
                                        }
                                    }
                                }
                            }
                            ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
                        }
                    }
                }
                else
                {
                    // When sub_00475AB8 returns 0, sub_0046D968 is called with the object, 1 is
                    // stored at block+0, and 0 is returned.
                    ctx->SetU64(31, 4639064u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0046D968(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(18));
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // Restores registers 16 to 20 and 31 and frees the 128-byte frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + 128))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Calls sub_004894F0 and read-modify-writes words at fixed addresses with 0x1000 in their
        /// upper half. It then calls sub_00489540 when the first call returned nonzero, zeroes two
        /// more words, calls sub_00476290 and returns 1.
        /// </summary>
        public static unsafe void sub_0046CA78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x46CA78, ctx, ram)) return;
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + -16))));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
            ctx->SetU64(31, 4639368u);
            sub_004894F0(ctx, ram);
            // The upper halves and OR'd lower halves give the addresses 0x1000F520, 0x1000F590,
            // 0x1000B000 and 0x1000B400; the masks are 0xFFFFFEFF, which clears bit 8, and
            // 0xFFFEFFFF, which clears bit 16.
            ctx->SetS32(9, ((int)((0x1000) << 16)));
            ctx->SetS32(4, ((int)((1) << 16)));
            ctx->SetU64(9, (ctx->GetU64(9) | 62752ul));
            ctx->SetS32(10, ((int)((0x1000) << 16)));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 0u))));
            ctx->SetU64(10, (ctx->GetU64(10) | 62864ul));
            ctx->SetS32(6, ((int)((0x1000) << 16)));
            ctx->SetS32(8, ((int)((-1) << 16)));
            // The word read from 0x1000F520 is written to 0x1000F590 with bit 16 set; later that
            // source word is read again and written there with bit 16 cleared.
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
            ctx->SetU64(6, (ctx->GetU64(6) | 45056ul));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 0u), ctx->GetU32(3));
            ctx->SetU64(8, (ctx->GetU64(8) | 65279ul));
            ctx->SetS32(5, ((int)((0x1000) << 16)));
            ctx->SetS32(7, ((int)((-2) << 16)));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u))));
            ctx->SetU64(5, (ctx->GetU64(5) | 46080ul));
            ctx->SetU64(7, (ctx->GetU64(7) | 65535ul));
            // Bit 8 is cleared in the words at 0x1000B000 and 0x1000B400, each by read, mask and
            // write back.
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(8)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetU32(4));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u))));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(8)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetU32(3));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 0u))));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(7)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 0u), ctx->GetU32(4));
            // Register 2 still holds the result of sub_004894F0, since no step above writes it; a
            // nonzero result leads to sub_00489540.
            bool resultZero = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ((int)((0x1000) << 16)));
            if (!resultZero)
            {
                ctx->SetU64(31, 4639484u);
                sub_00489540(ctx, ram);
                // The upper half is loaded again because the call may change register 2.
                ctx->SetS32(2, ((int)((0x1000) << 16)));
            }
            ctx->SetS32(3, ((int)((0x1000) << 16)));
            // 0x1000B020 and 0x1000B420 are set to zero before sub_00476290 runs.
            ctx->SetU64(2, (ctx->GetU64(2) | 45088ul));
            ctx->SetU64(3, (ctx->GetU64(3) | 46112ul));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(0));
            ctx->SetU64(31, 4639512u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(0));
            sub_00476290(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            // Returns 1 whatever the calls left in register 2.
            ctx->SetS32(2, ((int)(1)));
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + 16))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Returns 1 in register 2 without touching the stack.
        /// </summary>
        public static unsafe void sub_0046CB28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x46CB28, ctx, ram)) return;
            ctx->SetS32(2, ((int)(1)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Releases 16 bytes of stack and continues straight into sub_0046CB38, whose OnReturn also
        /// ends this call; the stack pointer finishes 16 above its value on entry.
        /// </summary>
        public static unsafe void sub_0046CB30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x46CB30, ctx, ram)) return;
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + 16))));
            sub_0046CB38(ctx, ram);
        }
        /// <summary>
        /// Stores register values into the state block at object+64 and calls sub_0046C2D0 with the
        /// object still in register 4; register 2 is left as that call sets it.
        /// </summary>
        public static unsafe void sub_0046CB38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x46CB38, ctx, ram)) return;
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + -16))));
            // Register 5 keeps its low 28 bits and gets 0x20000000 OR'd in: 0x80123456 becomes
            // 0x00123456 and then 0x20123456.
            ctx->SetS32(2, ((int)((0x0FFF) << 16)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
            ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
            ctx->SetU64(5, (ctx->GetU64(5) & ctx->GetU64(2)));
            ctx->SetS32(3, ((int)((8192) << 16)));
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 64u))));
            ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(3)));
            ctx->SetS32(2, ((int)(1)));
            // The block receives 1 at +196, the adjusted register 5 at +236, register 6 at +248,
            // and zeros at +240 and +244, all before the call.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 196u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 236u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 248u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 240u), ctx->GetU32(0));
            ctx->SetU64(31, 4639604u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 244u), ctx->GetU32(0));
            sub_0046C2D0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, ((int)((ctx->GetS32(29) + 16))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
