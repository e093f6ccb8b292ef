/*
 * Three routines that work on an emulated register file (ctx, read and written by register number)
 * and a flat RAM block. They pass arguments in registers 4 to 8, get results back in register 2,
 * use register 29 as the stack pointer and register 31 as the return address. Each routine first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body. It then saves the registers it
 * reuses in a frame in RAM, and at the end restores them and hands register 31 to
 * RuntimeDispatcher.OnReturn. sub_002C6440 and sub_002C65E0 get a buffer from sub_00344028, choose
 * what to write into it from a chain of comparisons on their second argument, and return a buffer
 * address in register 2. sub_002C67D0 steps through five table words and calls sub_0027A1D0 for
 * each one while two fields of its argument stay nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a record address in register 4 (kept in 18) and a value in register 5 (kept in
        /// 16), and returns in register 2 the address from sub_00344028(32). Comparisons against
        /// addresses near 5046272 choose which of four sub_003D6990/sub_0047C954 writes, if any,
        /// fills that buffer. Every path ends with sub_0047CA6C on it.
        /// </summary>
        public static unsafe void sub_002C6440(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, so no register or stack
            // change below takes place.
            if (RuntimeDispatcher.CheckEntry(0x002C6440, ctx, ram)) return;
            // Reserves a 64-byte frame: the return address goes at offset 0 and the 128-bit
            // registers 18, 17 and 16 at offsets 16, 32 and 48. The epilogue reloads the same
            // slots, so these offsets must stay in step.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u, ctx->GetVec(16));
            // Adding register 0 is a register copy. The first argument moves into register 18 so
            // that it survives the calls below, which may overwrite the argument registers.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 32);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            // Before each call, register 31 is set to the address just past that call. Callees
            // return through it via OnReturn, which is why the caller's value was saved to the
            // stack first.
            ctx->SetU64(31, 0x002C6464);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);
            // The address from sub_00344028 comes back in register 2 and is kept in register 17 as
            // the buffer; its first byte is then cleared.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17), (byte)ctx->GetU32(0));
            // The first compared address is 5046272 - 16 = 5046256, and 12 in register 6 is the
            // third argument to sub_0047CBB0.
            ctx->SetS32(4, ctx->GetS32(4) + -16);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C6480);
            ctx->SetS32(6, 12);
            sub_0047CBB0(ctx, ram);
            // A zero result from sub_0047CBB0 selects the first branch; any nonzero result moves
            // on to the next comparison.
            bool cond_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!cond_0)
            {
                ctx->SetS32(5, 5046272);
                // The third argument is the word at offset 0xB8 of the record, the second is
                // 5046272 - 1008 = 5045264, and the first is the buffer.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x000000B8u));
                ctx->SetS32(5, ctx->GetS32(5) + -1008);
                ctx->SetU64(31, 0x002C649C);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // This assignment leaves register 4 unchanged: it still holds 5046272 from the
                // reload above, so this comparison uses the bare base with 25.
                ctx->SetS32(4, ctx->GetS32(4));
                ctx->SetU64(31, 0x002C64B4);
                ctx->SetS32(6, 25);
                sub_0047CBB0(ctx, ram);
                bool cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!cond_1)
                {
                    // On a zero result the record's word at 0x98 is tested. Zero leads to the -984
                    // write. Otherwise the word it points to decides: nonzero leads to the -968
                    // write and zero to the -984 write.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x00000098u));
                    bool cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5046272);
                    if (cond_2)
                        goto L_002C64C4;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, 5046272);
                        goto L_002C65AC;
                    }
                    // cond_3 is a constant, so this goto always runs; the code after this block
                    // runs only when the comparison was nonzero.
                    const int cond_3 = 1;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (cond_3 != 0)
                        goto L_002C64C8;
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The third comparison is at 5046272 + 32 = 5046304 with 18.
                ctx->SetS32(4, ctx->GetS32(4) + 32);
                ctx->SetU64(31, 0x002C64EC);
                ctx->SetS32(6, 18);
                sub_0047CBB0(ctx, ram);
                bool cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!cond_4)
                {
                    // On a zero result the record's word at 0xC0 decides: exactly 1 leads to the
                    // -968 write, and any other value to the -984 write.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x000000C0u));
                    ctx->SetS32(2, 1);
                    bool cond_5 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, 5046272);
                    if (cond_5)
                        goto L_002C65A4;
                    const int cond_6 = 1;
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (cond_6 != 0)
                        goto L_002C64C8;
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002C6518);
                ctx->SetS32(4, ctx->GetS32(4) + 56);
                // This check at 5046272 + 56 = 5046328 uses sub_0047C808 with two arguments; a
                // nonzero result jumps to the last comparison at L_002C64EC.
                sub_0047C808(ctx, ram);
                bool cond_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (cond_7)
                    goto L_002C64EC;
                ctx->SetU64(31, 0x002C6528);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_002E1508 runs on the record. A zero result leads to the -968 write, and a
                // nonzero one falls into L_002C64C4 and the -984 write.
                sub_002E1508(ctx, ram);
                bool cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (cond_8)
                    goto L_002C65A4;
            // Shared tails: each loads the buffer into register 4 and adds an offset to register
            // 5, which every path here has set to 5046272. So L_002C64C8 passes 5045288 and
            // L_002C65AC passes 5045304 to sub_0047C954.
            L_002C64C4:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            L_002C64C8:
                ctx->SetU64(31, 0x002C653C);
                ctx->SetS32(5, ctx->GetS32(5) + -984);
                sub_0047C954(ctx, ram);
                goto L_002C65E4;
            L_002C65A4:
                ctx->SetS32(5, 5046272);
            L_002C65AC:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002C6554);
                ctx->SetS32(5, ctx->GetS32(5) + -968);
                sub_0047C954(ctx, ram);
                goto L_002C65E4;
            // Reached only when the 5046328 check was nonzero; it compares at 5046272 + 72 =
            // 5046344 with 10.
            L_002C64EC:
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 72);
                ctx->SetU64(31, 0x002C656C);
                ctx->SetS32(6, 10);
                sub_0047CBB0(ctx, ram);
                bool cond_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!cond_9)
                {
                    // 5308416 + 19760 = 5328176 is the base of a structure. The -840 write (second
                    // argument 5045432) runs only if its words at 0x484, 0x47C and 0x480 are all
                    // zero and the record's word at 0xC0 passes the test below.
                    ctx->SetS32(4, ctx->GetS32(2) + 19760);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x00000484u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x0000047Cu));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x00000480u));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0x000000C0u));
                                // This is an unsigned compare, so only 0 and 1 pass; a stored -1
                                // reads as a huge value and fails.
                                ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0);
                                bool cond_10 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, 5046272);
                                if (!cond_10)
                                {
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002C65B8);
                                    ctx->SetS32(5, ctx->GetS32(5) + -840);
                                    sub_0047C954(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        // All paths join here. sub_0047CA6C is called on the buffer, and the buffer address
        // becomes the return value in register 2 before the saved registers are reloaded.
        L_002C65E4:
            ctx->SetU64(31, 0x002C65C0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            // Releasing the frame must match the -64 in the prologue, or the caller's stack
            // pointer would be off.
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a record in register 4 (kept in 17) and a value in register 5 (kept in 18's
        /// partner, register 16). It fills a buffer from sub_00344028(8192), whose first 16 bits
        /// are cleared, and returns the address from a second sub_00344028 call.
        /// </summary>
        public static unsafe void sub_002C65E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002C65E0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 8192);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002C6604);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);
            // Register 18 holds the 8192 buffer for the rest of the routine; every later write
            // call receives it as the first argument.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(18), (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 88);
            ctx->SetU64(31, 0x002C661C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // Comparisons at 5046272 + 88, +120 and +152 select offset 8, 4 or 12 inside the
            // object whose address is the record's word at 0x98. A zero word or a zero
            // sub_00261F98 result jumps straight to L_002C6814.
            bool cond_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!cond_0)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                    goto L_002C6814;
                ctx->SetU64(31, 0x002C6638);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_00261F98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    goto L_002C6814;
                // The word is reloaded and the offset re-added because the sub_00261F98 call may
                // have overwritten register 4, and L_002C6718 expects that same address in
                // register 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
                const int cond_1 = 1;
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                // A constant condition, so this always jumps to the shared sub_00261C50 step.
                if (cond_1 != 0)
                    goto L_002C6718;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C6658);
            ctx->SetS32(4, ctx->GetS32(4) + 120);
            sub_0047C808(ctx, ram);
            bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!cond_2)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                    goto L_002C6814;
                ctx->SetU64(31, 0x002C6674);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                sub_00261F98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    goto L_002C6814;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
                const int cond_3 = 1;
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                if (cond_3 != 0)
                    goto L_002C6718;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C6694);
            ctx->SetS32(4, ctx->GetS32(4) + 152);
            sub_0047C808(ctx, ram);
            bool cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (cond_4)
                goto L_002C69AC;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
                goto L_002C6814;
            ctx->SetU64(31, 0x002C66B0);
            ctx->SetS32(4, ctx->GetS32(4) + 12);
            sub_00261F98(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
                goto L_002C6814;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000098u));
            ctx->SetS32(4, ctx->GetS32(4) + 12);
        // The result of sub_00261C50 becomes the second argument to sub_003DFCA0, with the 8192
        // buffer as the first.
        L_002C6718:
            ctx->SetU64(31, 0x002C66C8);
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C66D4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            goto L_002C6814;
        // Reached only when none of the three earlier comparisons gave zero; this one compares at
        // 5046272 + 184 = 5046456.
        L_002C69AC:
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C66E8);
            ctx->SetS32(4, ctx->GetS32(4) + 184);
            sub_0047C808(ctx, ram);
            bool cond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!cond_5)
            {
                // Register 5 starts at 0, so when the word at 0x178 is zero no lookup runs below.
                // Register 16 now holds 5308416, because the second argument is no longer needed,
                // and is used to rebuild 5328176 after calls.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(2) + 19760);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x00000200u));
                // Signed tests on the word at 0x200 of 5328176 set register 3 to 1 only for 3 and
                // 4. For example, 4 passes < 5 but fails < 3 and gives 1, while 2 gives 0 and 7
                // gives 0.
                ctx->SetU64(2, ctx->GetS64(6) < 5 ? 1UL : 0);
                bool cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_6)
                {
                    ctx->SetU64(2, ctx->GetS64(6) < 3 ? 1UL : 0);
                    ctx->SetS32(3, 1);
                    if (ctx->GetU64(2) != 0UL)
                    {
                        ctx->SetU64(3, ctx->GetU64(0));
                    }
                }
                // When register 3 is zero, the word at 0x178 goes to sub_00347680 only if it is
                // nonzero. Otherwise the word at 0x490 goes to sub_00347640. Either result lands
                // in register 5.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x00000178u));
                }
                else
                {
                    ctx->SetU64(31, 0x002C6728);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0x00000490u));
                    sub_00347640(ctx, ram);
                    const int cond_7 = 1;
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (cond_7 != 0)
                        goto L_002C68F4;
                }
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x002C6740);
                    sub_00347680(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
            L_002C68F4:
                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x002C6754);
                    ctx->SetS32(4, ctx->GetS32(16) + 19760);
                    sub_0034A4B8(ctx, ram);
                    bool cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond_8)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x002C6770);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                }
            }
        // Every path ends here. sub_003DFC40, sub_002753B8 and two more sub_003DFC40 calls each
        // receive the 8192 buffer, in this order.
        L_002C6814:
            ctx->SetU64(31, 0x002C6778);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002C6780);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002C6788);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002C6790);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // The last sub_003DFC40 result plus one, doubled, is the argument to the second
            // sub_00344028 call; a result of 10 gives 22.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002C679C);
            ctx->SetS32(4, (int)(uint)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C67AC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The new address is the first argument and the 8192 buffer the second. The buffer
            // then goes to sub_00344060, and the new address, held in register 16 across that
            // call, is returned in register 2.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002C67B4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00344060(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a record address in register 4 (kept in 16). For the word at 4849664 - 26240 =
        /// 4823424 and each of the four words after it, it calls sub_0027A1D0 if the record's first
        /// word and its word at 0x1C are both nonzero.
        /// </summary>
        public static unsafe void sub_002C67D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002C67D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(3, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            bool cond_0 = ctx->GetU64(2) == ctx->GetU64(0);
            // The subtraction is unsigned, giving 4823424. Register 17 keeps 4849664 so this
            // address can be rebuilt after calls.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) - 26240u));
            if (!cond_0)
            {
                // The arguments to sub_0027A1D0 are: register 4 the word at 0x1C, register 5 the
                // table word, register 6 a constant, register 7 the word at 0x7C, and register 8
                // zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000001Cu));
                bool cond_1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 463273984);
                if (!cond_1)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000007Cu));
                    // Each constant is a value with its low 16 bits zero, ORed with a 16-bit
                    // value; here 463273984 | 9788 = 463283772, and every entry uses its own pair.
                    ctx->SetU64(6, ctx->GetU64(6) | 9788UL);
                    ctx->SetU64(31, 0x002C6814);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Both conditions are read from memory again before each entry, so a call that clears
            // the first word or the word at 0x1C stops the later calls.
            ctx->SetS32(2, ctx->GetS32(17) + -26240);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            bool cond_2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4u));
            if (!cond_2)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000001Cu));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, -255459328);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000007Cu));
                    ctx->SetU64(6, ctx->GetU64(6) | 13809UL);
                    ctx->SetU64(31, 0x002C6844);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                    // Registers 2 and 3 are recomputed after the call because sub_0027A1D0 may
                    // overwrite them, and the next entry's check and table read depend on them.
                    ctx->SetS32(2, ctx->GetS32(17) + -26240);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                }
            }
            // Only the table read advances, to offset 8; registers 2 and 3 carry over from just
            // above.
            bool cond_3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 8u));
            if (!cond_3)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000001Cu));
                bool cond_4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 413663232);
                if (!cond_4)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000007Cu));
                    ctx->SetU64(6, ctx->GetU64(6) | 640UL);
                    ctx->SetU64(31, 0x002C6870);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetS32(2, ctx->GetS32(17) + -26240);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            bool cond_5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12u));
            if (!cond_5)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000001Cu));
                bool cond_6 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 1363935232);
                if (!cond_6)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000007Cu));
                    ctx->SetU64(6, ctx->GetU64(6) | 57095UL);
                    ctx->SetU64(31, 0x002C689C);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(17) + -26240);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                }
            }
            bool cond_7 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 16u));
            if (!cond_7)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000001Cu));
                bool cond_8 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 1193541632);
                if (!cond_8)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x0000007Cu));
                    ctx->SetU64(6, ctx->GetU64(6) | 30176UL);
                    ctx->SetU64(31, 0x002C68C8);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Reloads registers 16 and 17 and the return address from the 48-byte frame and
            // releases it; nothing is placed in register 2 as a result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
