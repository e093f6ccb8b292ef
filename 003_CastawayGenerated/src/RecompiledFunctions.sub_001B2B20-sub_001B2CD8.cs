/*
 * Three routines classify a guest record whose address arrives in register 4. They read guest
 * memory through Ps2Memory and return their result in register 2 through
 * RuntimeDispatcher.OnReturn, using the return address in register 31. sub_001B2B20 returns a 0/1
 * flag based on the signed halfword kind at offset 2. sub_001B2BA8 maps the record to a code from
 * 0 to 6: it screens the kind and the subtype at offset 8, calls sub_001B2CD8, then ranks entries
 * of the byte array at offset 44 through a jump table. Register 0 is read as zero throughout, so
 * adding it copies or clears a register.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        ///   Function: sub_001B2B20
        ///   Entry: 001b2b20
        /// </summary>
        public static unsafe void sub_001B2B20(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the routine before any of its own work.
            if (RuntimeDispatcher.CheckEntry(0x001B2B20u, ctx, ram)) return;
            // The kind code, the signed halfword at offset 2 of the record, selects which test
            // runs below.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
            ctx->SetS32(2, 2);
            // Kinds 2 and 6 both take the subtype test. Kind 3 and every other kind go to the
            // labelled block instead.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u));
            }
            else
            {
                ctx->SetS32(2, 6);
                if (!((ctx->GetU64(3) == ctx->GetU64(2))))
                {
                    ctx->SetS32(2, 3);
                    goto L_001b2b40;
                }
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u));
            }
            // XOR with 0x13 is zero only when the subtype equals 19, and the unsigned 0 < r2 turns
            // that into the flag. Subtype 19 returns 0, while subtype 5 gives 5^19=22 and returns
            // 1.
            ctx->SetU64(2, ctx->GetU64(2) ^ 0x13ul);
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        L_001b2b40: {
                // This is reached only from the kind-6 miss, with register 2 holding 3, so it
                // tests for kind 3, which returns 1 at once. Register 6 is cleared before the
                // branch and serves as the scan index for any other kind.
                bool b = !((ctx->GetU64(3) == ctx->GetU64(2)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (b) goto L_001b2b58;
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        L_001b2b50:
            int c = 1;
            // This is the match exit of the scan: register 2 becomes 1, and the shared XOR at the
            // end flips it to 0, so a found byte returns 0.
            ctx->SetS32(2, 1);
            if (c != 0) goto L_001b2b8c;
        L_001b2b58:
            int d = 1;
            // Register 5 takes the array pointer at offset 44. The always-taken jump enters the
            // loop at its bound check, so an empty or null array is tested before any byte is
            // read.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
            if (d != 0) goto L_001b2b84;
        L_001b2b60:
            ctx->SetS32(4, 3);
            // Register 2 holds array plus index here. The index is bumped before the match test,
            // so it advances on both outcomes.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            bool e = ((ctx->GetU64(3) == ctx->GetU64(4)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
            if (e) goto L_001b2b50;
        L_001b2b84:
            bool f = ((ctx->GetU64(5) == ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!f) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFFCu));
            }
            // This is a signed compare of index with count; for example, a count of 3 visits
            // indices 0, 1 and 2.
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
            if (!((ctx->GetU64(2) == ctx->GetU64(0)))) {
                ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(6)));
                goto L_001b2b60;
            }
            // No byte equal to 3 was found, so this 0 becomes 1 after the XOR.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_001b2b8c:
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        ///   Function: sub_001B2BA8
        ///   Entry: 001b2ba8
        /// </summary>
        public static unsafe void sub_001B2BA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B2BA8u, ctx, ram)) return;
            // Opens a 48-byte frame and saves registers 16 and 17 (128 bits each) plus the return
            // address. Registers 16 and 17 carry state across the call to sub_001B2CD8, and the
            // epilogue restores them from the same slots.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (-48)));
            ctx->SetS32(2, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 17 keeps the record pointer, and register 16 holds the best rank, starting
            // at 0.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
            // Kind 4 returns 6 immediately. Kind 2 checks the subtype, and any other kind goes
            // straight to the sub_001B2CD8 call; the 53 put in register 2 on that path is not read
            // there.
            bool c = ((ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c) {
                ctx->SetS32(2, 2);
                bool d = !((ctx->GetU64(3) == ctx->GetU64(2)));
                ctx->SetS32(2, 53);
                if (d) goto L_001b2be8;
                // The subtype at offset 8 is read twice: signed to compare with 53, and
                // zero-extended into register 4 for the range test.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8u));
                bool e = !((ctx->GetU64(3) == ctx->GetU64(2)));
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8u));
                if (e) goto L_001b2be0;
            }
            int f = 1;
            ctx->SetS32(2, 6);
            if (f != 0) goto L_001b2cc4;
        L_001b2be0:
            ctx->SetS32(2, ctx->GetS32(4) + (-113));
            ctx->SetU64(2, ctx->GetU64(2) < 7ul ? 1ul : 0ul);
            bool g = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 6);
            if (g) goto L_001b2cc4;
        L_001b2be8:
            ctx->SetU64(31, 1780740ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001B2CD8(ctx, ram);
            // A nonzero result from sub_001B2CD8 makes this routine return 5. Only a zero result
            // goes on to the ranking scan.
            bool h = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 5);
            if (!h) {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                int i = 1;
                // This is the same length-prefixed byte array at offset 44 as in sub_001B2B20,
                // scanned from index 0 after the bound check.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                if (i != 0) goto L_001b2c94;
            L_001b2c18:
                ctx->SetS32(4, 1);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                // Entries other than 1 are skipped. For an entry of 1, the byte at the same index
                // in the array at offset 48 selects the rank.
                if (!((ctx->GetU64(3) == ctx->GetU64(4)))) {
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    // Subtracting 1 and testing unsigned below 16 admits codes 1 to 16 only. A
                    // code of 0 wraps high and is skipped, like any code above 16.
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (-1)));
                    ctx->SetU64(2, ctx->GetU64(3) < 16ul ? 1ul : 0ul);
                    bool j = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 4915200);
                    if (!j) {
                        // Builds the address of a word table at 4915200 + 25056 with four bytes
                        // per code; for example, code 3 reads the entry at offset 8. The loaded
                        // word is a code address dispatched below.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 25056));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        var __sw_0 = ctx->GetU32(4);
                        // Addresses with a label here are handled inline. Any other value leaves
                        // through JumpIndirect, and this routine then returns without running its
                        // epilogue.
                        if (__sw_0 <= 1780840u) {
                            switch (__sw_0) {
                                case 1780828u:
                                    goto L_001b2c5c;
                                case 1780840u:
                                    goto L_001b2c68;
                            }
                        }
                        else {
                            switch (__sw_0) {
                                case 1780852u:
                                    goto L_001b2c74;
                                case 1780864u:
                                    goto L_001b2c80;
                                case 1780880u:
                                    goto L_001b2c90;
                            }
                        }
                        RuntimeDispatcher.JumpIndirect(__sw_0, ctx, ram);
                        return;
                    L_001b2c5c:
                        ctx->SetS32(3, 1);
                        int k = 1;
                        ctx->SetU64(2, ctx->GetS64(0) < ctx->GetS64(16) ? 1ul : 0ul);
                        if (k != 0) goto L_001b2c8c;
                    L_001b2c68:
                        ctx->SetS32(2, 1);
                        int l = 1;
                        ctx->SetS32(3, 2);
                        if (l != 0) goto L_001b2c88;
                    L_001b2c74:
                        ctx->SetS32(2, 2);
                        int m = 1;
                        ctx->SetS32(3, 3);
                        if (m != 0) goto L_001b2c88;
                    L_001b2c80:
                        ctx->SetS32(2, 3);
                        ctx->SetS32(3, 4);
                    L_001b2c88:
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1ul : 0ul);
                    L_001b2c8c:
                        if (ctx->GetU64(2) == 0ul) {
                            ctx->SetU64(16, ctx->GetU64(3));
                        }
                    }
                // The target at this label adds no rank. Every path through the loop body advances
                // the index here.
                L_001b2c90:
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                }
            L_001b2c94:
                bool n = ((ctx->GetU64(5) == ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!n) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFFCu));
                }
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
                bool o = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // The next element address, array plus index, is formed before the branch so the
                // loop body can read it directly.
                ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(6)));
                if (o) goto L_001b2c18;
                // After the scan, a nonzero best rank (1 to 4) is returned. With no rank, kind 3
                // returns 4, and any other kind returns 0 because its XOR with 3 is nonzero.
                bool p = !((ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!p) {
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
                    ctx->SetS32(2, 4);
                    ctx->SetU64(3, ctx->GetU64(3) ^ 3ul);
                    if (ctx->GetU64(3) != 0ul) {
                        ctx->SetU64(2, ctx->GetU64(0));
                    }
                }
            }
        L_001b2cc4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        ///   Function: sub_001B2CD8
        ///   Entry: 001b2cd8
        /// </summary>
        public static unsafe void sub_001B2CD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B2CD8u, ctx, ram)) return;
            // Register 5 keeps the record pointer and register 6 the index. The first jump goes
            // straight to the bound check.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            int c = 1;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (c != 0) goto L_001b2dc0;
        L_001b2cf8:
            if (!((ctx->GetU64(3) == ctx->GetU64(0)))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
            }
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
            bool d = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Only indices 0 to 4 have a table entry. At index 5 or more, register 3 stays 0.
            ctx->SetU64(2, ctx->GetU64(6) < 5ul ? 1ul : 0ul);
            if (!d) {
                int e = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (e != 0) goto L_001b2d90;
            }
            bool f = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!f) {
                // This is a word table at 4915200 + 25120 with four bytes per index. Each shown
                // target loads the pointer field at offset 20 + 4 × index; for example, index 2
                // reads offset 28.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 25120));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                var __sw_1 = ctx->GetU32(4);
                if (__sw_1 <= 1781040u) {
                    switch (__sw_1) {
                        case 1781032u:
                            goto L_001b2d28;
                        case 1781040u:
                            goto L_001b2d30;
                    }
                } else {
                    switch (__sw_1) {
                        case 1781048u:
                            goto L_001b2d38;
                        case 1781056u:
                            goto L_001b2d40;
                        case 1781064u:
                            goto L_001b2d48;
                    }
                }
                // A table word without a label here leaves through JumpIndirect, and the routine
                // returns.
                RuntimeDispatcher.JumpIndirect(__sw_1, ctx, ram);
                return;
            L_001b2d28:
                int g = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                if (g != 0) goto L_001b2d84;
            L_001b2d30:
                int h = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                if (h != 0) goto L_001b2d84;
            L_001b2d38:
                int i = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
                if (i != 0) goto L_001b2d84;
            L_001b2d40:
                int j = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                if (j != 0) goto L_001b2d84;
            L_001b2d48:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u));
            }
            L_001b2d84:
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            L_001b2d90:
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(2, 124);
            bool k = !((ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetS32(2, 112);
            if (k) goto L_001b2db8;
            L_001b2da0:
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
            L_001b2db8:
            bool l = ((ctx->GetU64(3) == ctx->GetU64(2)));
            // The index moves on only when the object matched neither value.
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
            if (l) goto L_001b2da0;
            L_001b2dc0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
            bool m = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (!m) {
                int n = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
                if (n != 0) goto L_001b2de0;
            }
            // A null array leaves the count at 0, so the loop is skipped.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L_001b2de0:
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
            bool o = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Once the index reaches the count, register 2 is 0 on return, meaning no object
            // matched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (o) {
                goto L_001b2cf8;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
