/*
 * Six routines that work on guest machine state, each taking the register file and a guest RAM
 * pointer. Each reads its arguments from registers 4 to 7, builds a stack frame through register
 * 29, and returns through RuntimeDispatcher.OnReturn using the address in register 31. The first
 * routine takes an object pointer and three values. It works on the object's address plus 136,
 * turning two selectors into calls of sub_0027E5C8 between calls of sub_0027DA00. The other five
 * share one indirect-call sequence: read a descriptor, pick a direct target or an 8-byte table
 * record, adjust a base pointer and jump through RuntimeDispatcher.CallIndirect. Every routine
 * first asks RuntimeDispatcher.CheckEntry and returns at once when it reports true.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4 and values in registers 5, 6 and 7. It calls
        /// sub_0027DA00 on the object's offset-136 address, maps register 5's value onto a
        /// sub_0027E5C8 call, then calls sub_0027DA00 again and does the same with register 6's
        /// value. A nonzero register 7 places sub_0027D850 before this sequence and sub_0027D910
        /// after it.
        /// </summary>
        public static unsafe void sub_002E5FD0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the body is skipped entirely, so no frame is pushed and
            // nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(3039184u, ctx, ram)) return;
            // Reserves an 80-byte frame: register 31 at offset 0 and the 128-bit registers 16 to
            // 19 at offsets 64, 48, 32 and 16, which the epilogue reads back at the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Adding register 0, which always reads zero, is a plain copy; register 16 keeps the
            // first selector (argument register 5) for use after the calls below.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // Register 17 takes the object pointer, register 18 the second selector and register
            // 19 the flag; later code reads them after calls without reloading, so it relies on
            // them keeping their values.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            bool branch_3039188 = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Only a nonzero register 7 runs sub_0027D850 on the offset-136 address; the closing
            // sub_0027D910 call tests the same register 19.
            if (!branch_3039188)
            {
                // Register 31 gets the address the call resumes at, the value a jal would leave,
                // before each direct call.
                ctx->SetU64(31, 3039236UL);
                ctx->SetS32(4, ctx->GetS32(17) + 136);
                sub_0027D850(ctx, ram);
            }
            // The offset-136 address is recomputed whether or not the call above ran, then kept in
            // register 17, so every later call receives this address instead of the object
            // address.
            ctx->SetS32(4, ctx->GetS32(17) + 136);
            // The second argument is 5046272 plus 6088; every later second argument is built the
            // same way from 5046272 plus a small offset.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 3039256UL);
            ctx->SetS32(5, ctx->GetS32(5) + 6088);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2, 1);
            // Selection on the first selector: 1 gives offset -936, 0 gives 6104, 2 gives -928,
            // and any other value, negatives included, skips sub_0027E5C8 and goes to
            // label_002e60bc. The less-than-2 result is computed before the branch so the non-1
            // path can split on it.
            bool cond_3039260 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
            if (!cond_3039260)
            {
                bool branch_3039264 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!branch_3039264)
                {
                    // Below 2 and not 1: zero takes the 6104 call, a negative value takes no call.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, 5046272);
                        goto label_002e6060;
                    }
                    // The flag is always true, so the goto is unconditional; register 5 is still
                    // set to the base because label_002e60bc adds its offset to it.
                    bool branch_3039284 = true;
                    ctx->SetS32(5, 5046272);
                    if (branch_3039284)
                    {
                        goto label_002e60bc;
                    }
                }
                // Two or more: exactly 2 takes the -928 call, anything larger takes none.
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, 5046272);
                    goto label_002e6038;
                }
                bool branch_3039292 = true;
                ctx->SetS32(5, 5046272);
                if (branch_3039292)
                {
                    goto label_002e60bc;
                }
            // Reached only when the first selector is 0.
            label_002e6060:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3039320UL);
                ctx->SetS32(5, ctx->GetS32(5) + 6104);
                sub_0027E5C8(ctx, ram);
                bool branch_3039300 = true;
                ctx->SetS32(5, 5046272);
                if (branch_3039300)
                {
                    goto label_002e60bc;
                }
            }
            // Reached only when the first selector equals 1.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3039344UL);
            ctx->SetS32(5, ctx->GetS32(5) + -936);
            sub_0027E5C8(ctx, ram);
            bool branch_3039312 = true;
            ctx->SetS32(5, 5046272);
            if (branch_3039312)
            {
                goto label_002e60bc;
            }
        // Reached only when the first selector equals 2; it falls through to the common
        // continuation.
        label_002e6038:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3039364UL);
            ctx->SetS32(5, ctx->GetS32(5) + -928);
            sub_0027E5C8(ctx, ram);
            ctx->SetS32(5, 5046272);
        // Common continuation for every first-selector value; each path into it leaves register 5
        // at 5046272, which the offset 6112 is added to.
        label_002e60bc:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3039380UL);
            ctx->SetS32(5, ctx->GetS32(5) + 6112);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2, 1);
            // Same mapping for the second selector in register 18: 0 uses 6104, 1 uses -936, 2
            // uses -928, other values make no call. For example, 2 fails the equals-1 test, fails
            // less-than-2, matches equals-2 and reaches label_002e6144.
            bool cond_3039384 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
            if (!cond_3039384)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                }
                else
                {
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, 5046272);
                        goto label_002e6120;
                    }
                    // Negative second selector: no call.
                    goto label_002e6178;
                }
                bool branch_3039404 = ctx->GetU64(18) == ctx->GetU64(2);
                ctx->SetS32(5, 5046272);
                if (branch_3039404)
                {
                    goto label_002e6144;
                }
                // Second selector above 2: no call.
                goto label_002e6178;
            label_002e6120:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3039444UL);
                ctx->SetS32(5, ctx->GetS32(5) + 6104);
                sub_0027E5C8(ctx, ram);
                goto label_002e6178;
            }
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3039468UL);
            ctx->SetS32(5, ctx->GetS32(5) + -936);
            sub_0027E5C8(ctx, ram);
            goto label_002e6178;
        label_002e6144:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3039488UL);
            ctx->SetS32(5, ctx->GetS32(5) + -928);
            sub_0027E5C8(ctx, ram);
        // Every path joins here before the optional closing call and the reload of registers 16 to
        // 19 from the frame.
        label_002e6178:
            bool branch_3039496 = ctx->GetU64(19) == ctx->GetU64(0);
            // Register 16 is read back before the conditional call and again after it, so it holds
            // the saved value on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (!branch_3039496)
            {
                ctx->SetU64(31, 3039504UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027D910(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // Releasing the 80 bytes returns register 29 to its value on entry before control goes
            // back through OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }

        /// <summary>
        /// Calls a target chosen by a descriptor whose address arrives in register 4. The
        /// descriptor has a signed halfword adjustment at offset 0 and a signed halfword index at
        /// offset 2. At offset 4 it holds a signed halfword offset when the index is not negative,
        /// or a word target address when it is. The word at offset 8 is a base pointer. Register 5
        /// reaches the target unchanged.
        /// </summary>
        public static unsafe void sub_002E6130(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3039536u, ctx, ram)) return;
            // A 32-byte frame holds register 31 at offset 16; offsets 0 to 7 hold a copied 8-byte
            // table record.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
            // A negative index selects the direct form: the target comes from the word at
            // descriptor+4 and the adjustment from descriptor+0 alone.
            bool branch_3039544 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            if (!branch_3039544)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
                // Table form: the table address is the word at base plus the halfword at
                // descriptor+4, and the record is the 8 bytes ending at table + index*8. For
                // example, base 0x100000, halfword 0x10 and index 3 read table pointer T from
                // 0x100010 and the record at T+16 to T+23.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right load pair reads the 8 bytes from register 3 minus 8 to register 3
                // minus 1 with no alignment requirement, and the matching stores copy them to
                // frame offsets 0 to 7.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                bool branch_3039572 = true;
                // Bytes 4 to 7 of the copied record become the call target; the always-true flag
                // skips the direct-form load below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (branch_3039572)
                {
                    goto label_002e6290;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        label_002e6290:
            bool branch_3039576 = ctx->GetS64(7) < 0L;
            // The adjustment is the descriptor's halfword at offset 0, plus the record's halfword
            // at offset 0 in table form; for example, 8 and -4 give 4.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            if (!branch_3039576)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                bool branch_3039616 = true;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (branch_3039616)
                {
                    goto label_002e62c0;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label_002e62c0:
            uint addr_3039640 = ctx->GetU32(3);
            ctx->SetU64(31, 3039640UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            // Nothing after the call writes registers 2 or 3, so whatever the target leaves there
            // reaches this routine's caller.
            RuntimeDispatcher.CallIndirect(addr_3039640, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }

        /// <summary>
        /// Same descriptor walk and indirect call as sub_002E6130, but the descriptor pointer is in
        /// register 7, the index in 8 and the base in 9. Registers 5 and 6 are therefore untouched
        /// and both reach the target unchanged.
        /// </summary>
        public static unsafe void sub_002E61A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3039656u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
            bool branch_3039664 = ctx->GetS64(8) < 0L;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
            if (!branch_3039664)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // The always-true flag makes the direct-form load at descriptor+4 run only for a
                // negative index.
                bool branch_3039692 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (branch_3039692)
                {
                    goto label_002e641c;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        label_002e641c:
            bool branch_3039696 = ctx->GetS64(8) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
            if (!branch_3039696)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                bool branch_3039736 = true;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (branch_3039736)
                {
                    goto label_002e644c;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label_002e644c:
            uint addr_3039760 = ctx->GetU32(3);
            ctx->SetU64(31, 3039760UL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            // Registers 2 and 3 are left as the target set them when this routine returns.
            RuntimeDispatcher.CallIndirect(addr_3039760, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }

        /// <summary>
        /// Same steps and register use as sub_002E6130 (descriptor in 6, index in 7, base in 8), so
        /// register 5 passes to the target unchanged; only the entry and resume addresses differ.
        /// </summary>
        public static unsafe void sub_002E6220(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3039776u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
            bool branch_3039784 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            if (!branch_3039784)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // Reads the 8-byte record ending at table + index*8; an index of 0 reads the 8
                // bytes just before the table address.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                bool branch_3039812 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (branch_3039812)
                {
                    goto label_002e6588;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        label_002e6588:
            bool branch_3039816 = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            if (!branch_3039816)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                bool branch_3039856 = true;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (branch_3039856)
                {
                    goto label_002e65b8;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label_002e65b8:
            uint addr_3039880 = ctx->GetU32(3);
            ctx->SetU64(31, 3039880UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(addr_3039880, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }

        /// <summary>
        /// Same descriptor walk as sub_002E6130, but the descriptor pointer is held in register 5,
        /// the index in 6 and the base in 7. None of argument registers 5 to 7 keep their incoming
        /// values when the target runs.
        /// </summary>
        public static unsafe void sub_002E6298(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3039896u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
            bool branch_3039904 = ctx->GetS64(6) < 0L;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            if (!branch_3039904)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                bool branch_3039932 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (branch_3039932)
                {
                    goto label_002e66b4;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        label_002e66b4:
            bool branch_3039936 = ctx->GetS64(6) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            if (!branch_3039936)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                bool branch_3039976 = true;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (branch_3039976)
                {
                    goto label_002e66e4;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label_002e66e4:
            uint addr_3040000 = ctx->GetU32(3);
            ctx->SetU64(31, 3040000UL);
            // Register 4 becomes the base from register 7 plus the adjustment; for a negative
            // index that is the base plus the descriptor's halfword at offset 0.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(addr_3040000, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }

        /// <summary>
        /// Same code path and register use as sub_002E6130 and sub_002E6220 (descriptor in 6, index
        /// in 7, base in 8), so register 5 reaches the target unchanged.
        /// </summary>
        public static unsafe void sub_002E6310(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3040016u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
            bool branch_3040024 = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            if (!branch_3040024)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                bool branch_3040052 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (branch_3040052)
                {
                    goto label_002e67bc;
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        label_002e67bc:
            bool branch_3040056 = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            if (!branch_3040056)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                bool branch_3040096 = true;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                if (branch_3040096)
                {
                    goto label_002e67ec;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label_002e67ec:
            uint addr_3040120 = ctx->GetU32(3);
            ctx->SetU64(31, 3040120UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(addr_3040120, ctx, ram);
            // Register 31 is reloaded from offset 16 because the call overwrote it with the resume
            // address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
            return;
        }
    }
}
