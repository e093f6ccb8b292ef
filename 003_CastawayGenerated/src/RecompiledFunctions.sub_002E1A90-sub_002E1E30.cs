/*
 * Seven routines work on a CPU register file (CpuContext) and a flat ram buffer through Ps2Memory.
 * Arguments arrive in registers 4 to 7 and results leave in register 2; register 29 is the stack
 * pointer and register 31 the return address. Each routine begins with
 * RuntimeDispatcher.CheckEntry, returning at once when it reports true, and ends with
 * RuntimeDispatcher.OnReturn on the restored register 31. A direct call sets register 31 and
 * invokes the callee in place, so registers 16 and 17 (saved as 128-bit vectors) and register 31
 * are spilled to the stack frame first and reloaded before return. Two routines follow the pointer
 * at +0xc8 of their argument and then +0x90 of that, testing or setting word flags; the others
 * narrow arguments to signed 16-bit values before forwarding them, or turn a small descriptor into
 * a call target and adjusted pointer for an indirect call.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Auto-generated recompiled function 'sub_2e1a90' at 0x002e1a90
        public static void sub_002E1A90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address, the body is skipped entirely
            // and no register or memory is touched here.
            if (RuntimeDispatcher.CheckEntry(0x002e1a90u, ctx, ram)) return;
            // A 48-byte frame is reserved: vector 16 goes to +32, vector 17 to +16 and register 31
            // to +0, and all three come back on every exit before 48 is added back.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
            // Register 16 keeps the argument pointer for the later reads of its +0xb8, +0xac and
            // +0xc0 words, since register 4 is reused below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Pointer chain: the word at +0xc8 of the argument is followed, then the word at +0x90
            // of that; the record in register 5 is the one whose +0x160 word is tested further
            // down.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)0xc8u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x90u));
            // The zero test is taken before register 6 is cleared, so register 6, the eventual
            // result, is 0 on both paths; a zero record skips every check and the routine returns
            // 0.
            bool b71_2e1ac0 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b71_2e1ac0)
            {
                // The +0xb8 word plus one is a signed index into a table of 32-bit words. Only an
                // index below 8 reads the table; otherwise register 4 stays 0 and the bit test
                // below passes.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)0xb8u));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                ctx->SetU64(2, ctx->GetS64(3) < 8L ? 1UL : 0UL);
                bool b72_2e1acc = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b72_2e1acc)
                {
                    // Table address traced: 77<<16 is 0x4D0000, minus 248 gives 0x4CFF08, plus
                    // index times 4. Example: a +0xb8 word of 2 gives index 3, offset 12, and a
                    // read at 0x4CFF14.
                    ctx->SetS32(2, (int)(77<<16));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) <<2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -(int)((248u))));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (ulong)0x0u));
                }
                // When the table word has the bit with value 2 set, vector 16 is restored here and
                // control jumps past the common restore, so the routine returns register 6, still
                // 0.
                ctx->SetU64(2, ctx->GetU64(4) & (ulong)0x2u);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    goto l_2e1b68;
                }
                // XOR with 1 yields zero only when the record's +0x160 word equals 1; in that case
                // the whole nested block is skipped and the result stays 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (ulong)0x160u));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                bool b73_2e1ae4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(81<<16));
                if (!b73_2e1ae4)
                {
                    // A word at a fixed offset from 81<<16 must be nonzero; when it is zero,
                    // control falls to the line that sets the result to 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0xffffa680u));
                    bool b74_2e1af8 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(81<<16));
                    if (!b74_2e1af8)
                    {
                        // Base 0x510000 plus 19376 is 0x514BB0; its +0x80 word must be nonzero
                        // (zero returns 0 at once) and its +0x7c word must be nonzero to reach the
                        // further checks.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19376));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x80u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            goto l_2e1b60;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x7cu));
                        bool b75_2e1b24 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(81<<16));
                        if (!b75_2e1b24)
                        {
                            // Register 17 keeps 0x510000 so that the base 0x514D30 (0x510000 plus
                            // 19760) can be rebuilt into register 3 after the call to sub_00346670
                            // below.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
                            // The pointer at 0x514D30 + 0x1d0 selects an object; when it is zero,
                            // the object checks and the call are skipped and only the
                            // +0x484/+0x480 words and the argument's fields decide.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x1d0u));
                            bool b76_2e1b48 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(ctx->GetS32(17) + 19760));
                            if (!b76_2e1b48)
                            {
                                // Register 3 ends as 1 only when the object's +0x2b0 word is
                                // neither 0 nor 8: XOR with 8 turns 8 into 0, and the unsigned
                                // compare with 0 tests for nonzero. Example: 5 becomes 13, giving
                                // 1; 8 becomes 0, giving 0; 0 skips the XOR and leaves 0.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x2b0u));
                                bool b77_2e1b5c = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!b77_2e1b5c)
                                {
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 8UL);
                                    ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                                }
                                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    // With register 3 set, a nonzero +0x2cc word ends the routine
                                    // with result 0; otherwise, and whenever register 3 is 0,
                                    // sub_00346670 runs with the object pointer still in register
                                    // 4, and a nonzero answer from it also yields 0.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x2ccu));
                                    bool b78_2e1b74 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (b78_2e1b74)
                                    {
                                        goto l_2e1b60;
                                    }
                                }
                                ctx->SetU64(31, (ulong)(0x2e1b64));
                                sub_00346670(ctx, ram);
                                bool b79_2e1b84 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (b79_2e1b84)
                                {
                                    goto l_2e1b60;
                                }
                                ctx->SetS32(3, (int)(ctx->GetS32(17) + 19760));
                            }
                            // Final gates: the +0x484 and +0x480 words of the 0x514D30 block must
                            // both be zero, and the argument's +0xac and +0xc0 words must both be
                            // nonzero; only then does register 2 become 1 and reach register 6
                            // through the label.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (ulong)0x484u));
                            bool b80_2e1b98 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (b80_2e1b98)
                            {
                                goto l_2e1b60;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (ulong)0x480u));
                            bool b81_2e1bac = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (b81_2e1bac)
                            {
                                goto l_2e1b60;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)0xacu));
                            bool b82_2e1b9c = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (b82_2e1b9c)
                            {
                                goto l_2e1b60;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)0xc0u));
                            bool b83_2e1bb4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 1);
                            if (b83_2e1bb4)
                            {
                                goto l_2e1b60;
                            }
                        }
                    }
                    // Reached when the fixed-offset word or the +0x7c word is zero, giving result
                    // 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    l_2e1b60:
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            l_2e1b68:
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
            // OnReturn receives the low 32 bits of register 31 as reloaded from the frame.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1bc0' at 0x002e1bc0
        public static void sub_002E1BC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1bc0u, ctx, ram)) return;
            // A 32-byte frame holds vector 16 at +16 and register 31 at +0.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Same +0xc8 then +0x90 pointer chain as sub_002E1A90; a zero record skips every call
            // and goes straight to the common exit.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0xc8u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x90u));
            bool b84_2e1bd0 = ctx->GetU64(4) == ctx->GetU64(0);
            // Vector 16 is reloaded here and again before each later exit, because register 16 is
            // reused to hold the result of sub_00177FC8.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (!b84_2e1bd0)
            {
                // When +0x160 is nonzero the +0x164 word decides the next step; when +0x160 is
                // zero, the +0x16c word must be nonzero or the routine leaves at once, jumping
                // past the register 31 reload since that was already done, and then +0x164
                // decides.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x160u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x164u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x16cu));
                    bool b85_2e1bec = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                    if (b85_2e1bec)
                    {
                        goto l_2e1c54;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (ulong)0x164u));
                }
                // A nonzero selected word leads to sub_002C28A0 with the record in register 4; a
                // zero word instead stores 1 at the record's +0x168. Both paths then call
                // sub_00177FC8.
                bool b86_2e1c0c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!b86_2e1c0c)
                {
                    ctx->SetU64(31, (ulong)(0x2e1c08));
                    sub_002C28A0(ctx, ram);
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (ulong)0x168u, ctx->GetU32(2));
                }
                ctx->SetU64(31, (ulong)(0x2e1c1c));
                // The result of sub_00177FC8 is kept in register 16 and given to sub_00178030; a
                // zero answer ends the routine, a nonzero one leads to sub_00177F18 with the same
                // value and registers 5 and 6 cleared.
                sub_00177FC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(0x2e1c28));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00178030(ctx, ram);
                bool b87_2e1c2c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b87_2e1c2c)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(0x2e1c3c));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // Vector 16 is restored before the test so both exits see it; a zero result
                    // jumps to the common exit and a nonzero result becomes the argument of
                    // sub_00176698. The routine returns whatever register 2 holds from its last
                    // call.
                    sub_00177F18(ctx, ram);
                    bool b88_2e1c40 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    if (b88_2e1c40)
                    {
                        goto l_2e1c50;
                    }
                    ctx->SetU64(31, (ulong)(0x2e1c4c));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00176698(ctx, ram);
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            l_2e1c50:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            l_2e1c54:
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1c60' at 0x002e1c60
        public static void sub_002E1C60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1c60u, ctx, ram)) return;
            // An 80-byte frame holds register 31 at +32, vector 17 at +48 and vector 16 at +64;
            // the areas at +0 and +16 serve as the buffers handed to sub_003D6990 below.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low
            // halfword of registers 5, 6 and 7. Example: 0x00018000 becomes 0x80000000, then
            // 0xFFFF8000, which is -32768; 0x1234 stays 0x1234.
            ctx->SetS32(5, (int)(ctx->GetU32(5) <<16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
            ctx->SetS32(6, (int)(ctx->GetU32(6) <<16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
            ctx->SetS32(7, (int)(ctx->GetU32(7) <<16));
            ctx->SetS32(5, (int)(ctx->GetS32(5) >>16));
            ctx->SetS32(6, (int)(ctx->GetS32(6) >>16));
            // The halfwords at +0x90 and +0x92 are read zero-extended and compared with registers
            // 5 and 6; when both already match, the routine returns 1 without any write or call.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + (ulong)0x90u));
            bool b89_2e1c8c = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetS32(7, (int)(ctx->GetS32(7) >>16));
            if (!b89_2e1c8c)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + (ulong)0x92u));
                bool b90_2e1c94 = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetS32(2, 1);
                if (b90_2e1c94)
                {
                    goto l_2e1d2c;
                }
            }
            // The +0xc4 word receives the third value, but is forced to 0 when the first value is
            // 0.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (ulong)0xc4u, ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (ulong)0xc4u, ctx->GetU32(7));
            }
            // +0x92 receives the second value only when the low 16 bits of the first are nonzero,
            // so a zero first value clears all three fields. Example: (0, 7, 9) stores 0, 0, 0 and
            // (3, 7, 9) stores 3, 7, 9 into +0x90, +0x92 and +0xc4.
            ctx->SetU64(2, ctx->GetU64(5) & (ulong)0xffffu);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + (ulong)0x90u, (ushort)ctx->GetU32(5));
            bool b91_2e1ccc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b91_2e1ccc)
            {
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
            }
            // Register 16 becomes 0x4D0000 minus 1008, which is 0x4CFC10, the second argument to
            // both sub_003D6990 calls: the first gets the stack buffer at +0 and the +0xc4 word,
            // the second the buffer at +16 and the halfword re-read from +0x90.
            ctx->SetS32(16, (int)(77<<16));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (ulong)0xc4u));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -(int)((1008u))));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + (ulong)0x92u, (ushort)ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(0x2e1cdc));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + (ulong)0x90u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // After the +0x90 re-read the object pointer is no longer needed, so register 17 is
            // reused for the +16 buffer address, which later goes into register 10.
            ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, (ulong)(0x2e1cf0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            // sub_00306610 receives the word at 0x520000 + 0x570c (0x52570C) in register 4,
            // 0x4D0000 + 320 (0x4D0140) in register 5, zeros in 6 and 7, 2 in 8, and the two stack
            // buffers in 9 and 10; the routine then returns 1.
            ctx->SetS32(3, (int)(82<<16));
            ctx->SetS32(5, (int)(77<<16));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (ulong)0x570cu));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 320));
            ctx->SetU64(10, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, (ulong)(0x2e1d18));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
            ctx->SetS32(2, 1);
            l_2e1d2c:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1d30' at 0x002e1d30
        public static void sub_002E1D30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1d30u, ctx, ram)) return;
            // The low halfword of register 5, sign-extended, is stored at the address in register
            // 7 and also passed as the first argument to sub_0023D9C0, with registers 5 to 7
            // passed on unchanged; 1 is returned whatever the callee gives back.
            ctx->SetS32(4, (int)(ctx->GetU32(5) <<16));
            ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
            ctx->SetS32(4, (int)(ctx->GetS32(4) >>16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(0x2e1d48));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + (ulong)0x0u, (ushort)ctx->GetU32(4));
            sub_0023D9C0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(2, 1);
            ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1d58' at 0x002e1d58
        public static void sub_002E1D58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1d58u, ctx, ram)) return;
            // Like sub_002E1D30, but the sign-extended value comes from register 6 and nothing is
            // stored; sub_0023D9C0 gets it in register 4 and the routine returns 1.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
            ctx->SetS32(4, (int)(ctx->GetU32(6) <<16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(0x2e1d6c));
            ctx->SetS32(4, (int)(ctx->GetS32(4) >>16));
            sub_0023D9C0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(2, 1);
            ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1d88' at 0x002e1d88
        public static void sub_002E1D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1d88u, ctx, ram)) return;
            // No frame and no calls: 1 is written to the argument's +0xc0 word and to the word at
            // 0x490000 + 0x2908 (0x492908), and left in register 2. Applied to the pointer
            // sub_002E1A90 receives, this sets the +0xc0 word that routine requires to be nonzero.
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)(73<<16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (ulong)0xc0u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (ulong)0x2908u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1db8' at 0x002e1db8
        public static void sub_002E1DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1db8u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
            // Register 6 holds the descriptor from register 4: a signed halfword offset at +0, a
            // signed halfword selector at +2, the bytes at +4 used either as a target word or as a
            // halfword offset, and a base pointer word at +8.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (ulong)0x2u));
            // A negative selector takes the direct path: the target is the word at +4. Zero or
            // positive selects the table path below.
            bool b92_2e1dd0 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (ulong)0x8u));
            if (!b92_2e1dd0)
            {
                // Table path: base plus the halfword at +4 locates a word holding a table address,
                // and the selector times 8 added to it minus 8 picks an 8-byte entry. Example:
                // selector 3 and table T give T+24, so bytes T+16 to T+23 are read.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (ulong)0x4u));
                ctx->SetS32(3, (int)(ctx->GetU32(7) <<3));
                ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x0u));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                // The left/right pair loads that 8-byte entry even when unaligned and copies it to
                // stack +0 to +7, so its halfword at +0 and its target word at +4 can be read by
                // ordinary loads.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (ulong)0xffffffffu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (ulong)0xfffffff8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (ulong)0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (ulong)0x0u);
                // b93 is always 1, so the jump always skips the direct-path load of the target.
                int b93 = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (ulong)0x4u));
                if (b93 != 0) goto l_2e1e20;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (ulong)0x4u));
            l_2e1e20:
            bool b94_2e1e20 = ctx->GetS64(7) < 0L;
            // The added offset is the descriptor's halfword at +0, plus, on the table path, the
            // entry's halfword at stack +0.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (ulong)0x0u));
            if (!b94_2e1e20)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (ulong)0x0u));
                int b95 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                if (b95 != 0) goto l_2e1e30;
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            l_2e1e30:
            uint target96 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(0x2e1e20));
            // Register 4 becomes base plus that offset and is the target's first argument,
            // register 5 passes through from the caller, and CallIndirect runs the target;
            // register 31 is then reloaded from stack +16.
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(target96, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (ulong)0x10u));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        // Auto-generated recompiled function 'sub_2e1e30' at 0x002e1e30
        public static void sub_002E1E30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002e1e30u, ctx, ram)) return;
            // Same resolution as sub_002E1DB8, but the descriptor sits in register 7 with
            // temporaries in 8 and 9, so both registers 5 and 6 reach the target unchanged; the
            // result is whatever the target leaves in register 2.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (ulong)0x2u));
            bool b97_2e1e48 = ctx->GetS64(8) < 0L;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (ulong)0x8u));
            if (!b97_2e1e48)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (ulong)0x4u));
                ctx->SetS32(3, (int)(ctx->GetU32(8) <<3));
                ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (ulong)0x0u));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (ulong)0xffffffffu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (ulong)0xfffffff8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (ulong)0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (ulong)0x0u);
                int b98 = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (ulong)0x4u));
                if (b98 != 0) goto l_2e1e90;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (ulong)0x4u));
            l_2e1e90:
            bool b99_2e1e90 = ctx->GetS64(8) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (ulong)0x0u));
            if (!b99_2e1e90)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (ulong)0x0u));
                int b100 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                if (b100 != 0) goto l_2e1ea0;
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            l_2e1ea0:
            uint target101 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(0x2e1e98));
            ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(target101, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (ulong)0x10u));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }
    }
}
