using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object address in register 4 and leaves a node pointer in register 2, or a
        /// global word when the header test fails.
        /// </summary>
        public static unsafe void sub_003837D0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(3684304u, ctx, ram)) return;
            // A 48-byte frame: register 16 goes at sp+32, register 17 at sp+16 and the return
            // address at sp+0.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The header word stays in register 3 so that both the type field and bit 4 can be
            // taken from it.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            // Subtracting 12 and then testing unsigned "below 8" accepts types 12 through 19 with
            // one compare. Type 15 gives 3, so it passes. Type 20 gives 8, so it fails. Type 11
            // gives -1, which reads as a huge unsigned value, so it fails too.
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + -12);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
            {
                // The condition is captured before the next line because that assignment runs on
                // both paths.
                bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__cond) {
                    // The arithmetic shift followed by the mask of 1 isolates bit 4 of the header,
                    // so register 5 ends up 1 only for a flagged type 12–19 object.
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                    ctx->SetU64(5, ctx->GetU64(2) & 1u);
                }
            }
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 7 holds the base used for the list-head address below. A zero flag
                // skips to the plain return path further down.
                ctx->SetS32(7, 4849664);
                if (!__cond) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88u)));
                    // 4294964772 is 2^32 − 2524, so the address wraps to 4849664 − 2524 = 4847140.
                    // The word there is the head of the node list.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u)));
                    // Shifting left 15 and then arithmetic right 15 sign-extends the low 17 bits
                    // of the field at offset 88. A low part of 131071 becomes −1. A low part of
                    // 20000 stays 20000, and register 17 then becomes 20000 − 16384 = 3616.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 15));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 15));
                    ctx->SetS32(17, (int)(ctx->GetS32(2)) + -16384);
                    // The list is non-empty, so its head node is reused instead of allocated.
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                        // The address wraps to 5439488 − 8332 = 5431156. That descriptor holds a
                        // limit at word 0, a count at word 4 and an array base at word 8.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
                        ctx->SetU64(6, ctx->GetU64(2) | 4u);
                        // Popping the node: the head becomes the node's link word at offset 12.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
                        // Bit 2 of the node's first word is set now and cleared again below if the
                        // array has no room.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                        // This is a signed compare of count against limit. Only when the count is
                        // below the limit is the node appended.
                        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                        } else {
                            // −5 has every bit set except bit 2, so the AND clears that flag when
                            // the array is full.
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            { Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); goto L0; }
                        }
                        // The node goes at base + count × 4. With count 3 it is stored at base+12,
                        // and the stored count becomes 4.
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(4, (int)(ctx->GetS32(4)) + 1);
                        ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
// Offset 12 no longer serves as the list link once the node is popped, so it is reused for the
// value derived from offset 88.
L0:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                        {
                            // The popped node is the result in register 2.
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            goto L1;
                        }
                    }
                    // The list is empty. sub_003AD6B8 is called with the word at 5439488 − 26344 =
                    // 5413144 in register 4 and 16 in register 5. Its result in register 2 becomes
                    // the node.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3684496ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The new node and the value 7 are passed to sub_003ACB48.
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3684512ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    // The new node gets the same offset-12 value as a reused one. Its word at
                    // offset 8 is set to 5242880 − 27280 = 5215600.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                    ctx->SetS32(3, (int)(ctx->GetS32(3)) + -27280);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    { Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3)); goto L1; }
                }
            }
            // When the flag test fails, register 2 gets the word at 5439488 − 21524 = 5417964.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)));
// Shared exit: the saved registers are restored from the frame, and the stack pointer is put back
// before returning through register 31.
L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object in register 4 and a mode in register 5. The 96-byte frame holds a
        /// pointer slot at sp+0, two words at sp+16 and sp+20 whose addresses are passed to
        /// callees, the return address at sp+32, and registers 18, 17 and 16 at sp+48, sp+64 and
        /// sp+80.
        /// </summary>
        public static unsafe void sub_003838D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3684568u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + -96);
            ctx->SetS32(6, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            // The argument object is kept in register 18 so it is still available after the calls
            // below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            {
                // A mode of 1 skips the early-exit check and always goes on to the array entry.
                bool __cond = ctx->GetU64(5) == ctx->GetU64(6);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
                if (!__cond) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    // This is the same type 12–19 test as in sub_003837D0. Register 4 becomes 1
                    // only when the type is in range and bit 4 is set.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) + -12);
                    ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                    {
                        bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!__cond2) {
                            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                            ctx->SetU64(2, ctx->GetU64(2) & 1u);
                            if ((uint)ctx->GetU64(2) != 0u) {
                                ctx->SetU64(4, ctx->GetU64(6));
                            }
                        }
                    }
                    {
                        bool __cond2 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(3, 5439488);
                        // An argument that is already flagged ends the routine at once with the
                        // global word result.
                        if (!__cond2) goto L4;
                    }
                }
            }
            // The word at 5439488 − 26280 = 5413208 is a count, and the word 8 bytes later is an
            // array base.
            ctx->SetS32(2, 5439488);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u)));
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + -26280);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
            // The address base + count × 4 − 4 selects the last element. With a count of 5 that is
            // base+16.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(ctx->GetS32(4)));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
            // sp+20 and sp+16 start at zero. sp+20 later holds a second object, and L2 tests it
            // against zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
            ctx->SetS32(2, (int)(ctx->GetS32(3)) + -12);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
            {
                bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                if (!__cond) {
                    // If the last entry is a flagged type 12–19 object, it is recorded in sp+20
                    // and control goes straight to the field exchange at L2.
                    ctx->SetS32(2, (int)(ctx->GetS32(4) >> 4));
                    ctx->SetU64(5, ctx->GetU64(2) & 1u);
                }
            }
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(6, 1);
                if (!__cond) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(16)); goto L1; }
            }
            {
                // Types 1 and 42 fall through to the bit-4 test. Any other type reaches L0 with
                // register 5 still zero.
                bool __cond = ctx->GetU64(3) == ctx->GetU64(6);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__cond) {
                    ctx->SetS32(2, 42);
                    if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L0;
                }
                ctx->SetS32(2, (int)(ctx->GetS32(4) >> 4));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 1u);
                if ((uint)ctx->GetU64(2) != 0u) {
                    ctx->SetU64(5, ctx->GetU64(6));
                }
            }
L0:
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
                // The halfword at 4849664 − 2520 = 4847144 is incremented and stored back as 16
                // bits, so 65535 becomes 0. Its address is stored at sp+0, and sp+0 is passed to
                // sub_003A8AC8 with the entry in register 4.
                ctx->SetS32(6, 4849664);
                if (!__cond) {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetZ32(3, (uint)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(6)) + -2520);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3)) + 1);
                    ctx->SetU64(31, 3684804ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU32(3));
                    sub_003A8AC8(ctx, ram);
                    // Register 4 is the word at offset 36 of the object reached from the
                    // argument's offset 72, then that object's offset 76. sub_00392820 also gets
                    // 0, sp, sp+16 and sp+20 in registers 5 to 8.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)(ctx->GetS32(29)) + 16);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
                    ctx->SetS32(8, (int)(ctx->GetS32(29)) + 20);
                    ctx->SetU64(31, 3684836ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)));
                    sub_00392820(ctx, ram);
                    // The address held at sp+0 is read back because the slot was passed by
                    // address. The halfword it points to is decremented, and only the low 16 bits
                    // are tested: 3 becomes 2 and jumps to L1, while 1 becomes 0 and falls
                    // through.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetZ32(2, (uint)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535u);
                    {
                        bool __cond2 = ctx->GetU64(3) == ctx->GetU64(0);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        if (!__cond2) goto L1;
                    }
                    // At zero, sub_003AD7F8 gets the word at 5413144, the halfword's address, and
                    // the halfword 4 bytes later plus 9.
                    ctx->SetZ32(6, (uint)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3684880ul);
                    ctx->SetS32(6, (int)(ctx->GetS32(6)) + 9);
                    sub_003AD7F8(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                    goto L2;
                }
            }
            // The entry was neither flagged type 1 nor flagged type 42. It is now tested for type
            // 7 and then type 6 with bit 4 set.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, 7);
            ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
            {
                bool __cond = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (__cond) {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                    ctx->SetU64(5, ctx->GetU64(2) & 1u);
                }
            }
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 6);
                if (__cond) {
                    {
                        bool __cond2 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (__cond2) {
                            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                            ctx->SetU64(5, ctx->GetU64(2) & 1u);
                        }
                    }
                    {
                        bool __cond2 = ctx->GetU64(5) == ctx->GetU64(0);
                        // Neither type matched. sp+20 is still zero on this path, so L2 takes its
                        // empty branch.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                        if (__cond2) goto L2;
                    }
                }
            }
            ctx->SetU64(31, 3684956ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The result of sub_003A8700 for the entry, plus 16384, is compared with the
            // argument's sign-extended 17-bit field at offset 88. This mirrors sub_003837D0, which
            // stores that field minus 16384. For example, 3616 + 16384 = 20000 matches a field of
            // 20000, and a match goes to L3.
            sub_003A8700(ctx, ram);
            ctx->SetS32(5, (int)(ctx->GetS32(2)) + 16384);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 15));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 15));
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (__cond) goto L3;
            }
            // When there is no match, sub_00392820 gets the sum in register 5, 0 in register 6 and
            // the two slot addresses. It then falls into L1.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
            ctx->SetS32(7, (int)(ctx->GetS32(29)) + 16);
            ctx->SetS32(8, (int)(ctx->GetS32(29)) + 20);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
            ctx->SetU64(31, 3685004ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)));
            sub_00392820(ctx, ram);
// sp+20 is reloaded because callees received its address and may have filled it.
L1:
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
// A non-zero object at sp+20 with bit 4 set that differs from the argument leads to the field
// exchange. Otherwise the entry's header is loaded for the tail test.
L2:
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            } else {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                } else {
                    bool __cond = ctx->GetU64(4) == ctx->GetU64(18);
                    // −131072 keeps bits 17–31 and clears the low 17 bits.
                    ctx->SetS32(6, -131072);
                    if (!__cond) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88u)));
                        // `>>>` zero-extends, so register 3 holds the argument's raw low 17 bits.
                        // The two objects swap these fields while keeping their upper bits. With
                        // low parts 5 and 9, the argument ends with 9 and the other object with 5.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 15));
                        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(6));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) >>> 15));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 15));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88u, ctx->GetU32(2));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) >>> 15));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                        ctx->SetU64(31, 3685104ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU32(2));
                        // sub_00392D00 runs on the other object first, since register 4 was
                        // reloaded from sp+20, and then on the argument.
                        sub_00392D00(ctx, ram);
                        ctx->SetU64(31, 3685112ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00392D00(ctx, ram);
                        // For each object in turn, sub_00392C78 gets its new sign-extended field
                        // and the object itself. Register 4 comes from the argument's offset-72
                        // chain both times.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 15));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)));
                        ctx->SetU64(31, 3685144ul);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 15));
                        sub_00392C78(ctx, ram);
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 88u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 15));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)));
                        ctx->SetU64(31, 3685176ul);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 15));
                        sub_00392C78(ctx, ram);
                        // The table at the argument's offset 8 supplies a signed halfword at +16,
                        // which is added to the object address for register 4, and a call target
                        // at +20. Registers 5 and 6 get 5120600 and 5120512, and register 7 gets
                        // 1186.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
                        ctx->SetS32(16, 5111808);
                        ctx->SetS32(17, 5111808);
                        ctx->SetS32(16, (int)(ctx->GetS32(16)) + 8792);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                        ctx->SetS32(17, (int)(ctx->GetS32(17)) + 8704);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(ctx->GetS32(18)) + (int)(ctx->GetS32(4)));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        {
                            uint funcTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 3685224ul);
                            ctx->SetS32(7, 1186);
                            RuntimeDispatcher.CallIndirect(funcTarget, ctx, ram);
                        }
                        // The same table call is made for the other object, with 1187 in register
                        // 7.
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(7, 1187);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                        {
                            uint funcTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 3685260ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(8)) + (int)(ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(funcTarget, ctx, ram);
                        }
                        {
                            // After the exchange the routine ends through L4 with the global word.
                            ctx->SetS32(3, 5439488);
                            goto L4;
                        }
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
            }
            // This is the tail test: the type 7 or 6 check with bit 4 runs on the entry's header
            // loaded at L2. If it fails, the routine exits through L4.
            ctx->SetS32(2, 7);
            ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
            {
                bool __cond = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (__cond) {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                    ctx->SetU64(5, ctx->GetU64(2) & 1u);
                }
            }
            {
                bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 6);
                if (__cond) {
                    {
                        bool __cond2 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (__cond2) {
                            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                            ctx->SetU64(5, ctx->GetU64(2) & 1u);
                        }
                    }
                    {
                        bool __cond2 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 5439488);
                        if (__cond2) goto L4;
                    }
                }
            }
            // sub_00392D00 runs on the argument.
            ctx->SetU64(31, 3685336ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00392D00(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
            // Register 4 takes the entry before register 16 is overwritten with the object at
            // offset 76. Reversing the two lines would pass the wrong object to sub_003A8700.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3685352ul);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
            sub_003A8700(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
            // The result of sub_003A8700 plus 16384 is passed, along with the argument, to
            // sub_00392C78. Register 4 is the word at offset 36 of the object now in register 16.
            ctx->SetS32(5, (int)(ctx->GetS32(2)) + 16384);
            ctx->SetU64(31, 3685368ul);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00392C78(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, (int)(ctx->GetS32(5)) + 8792);
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
            ctx->SetS32(6, (int)(ctx->GetS32(6)) + 8704);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
            // This is the same table call on the argument as in the exchange path, here with 1194
            // in register 7.
            ctx->SetS32(7, 1194);
            {
                uint funcTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3685408ul);
                ctx->SetS32(4, (int)(ctx->GetS32(18)) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcTarget, ctx, ram);
            }
// Register 3 gets the base for the global result read.
L3:
            ctx->SetS32(3, 5439488);
// Every exit loads register 2 from 5439488 − 21524 = 5417964 before the saved registers are
// restored.
L4:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
