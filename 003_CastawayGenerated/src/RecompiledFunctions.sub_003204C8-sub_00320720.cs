/*
 * Both routines take an address in register 4 and work on emulated MIPS state: ctx holds registers
 * by number (29 stack pointer, 31 return address, 4 to 8 arguments, 2 result, 0 always zero), and
 * ram holds memory. Each tests the address with sub_00348998 and then sub_003489B8, taking the
 * first non-zero answer. For the chosen case it walks a counted word list in the global area at
 * 4849664 and hands every entry to a per-entry routine. sub_003204C8 first prepares the block at
 * address plus 924 and stores a final word there; sub_00320720 may instead make an indirect call
 * reached through address plus 1828.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Recompiled from MIPS at 0x003204c8. Entry point for PS2 address 0x003204c8.</summary>
        public static void sub_003204C8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry gets this routine's own address, 0x003204c8 written in decimal. When it
            // reports true the whole body is skipped, so no registers are saved, changed or
            // restored.
            if (RuntimeDispatcher.CheckEntry(3278024u, ctx, ram)) { return; }
            // Opens a 96-byte frame. The slots at 80 down to 16 hold registers 16 to 20 as full
            // 128-bit values, and slot 0 holds the 64-bit return address; all of them are read
            // back in the closing steps.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Before each direct call, register 31 is loaded with the address where execution
            // resumes in this routine (here 0x003204c8 plus 36), because the callee returns
            // through that register.
            ctx->SetU64(31, 3278060UL);
            // Register 16 keeps the incoming argument across calls. Register 4 still holds it for
            // sub_00348998, whose non-zero result in register 2 selects the first case.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00348998(ctx, ram);
            // Register 5 gets the upper half of a 32-bit constant. The low 16 bits are ORed in
            // only on the non-zero path, and the other path overwrites register 5.
            ctx->SetS32(5, 301989888);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // From here on register 16 is argument plus 924, the block passed to sub_003ED388
                // and sub_003F19B0. Register 19 keeps that address for the final store.
                ctx->SetS32(16, ctx->GetS32(16) + 924);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | 15529UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3278092UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ED388(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                // Register 6 gets the upper half of another constant, which the OR completes
                // before sub_003F19B0. Register 1 is filled with raw bits and moved unchanged into
                // FPU register 12, the float argument to that call.
                ctx->SetS32(6, 1638465536);
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetU64(6, ctx->GetU64(6) | 17662UL);
                ctx->SetS32(7, -1);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3278136UL);
                // Register 16 is reset to zero as the loop counter before the call. This relies on
                // sub_003F19B0 keeping registers 16 to 20, as this routine does for its own
                // caller.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003F19B0(ctx, ram);
                // The list length is the word at 4849664 + 31144 = 4880808, and the entries start
                // at 4849664 + 31064 = 4880728. A zero length skips the loop, which as a do-while
                // would otherwise run once.
                ctx->SetS32(3, 4849664);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 31144u));
                ctx->SetS32(2, 4849664);
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(2) + 31064);
                    ctx->SetS32(20, 5767168);
                    do
                    {
                        // Each pass hands one entry in register 5 to sub_004127D8, with register 4
                        // set to 5767168 + 21856 = 5789024 and registers 6 and 7 zero. With a
                        // length of 3, the counter goes 1, 2, 3 and the entries at 4880728,
                        // 4880732 and 4880736 are used; the unsigned test 3 < 3 then ends the
                        // loop.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(4, ctx->GetS32(20) + 21856);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3278188UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL);
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
            }
            else
            {
                // In the second case, sub_003489B8 gets the original argument reloaded into
                // register 4, because register 4 is not kept across the earlier call.
                ctx->SetU64(31, 3278220UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003489B8(ctx, ram);
                // Register 6 is cleared before the test so it serves as the zero third argument to
                // sub_003ED388 on the non-zero path.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // These are the same steps as the first case, with this case's own constants
                    // for sub_003ED388 and sub_003F19B0. Its list length is at 4849664 + 31216 =
                    // 4880880, with entries from 4849664 + 31168 = 4880832.
                    ctx->SetS32(16, ctx->GetS32(16) + 924);
                    ctx->SetS32(5, -2005073920);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(5) | 61506UL);
                    ctx->SetU64(31, 3278252UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ED388(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 472055808);
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, ctx->GetU64(6) | 3340UL);
                    ctx->SetS32(7, -1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3278296UL);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003F19B0(ctx, ram);
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 31216u));
                    ctx->SetS32(2, 4849664);
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + 31168);
                        ctx->SetS32(20, 5767168);
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(4, ctx->GetS32(20) + 21856);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3278348UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004127D8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                }
                else
                {
                    // The third case is reached when both earlier tests return zero. sub_00348950
                    // is consulted, but both of its outcomes run the same steps apart from the
                    // return address, so either way register 19 ends up as argument plus 924.
                    ctx->SetU64(31, 3278380UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00348950(ctx, ram);
                    ctx->SetS32(5, 532152320);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 924);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(5) | 2804UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3278412UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003ED388(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 924);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(5) | 2804UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3278444UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003ED388(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    // Unlike the first two cases, sub_003F19B0 gets register 19 as its block.
                    // Register 17 is reset as the counter because register 16 will hold the
                    // walking list pointer.
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(6, -1073086464);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, ctx->GetU64(6) | 5585UL);
                    ctx->SetS32(7, -1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3278488UL);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003F19B0(ctx, ram);
                    // A second float bit pattern is built from two 16-bit halves in register 1 and
                    // moved to FPU register 12. sub_00403EC8 then gets the block first, the result
                    // of sub_003F19B0 second, and 1 third.
                    ctx->SetS32(1, 1064501248);
                    ctx->SetU64(1, ctx->GetU64(1) | 13107UL);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 3278516UL);
                    ctx->SetS32(6, 1);
                    sub_00403EC8(ctx, ram);
                    // The list length is the word at 4849664 + 30624 = 4880288, with entries from
                    // 4849664 + 30488 = 4880152. Here register 17 counts and register 16 steps by
                    // 4.
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30624u));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + 30488);
                        ctx->SetS32(20, 5767168);
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, ctx->GetS32(20) + 21856);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3278564UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004127D8(ctx, ram);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(18)) ? 1UL : 0UL);
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                }
            }
            // Every path above sets register 19 to argument plus 924, so the word taken from FPU
            // register 0 lands at argument plus 1016. The store comes before register 19 is
            // restored from the frame; moving that restore earlier would send the store to the
            // caller's register 19 value.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 92u, ctx->GetFpuBits(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // Closes the 96-byte frame and returns through the restored return address.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Recompiled from MIPS at 0x00320720. Entry point for PS2 address 0x00320720.</summary>
        public static void sub_00320720(CpuContext* ctx, byte* ram)
        {
            // CheckEntry gets this routine's own address, 0x00320720 in decimal, and a true result
            // skips everything.
            if (RuntimeDispatcher.CheckEntry(3278624u, ctx, ram)) { return; }
            // This is an 80-byte frame: registers 16 to 19 are stored as 128-bit values at 64 down
            // to 16, and the return address at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3278660UL);
            // sub_001DD450 receives the word stored at argument plus 1828. A non-zero result takes
            // the indirect path, and no list is walked.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828u));
            sub_001DD450(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Follows a pointer chain from that same word: offset 236, then offset 188, which
                // gives the base kept in register 6, then offset 816, which gives a record. The
                // record's signed 16-bit field at 24 is added to the base, and its word at 28 is
                // the call target. For example, a field of 0xFFF8 sign-extends to -8, so register
                // 4 becomes the base minus 8, while register 6 still holds the unchanged base.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
                // The target is read into a local before the call, and register 31 gets the resume
                // address, as for direct calls.
                uint __target = ctx->GetU32(2);
                ctx->SetU64(31, 3278700UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 3278716UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00348998(ctx, ram);
                // The test result is captured before the next line overwrites register 2 with the
                // table base 4849664; testing register 2 afterwards would always see the base.
                bool isFirstKind = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (isFirstKind)
                {
                    // This is the same list as the first case of sub_003204C8 (length at 4880808,
                    // entries from 4880728). Here each entry goes to sub_0040DD78, with register 6
                    // set to 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31144u));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 4849664);
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + 31064);
                        ctx->SetS32(19, 5767168);
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(4, ctx->GetS32(19) + 21856);
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 3278772UL);
                            // The counter is bumped before the call, so the unsigned compare after
                            // it already sees the updated count. For a length of 2 the loop makes
                            // exactly 2 calls.
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            sub_0040DD78(ctx, ram);
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetU64(31, 3278800UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003489B8(ctx, ram);
                    // Again the result is captured before register 2 becomes the table base.
                    bool isSecondKind = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (isSecondKind)
                    {
                        // The second list has its length at 4880880 and entries from 4880832.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31216u));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 4849664);
                            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(2) + 31168);
                            ctx->SetS32(19, 5767168);
                            do
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(4, ctx->GetS32(19) + 21856);
                                ctx->SetS32(6, 1);
                                ctx->SetU64(31, 3278860UL);
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                sub_0040DD78(ctx, ram);
                                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL);
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // This is the fallback list when both tests return zero: length at
                        // 4880288, entries from 4880152. Unlike in sub_003204C8, sub_00348950 is
                        // not consulted here.
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30624u));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 4849664);
                            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(2) + 30488);
                            ctx->SetS32(19, 5767168);
                            do
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(4, ctx->GetS32(19) + 21856);
                                ctx->SetS32(6, 1);
                                ctx->SetU64(31, 3278932UL);
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                sub_0040DD78(ctx, ram);
                                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL);
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                    }
                }
            }
            // These closing steps are shared by all paths, including the one after the indirect
            // call. They restore registers 16 to 19 and the return address, then release the 80
            // bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
