/*
 * Each method works on emulated processor state. It takes arguments from registers 4 to 8 of the
 * CpuContext, leaves its result in register 2, and reaches memory only through Ps2Memory on the
 * ram buffer. A method that calls others lowers register 29 to reserve a stack frame and saves
 * registers 16 to 18 and register 31 there. Before each call it puts a resume address in register
 * 31, and before leaving it restores everything and passes register 31 to
 * RuntimeDispatcher.OnReturn. Register 0 is read as zero throughout, so "x + register 0" is a
 * plain copy. Three methods start from the word at 4784128 + 9400, and sub_00252788 passes on
 * offset 20 of a structure that sub_00252660 fills in.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00252400(CpuContext* ctx, byte* ram)
        {
            // The value given to CheckEntry, 2434048, is 0x252400, the address in the method's
            // name. When CheckEntry returns true this method does no further work.
            if (RuntimeDispatcher.CheckEntry(2434048U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Register 17 keeps the structure pointer from register 4 for the whole method,
            // because it is saved and restored and so survives every call below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // If the word at offset 4 is zero, everything is skipped. The method clears that word
            // at its end, so calling it a second time does nothing.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            bool cmp59 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (!cmp59) {
                // The element count is not stored in this structure. It is the word at offset 12
                // of the object that offset 12 points to.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
                bool cmp65 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 18 is the loop index and starts at 0. Because it is a saved register,
                // it keeps its value across the calls in the loop.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cmp65) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    do
                    {
                        // Register 16 holds the byte offset of the current slot, index times 4.
                        // For example, index 3 gives offset 12 from the array base read from
                        // offset 4.
                        ctx->SetS32(16, (int)ctx->GetU32(18) << 2);
                        ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        // An empty slot is skipped. Only the count holder is reloaded, so the loop
                        // test below still works.
                        if (ctx->GetU64(3) == ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                        } else {
                            // The value sub_003BD250 returns in register 2 becomes the first
                            // argument of sub_003BFF60. The slot's contents become its second
                            // argument.
                            ctx->SetU64(31, 2434132UL);
                            sub_003BD250(ctx, ram);
                            // The array base is read again from offset 4 after the call rather
                            // than kept in a register, because registers 2 and 3 do not survive
                            // the call.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                            ctx->SetU64(31, 2434152UL);
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                            sub_003BFF60(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                            // The slot is set to zero after the pair of calls. A later pass, or a
                            // later call of this method, then sees it as empty.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                        }
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        // The count is read again through offset 12 on every pass, so the loop
                        // stops at the current value. With a count of 2, indexes 0 and 1 are
                        // handled, then 2 < 2 is false and the loop exits.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1L : 0L));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    } while (true);
                }
                // The pointer at offset 8 goes through the same sub_003BD250 then sub_003BFF60
                // pair, but only if it is nonzero, and is then cleared.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 2434208UL);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                    ctx->SetU64(31, 2434220UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                }
                // The array at offset 4 is passed to the same pair only after all its slots are
                // done, and is then zeroed. This is the zero that the early-exit test at the top
                // checks for.
                ctx->SetU64(31, 2434232UL);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                ctx->SetU64(31, 2434244UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
                // Register 16 is reloaded because the loop used it as the slot offset. This
                // restore must come before the frame is released.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_002524F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434288U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Register 16 keeps the structure pointer. Registers 18 and 17 keep the second and
            // third arguments for the final call, since the setup calls overwrite registers 5 and
            // 6.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
            // If the word at offset 28 is zero, the method fails with error code 1 and creates
            // nothing.
            bool cmp75 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            bool failed;
            if (cmp75) {
                ctx->SetS32(3, 1);
                failed = true;
            } else {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // A nonzero word at offset 0 is reused as it is. Only when it is zero is a new
                // value built through the two calls below.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    failed = false;
                } else {
                    ctx->SetU64(31, 2434356UL);
                    // The result of sub_003BF780 is the first argument of sub_003BFC60. The other
                    // arguments are the constants 8192 and 64 and two zeros in registers 7 and 8.
                    sub_003BF780(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(8192));
                    ctx->SetS32(6, (int)(64));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2434380UL);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    bool cmp147 = ctx->GetU64(2) != ctx->GetU64(0);
                    // The result is stored at offset 0 even when it is zero. A failed attempt
                    // therefore leaves the field empty, and the next call tries again.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (cmp147) {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        failed = false;
                    } else {
                        // Error code 2 means the create step returned zero.
                        ctx->SetS32(3, 2);
                        failed = true;
                    }
                }
            }
            if (failed) {
                // On failure the method returns 0 and writes the error code (1 or 2) to offset 16.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            } else {
                // On success sub_00463750 receives the word at offset 0 and the original second
                // and third arguments. The method then returns 1 and sets offset 24 to 1, while
                // offset 16 is left unchanged.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2434420UL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)(1));
                ctx->SetS32(2, (int)(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252598(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434456U, ctx, ram)) return;
            // Packs four byte arguments into one word, with register 4 in the top byte and
            // register 7 in the bottom byte. Register 4 needs no mask, because shifting it left by
            // 24 as a 32-bit value drops all but its low 8 bits. For example, arguments 1, 2, 3
            // and 4 give 0x01020304.
            ctx->SetU64(5, (ulong)((uint)(ctx->GetU32(5) & 255L)));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
            ctx->SetU64(6, (ulong)((uint)(ctx->GetU32(6) & 255L)));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 8);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(6));
            ctx->SetU64(2, (ulong)((uint)(ctx->GetU32(7) & 255L)));
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_002525C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434496U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Register 16 keeps the base 4784128 and register 17 keeps the first argument, so both
            // are still available after sub_0020E748 returns.
            ctx->SetS32(16, (int)(4784128));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2434528UL);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
            sub_0020E748(ctx, ram);
            // The word at 4784128 + 9400 is read again after the call, so sub_00207090 gets its
            // current value as the third argument. Its first argument is sub_0020E748's result and
            // its second is the caller's first argument.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2434544UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00207090(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252608(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434568U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetS32(2, (int)(4784128));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Follows the same pattern as sub_002525C0 but calls sub_00207400 with only two
            // arguments: sub_0020E748's result, and the caller's first argument kept in register
            // 16.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2434596UL);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u)));
            sub_0020E748(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2434608UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00207400(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252640(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434624U, ctx, ram)) return;
            // Follows three links with no frame or calls: the word at 4784128 + 9400, then the
            // word at offset 332 of that object, then the word at offset 16 of the next object.
            // That last word is the result.
            ctx->SetS32(2, (int)(4784128));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252658(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434648U, ctx, ram)) return;
            // Register 2 is loaded from offset 8 of the argument, and control then goes straight
            // into sub_00252660 with all registers unchanged. That method's OnReturn ends the
            // call, so this method has no return step of its own.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
            sub_00252660(ctx, ram);
        }
        public static unsafe void sub_00252660(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434656U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(31, 2434680UL);
            // Register 16 holds the structure from register 4. It is also the return value, copied
            // into register 2 at the end.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_001DF938(ctx, ram);
            ctx->SetS32(17, (int)1);
            ctx->SetS32(2, (int)(4980736));
            // Register 17 holds 1 and is written both here at offset 16 and later at offset 336.
            // Offset 12 receives 4980736 - 16016, which is 4964720.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(17));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -16016));
            // sub_00262B80 receives offset 20 as its first argument, offset 28 as its second and
            // 260 as its third. The same offset 20 is what sub_00252788 passes on.
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 28));
            ctx->SetS32(6, (int)(260));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 20));
            ctx->SetU64(31, 2434716UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            sub_00262B80(ctx, ram);
            // This clears the three words at offsets 288, 292 and 296, and loads 36 into register
            // 4 ahead of sub_003C03B0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(16) + 288));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetS32(4, (int)(36));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            // Offsets 304 to 332 and 340 are zeroed, and offset 336 is set to 1. Offsets 324 and
            // 332 are overwritten again just after the call below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(0));
            ctx->SetU64(31, 2434780UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340u, ctx->GetU32(0));
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, (int)(5308416));
            // The pointer that sub_003C03B0 returns in register 2 is stored at offset 324, and
            // offset 332 gets 5308416 + 2144, which is 5310560.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, ctx->GetU32(2));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 2144));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(3));
            // Zeroes nine words, offsets 0 to 32 of the returned block. That is 36 bytes, the same
            // amount passed to sub_003C03B0 in register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetU64(31, 2434840UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0));
            // sub_00208208 runs last, on the fully set structure, with register 4 holding the
            // structure pointer.
            sub_00208208(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434864U, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2434880UL);
            // sub_002083E8 is called with the caller's registers as they are. This method then
            // returns 0 whatever that call produced.
            sub_002083E8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252750(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434896U, ctx, ram)) return;
            // This method and the five that follow it, up to sub_00252780, return 0 and do nothing
            // else.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252758(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434904U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252760(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434912U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252768(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434920U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252770(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434928U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252778(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434936U, ctx, ram)) return;
            // No value is set, so register 2 keeps whatever the caller left in it.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252780(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434944U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_00252788(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2434952U, ctx, ram)) return;
            // The two arguments are swapped: sub_00262D98 gets the original second argument first,
            // and the first argument plus 20 second. For example, a structure at 1000 passes 1020.
            ctx->SetS32(2, (int)(ctx->GetS32(4) + 20));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2434976UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00262D98(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_002527D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2435024U, ctx, ram)) return;
            // Returns the constant 1.
            ctx->SetS32(2, (int)1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_002527D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2435032U, ctx, ram)) return;
            // Like sub_002527E0 below, this method returns 0 with no other effect.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        public static unsafe void sub_002527E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2435040U, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
