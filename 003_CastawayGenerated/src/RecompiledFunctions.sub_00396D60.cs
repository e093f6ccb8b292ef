/*
 * Looks up an object reachable from the structure passed in register 4, then updates a shared
 * counter, a shared stack of objects and an output slot according to that object's header tag. It
 * works on emulated MIPS-style state, reading and writing RAM through Ps2Memory. Register 29 is
 * the stack pointer, 31 the return address and 0 reads as zero, so adding register 0 is a plain
 * copy. Registers 4 to 7 carry the arguments into this routine and into the routines it calls, and
 * register 2 carries their results back. The output slot that register 7 points to is cleared
 * first. On success it receives the found object, and register 2 returns 0 on most paths and 1 on
 * a single pop-and-return path.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
public static partial class RecompiledFunctions {
    /// <summary>
    /// Register 4 points to the input structure, register 5 is a selector, register 6 must be zero
    /// for any work to happen, and register 7 points to a 32-bit output slot.
    /// </summary>
    public static unsafe void sub_00396D60(CpuContext* ctx, byte* ram) {
        // When the dispatcher handles this entry address itself, the routine returns before the
        // stack or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00396D60u, ctx, ram)) return;
        // The 160-byte frame holds the return address at +32, the seven saved 128-bit registers
        // from +48 to +144, a word at +0 and two out-parameter words at +16 and +20.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Saved registers are stored at their full 128 bits so the epilogue can restore them
        // exactly. Register 22 is saved first because the next store into it overwrites its value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 7 is overwritten by later call setups, so the output-slot pointer is kept in
        // register 22 for the stores to it much later.
        ctx->SetU64(22, ((ulong)(ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        // Only the low 64 bits of the return address are saved, and the epilogue reloads exactly
        // those bits.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The output slot is zeroed before any test, so every early exit leaves it at zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        // The word at offset 100 of the input structure gates all work: when it is zero the
        // routine returns 0 at once.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
        // The test is taken on the loaded word before register 2 is reset to the default result of
        // 0.
        bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        bool __restoreS0 = true;
        if (!__cond) {
            // A nonzero register 6 also ends the routine with 0. Saved register 16 is reloaded
            // here, which is why that path clears __restoreS0.
            __cond = !(ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (__cond) {
                __restoreS0 = false;
            } else {
                // The selector picks a byte offset: 1 gives 40, 2 gives 52, 14 gives 76 and 15
                // gives 12. Any other value keeps -1 and returns 0.
                int __tableOffset = -1;
                ctx->SetS32(2, 2);
                __cond = ctx->GetU64(5) == ctx->GetU64(2);
                // This unsigned-free comparison splits the selectors into those below 3, tested
                // against 1, and the rest, tested against 14 and 15.
                ctx->SetU64(2, ((ulong)((ctx->GetS64(5) < 3L) ? 1 : 0)));
                if (!__cond) {
                    __cond = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!__cond) {
                        __cond = ctx->GetU64(5) == ctx->GetU64(2);
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        if (__cond) {
                            __tableOffset = 40;
                        }
                    } else {
                        ctx->SetS32(2, 14);
                        __cond = ctx->GetU64(5) == ctx->GetU64(2);
                        ctx->SetS32(2, 15);
                        if (!__cond) {
                            __cond = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            if (__cond) {
                                __tableOffset = 12;
                            } else {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                            }
                        } else {
                            __tableOffset = 76;
                        }
                    }
                } else {
                    __tableOffset = 52;
                }
                // An unmatched selector leaves register 2 at 0, so the routine returns 0 with the
                // output slot still clear.
                if (__tableOffset < 0) {
                    __restoreS0 = false;
                } else {
                    // The base works out to 5439488 - 21480 = 5418008. Selector 2 passes 5418060
                    // as the second argument, and selector 15 passes 5418020.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(2, ctx->GetS32(2) + -21480);
                    ctx->SetS32(5, ctx->GetS32(2) + __tableOffset);
                    // The pointer chain runs input+100, then +72 (kept in register 21 for later
                    // calls), then +76, then +12, and ends in the first argument for the lookup.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 76u));
                    ctx->SetU64(31, 3763760);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    // The lookup result is kept in register 18 as the current object. A zero
                    // result skips everything else and returns 0.
                    sub_003A2AB8(ctx, ram);
                    ctx->SetU64(18, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    __cond = ctx->GetU64(18) == ctx->GetU64(0);
                    // Register 6 holds 1 only as a comparison constant for the tag test below.
                    ctx->SetS32(6, 1);
                    bool __returnsOne = false;
                    if (!__cond) {
                        // The top seven bits of the object's first word form a tag from 0 to 127.
                        // A header of 0x02000010 gives tag 1.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
                        __cond = ctx->GetU64(3) == ctx->GetU64(6);
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        // The flag in register 5 is bit 4 of the header, but only for tags 1 and
                        // 42. For any other tag it stays 0.
                        bool __testFlag = true;
                        if (!__cond) {
                            ctx->SetS32(2, 42);
                            if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
                                __testFlag = false;
                            }
                        }
                        if (__testFlag) {
                            // An arithmetic shift followed by masking with 1 yields bit 4 whatever
                            // the sign of the header.
                            ctx->SetS32(2, ctx->GetS32(4) >> 4);
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            if (ctx->GetU64(2) != 0ul) {
                                ctx->SetU64(5, ctx->GetU64(6));
                            }
                        }
                        // When the flag is clear, the counter, search and stack work is skipped
                        // and control goes straight to the tag 43–45 test.
                        __cond = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, 4849664);
                        if (!__cond) {
                            // Register 19 is set to 1 here and serves as the "matched" value
                            // copied in the searches below.
                            ctx->SetS32(19, 1);
                            // The offset wraps as 32-bit arithmetic: 4849664 + 4294964776 is
                            // 4847144 mod 2^32, the same address stored at the stack word on the
                            // next lines.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4294964776u));
                            ctx->SetS32(2, ctx->GetS32(4) + -2520);
                            // The counter's address is kept in the word at stack +0. That word is
                            // read again after the calls and is also handed to sub_00365310
                            // through register 8.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            // The increment is stored as 16 bits, so a counter at 65535 wraps to
                            // 0. It is decremented again at the end of this branch.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4294964776u, unchecked((ushort)ctx->GetU32(3)));
                            // For tag 1 the third argument is the object itself. For any other tag
                            // it is the word at object+36, and both choices have 12 added.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                            __cond = ctx->GetU64(2) == ctx->GetU64(19);
                            ctx->SetU64(6, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                            if (!__cond) {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                            }
                            ctx->SetS32(6, ctx->GetS32(6) + 12);
                            // sub_00365310 receives register 21, zero, the address of the stack
                            // word at +16 as an out-parameter, and the stack pointer.
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetS32(7, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 3763892);
                            ctx->SetU64(8, ((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                            sub_00365310(ctx, ram);
                            // The word the call left at stack +16 becomes the candidate in
                            // register 16. A zero candidate skips both searches.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            __cond = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            bool __counterLoaded = false;
                            if (!__cond) {
                                // A zero halfword at offset 2 of the counter-word target runs the
                                // kind-14/13/18 search that can store the candidate into the
                                // output slot. A nonzero halfword skips straight to the
                                // replacement search.
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                __cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                bool __found = false;
                                if (!__cond) {
                                    ctx->SetU64(31, 3763924);
                                    ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                    // Each check below follows the same pattern: sub_003ACD28 must
                                    // return the wanted kind (14, then 13, then 18), and
                                    // sub_003ACE70 must then return 0 for the candidate to match.
                                    sub_003ACD28(ctx, ram);
                                    ctx->SetS32(3, 14);
                                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                        ctx->SetU64(31, 3763944);
                                        ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                        sub_003ACE70(ctx, ram);
                                        if (ctx->GetU64(2) == 0ul) {
                                            // Register 19 still holds 1 from the counter setup, so
                                            // this records a match in register 17.
                                            ctx->SetU64(17, ctx->GetU64(19));
                                        }
                                    }
                                    if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                        // A kind-14 match stores the candidate into the output
                                        // slot. The remaining code still runs and can overwrite
                                        // the slot later.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
                                        __found = true;
                                    } else {
                                        ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                        ctx->SetU64(31, 3763968);
                                        ctx->SetU64(20, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                        sub_003ACD28(ctx, ram);
                                        ctx->SetS32(3, 13);
                                        __cond = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                        if (!__cond) {
                                            ctx->SetU64(31, 3763988);
                                            ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                            sub_003ACE70(ctx, ram);
                                            if (ctx->GetU64(2) == 0ul) {
                                                ctx->SetU64(17, ctx->GetU64(19));
                                            }
                                        }
                                        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                            ctx->SetS32(20, 1);
                                        } else {
                                            ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                            ctx->SetU64(31, 3764012);
                                            ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                            sub_003ACD28(ctx, ram);
                                            ctx->SetS32(3, 18);
                                            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                                ctx->SetU64(31, 3764032);
                                                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                                sub_003ACE70(ctx, ram);
                                                if (ctx->GetU64(2) == 0ul) {
                                                    ctx->SetU64(17, ctx->GetU64(19));
                                                }
                                            }
                                            if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                                ctx->SetS32(20, 1);
                                            }
                                        }
                                        // The stack word and the halfword at its target +2 are
                                        // re-read because the calls above clobbered registers 2
                                        // and 3.
                                        __cond = ctx->GetU64(20) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                        if (!__cond) {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
                                            __found = true;
                                        } else {
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                        }
                                    }
                                }
                                if (!__found) {
                                    // Register 3 is a zero-extended halfword, so "less than or
                                    // equal to zero" only holds when it is exactly zero.
                                    __cond = ctx->GetS64(3) <= 0L;
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    if (__cond) {
                                        // Register 5 already holds the stack word loaded just
                                        // above, so the reload before the decrement is skipped.
                                        __counterLoaded = true;
                                    } else {
                                        // This second search accepts only kinds 13 and 18 and
                                        // records a match in register 19, which is zeroed first.
                                        ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                        ctx->SetU64(31, 3764084);
                                        ctx->SetU64(19, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                        sub_003ACD28(ctx, ram);
                                        ctx->SetS32(3, 13);
                                        __cond = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                        if (!__cond) {
                                            ctx->SetU64(31, 3764104);
                                            ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                            sub_003ACE70(ctx, ram);
                                            // A "less than 1" unsigned test on the result is 1
                                            // exactly when sub_003ACE70 returned 0.
                                            ctx->SetU64(17, ((ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)));
                                        }
                                        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                            ctx->SetS32(19, 1);
                                        } else {
                                            ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                            ctx->SetU64(31, 3764128);
                                            ctx->SetU64(17, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                            sub_003ACD28(ctx, ram);
                                            ctx->SetS32(3, 18);
                                            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                                ctx->SetU64(31, 3764148);
                                                ctx->SetU64(4, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                                sub_003ACE70(ctx, ram);
                                                ctx->SetU64(17, ((ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)));
                                            }
                                            if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                                                ctx->SetS32(19, 1);
                                            }
                                        }
                                        __cond = ctx->GetU64(19) == ctx->GetU64(0);
                                        // Register 5 is set to the stack pointer, so the lookup
                                        // below receives the address of the stack word at +0
                                        // instead of a table entry.
                                        ctx->SetU64(5, ((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                                        if (!__cond) {
                                            // The candidate's own +76/+12 chain supplies the first
                                            // argument. A nonzero lookup result replaces the
                                            // current object in register 18.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                                            ctx->SetU64(31, 3764180);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                            sub_003A2AB8(ctx, ram);
                                            if (ctx->GetU64(2) != 0ul) {
                                                ctx->SetU64(18, ctx->GetU64(2));
                                            }
                                        }
                                    }
                                }
                            }
                            if (!__counterLoaded) {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            }
                            // This decrement pairs with the increment above. Counter 1 becomes 0
                            // and triggers the call below, while counter 0 becomes 0xFFFF and does
                            // not.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                            __cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                            if (!__cond) {
                                // sub_003AD7F8 gets the word at 5439488 - 26344 = 5413144 as its
                                // first argument and the halfword at counter+4 plus 9 as its
                                // third. An 8 there passes 17.
                                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                                ctx->SetS32(2, 5439488);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                                ctx->SetU64(31, 3764228);
                                ctx->SetS32(6, ctx->GetS32(6) + 9);
                                sub_003AD7F8(ctx, ram);
                            }
                        }
                        // The current object's header is re-read because it may have been replaced
                        // above. Subtracting 43 and comparing unsigned below 3 accepts only tags
                        // 43 to 45, since lower tags wrap to huge values.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                        ctx->SetS32(2, ctx->GetS32(2) + -43);
                        ctx->SetU64(2, ((ulong)((ctx->GetU64(2) < 3ul) ? 1 : 0)));
                        __cond = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        // As in the earlier flag, bit 4 of the header decides, and it counts only
                        // inside the accepted tag range.
                        if (!__cond) {
                            ctx->SetS32(2, ctx->GetS32(3) >> 4);
                            ctx->SetU64(4, ctx->GetU64(2) & 1ul);
                        }
                        __cond = ctx->GetU64(4) == ctx->GetU64(0);
                        // Register 19 now holds the base 5439488, which the later reads and writes
                        // of the count at 5413208 use.
                        ctx->SetS32(19, 5439488);
                        if (!__cond) {
                            // Register 17 points at the stack word +20, which is shared by
                            // sub_003685C0 and sub_003685E0. Register 20 holds 5439488 - 26280 =
                            // 5413208.
                            ctx->SetS32(17, ctx->GetS32(29) + 20);
                            ctx->SetS32(20, ctx->GetS32(19) + -26280);
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            ctx->SetU64(31, 3764288);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                            sub_003685C0(ctx, ram);
                            // The value sub_003685C0 returns is kept in register 16 and handed
                            // back to sub_003685E0 after sub_00367E70 runs.
                            ctx->SetU64(16, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            // sub_00367E70 receives 5413208, register 21 from the first pointer
                            // chain, the current object, and zero.
                            ctx->SetU64(6, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetU64(31, 3764312);
                            ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            sub_00367E70(ctx, ram);
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetU64(31, 3764328);
                            ctx->SetU64(6, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            sub_003685E0(ctx, ram);
                            // The word at 5413208 is a count and the word at 5413216 points to an
                            // array of words. count*4 + base - 4 reads the last entry: a count of
                            // 3 reads base+8.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                            // The last entry becomes the current object. Only tags 12 to 19 with
                            // bit 4 set take the two-call path.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                            ctx->SetS32(2, ctx->GetS32(2) + -12);
                            ctx->SetU64(2, ((ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0)));
                            __cond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            if (!__cond) {
                                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
                            }
                            __cond = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(8, 5111808);
                            if (!__cond) {
                                // The object's word at +8 points to an entry holding a signed
                                // 16-bit offset at +8, which is added to the object, and a
                                // function address at +12. That function is called with 5139776,
                                // 5139608 and 1301.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                ctx->SetS32(16, 5111808);
                                ctx->SetS32(5, ctx->GetS32(8) + 27968);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->SetS32(6, ctx->GetS32(16) + 27800);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                ctx->SetS32(7, 1301);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                uint __target = ctx->GetU32(3);
                                ctx->SetU64(31, 3764428);
                                // Register 21 becomes 5111808 here, and the final call derives its
                                // second argument from it.
                                ctx->SetU64(21, ((ulong)(ctx->GetU64(8) + ctx->GetU64(0))));
                                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                                // The count is re-read after the indirect call, and a second call
                                // and a pop happen only while it is still positive.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u));
                                __cond = ctx->GetS64(2) <= 0L;
                                // Register 17 is set to 5111808 whether or not the pop happens,
                                // and the final call derives its third argument from it.
                                ctx->SetU64(17, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                if (!__cond) {
                                    // The last entry is fetched again into register 8, and its
                                    // entry's second slot is called: the offset at +16 and the
                                    // function at +20, with 5139416, 5139256 and 160.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                    ctx->SetS32(5, 5111808);
                                    ctx->SetS32(6, 5111808);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    ctx->SetS32(5, ctx->GetS32(5) + 27608);
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                                    ctx->SetS32(6, ctx->GetS32(6) + 27448);
                                    ctx->SetS32(7, 160);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                    __target = ctx->GetU32(3);
                                    ctx->SetU64(31, 3764496);
                                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                                    // Storing the count minus one pops the entry just called.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u));
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294941016u, ctx->GetU32(2));
                                }
                            } else {
                                // Register 4 still holds the count read before the tag test. With
                                // a positive count, the current object's second slot is called and
                                // the count drops by one.
                                __cond = ctx->GetS64(4) <= 0L;
                                ctx->SetS32(5, 5111808);
                                if (!__cond) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                    ctx->SetS32(6, 5111808);
                                    ctx->SetS32(5, ctx->GetS32(5) + 27608);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                                    ctx->SetS32(6, ctx->GetS32(6) + 27448);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                    ctx->SetS32(7, 160);
                                    uint __target = ctx->GetU32(3);
                                    ctx->SetU64(31, 3764556);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u));
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294941016u, ctx->GetU32(2));
                                }
                                // This is the single path that returns 1, and it skips the final
                                // registration and call.
                                ctx->SetS32(2, 1);
                                __returnsOne = true;
                            }
                        } else {
                            // For objects outside tags 43 to 45, or without bit 4, the first slot
                            // is called with 5139776, 5139608 and 1313, and register 21 is then
                            // set to 5111808.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetS32(16, 5111808);
                            ctx->SetS32(17, 5111808);
                            ctx->SetS32(5, ctx->GetS32(16) + 27968);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(6, ctx->GetS32(17) + 27800);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            ctx->SetS32(7, 1313);
                            uint __target = ctx->GetU32(3);
                            ctx->SetU64(31, 3764616);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                            ctx->SetU64(21, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        }
                        if (!__returnsOne) {
                            // The kind search runs once more on the current object: kind 14 sets
                            // register 16 directly, while kinds 13 and 18 set register 19. Either
                            // one permits registration.
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                            ctx->SetU64(31, 3764632);
                            ctx->SetU64(16, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            sub_003ACD28(ctx, ram);
                            ctx->SetS32(3, 14);
                            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                ctx->SetU64(31, 3764652);
                                ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                sub_003ACE70(ctx, ram);
                                ctx->SetU64(16, ((ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)));
                            }
                            __cond = !(ctx->GetU64(16) == ctx->GetU64(0));
                            ctx->SetS32(2, 5439488);
                            bool __register = true;
                            if (!__cond) {
                                ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                ctx->SetU64(31, 3764676);
                                ctx->SetU64(19, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                sub_003ACD28(ctx, ram);
                                ctx->SetS32(3, 13);
                                __cond = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetU64(16, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                if (!__cond) {
                                    ctx->SetU64(31, 3764696);
                                    ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                    sub_003ACE70(ctx, ram);
                                    ctx->SetU64(16, ((ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)));
                                }
                                if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                                    ctx->SetS32(19, 1);
                                } else {
                                    ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                    ctx->SetU64(31, 3764720);
                                    ctx->SetU64(16, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                    sub_003ACD28(ctx, ram);
                                    ctx->SetS32(3, 18);
                                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                        ctx->SetU64(31, 3764740);
                                        ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                        sub_003ACE70(ctx, ram);
                                        ctx->SetU64(16, ((ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0)));
                                    }
                                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                                        ctx->SetS32(19, 1);
                                    }
                                }
                                __cond = ctx->GetU64(19) == ctx->GetU64(0);
                                // Register 2 is reset to 5439488 because the calls overwrote it,
                                // and the registration read needs that base.
                                ctx->SetS32(2, 5439488);
                                if (__cond) {
                                    __register = false;
                                }
                            }
                            if (__register) {
                                ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                ctx->SetU64(31, 3764772);
                                // The first argument is the word at 5439488 - 26312 = 5413176, and
                                // the second is the current object.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                                sub_0037DE08(ctx, ram);
                                // A zero result from sub_0037DE08 stores the current object into
                                // the output slot, which replaces any candidate stored earlier.
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(18));
                                }
                            }
                            // On every path that reaches here, registers 21 and 17 both hold
                            // 5111808, so the second slot is called with 5139776, 5139608 and
                            // 1321.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetS32(5, ctx->GetS32(21) + 27968);
                            ctx->SetS32(6, ctx->GetS32(17) + 27800);
                            ctx->SetS32(7, 1321);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            uint __target = ctx->GetU32(3);
                            ctx->SetU64(31, 3764812);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                        }
                    }
                    // Register 2 is reset to 0 after the calls, so the routine returns 0
                    // everywhere except the single return-1 path.
                    if (!__returnsOne) {
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    }
                }
            }
        }
        // Register 16 is reloaded here unless it was already reloaded on an early exit.
        if (__restoreS0) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        // The saved registers are restored in reverse, the 160-byte frame is released, and the
        // dispatcher receives the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
}
