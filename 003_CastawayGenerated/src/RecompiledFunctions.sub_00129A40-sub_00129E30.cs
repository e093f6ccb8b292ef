/*
 * Each routine works on a shared CpuContext register file and a flat RAM buffer, and follows the
 * MIPS calling convention: arguments arrive in registers 4 to 7, results leave in register 2 (or
 * FPU register 0), register 29 is the stack pointer and register 31 holds the return address
 * passed to RuntimeDispatcher.OnReturn. The non-leaf routines first move register 29 down, spill
 * the callee-saved registers they use and register 31 into that frame, and restore them in reverse
 * before returning. Calls to other routines are direct sub_ calls or
 * RuntimeDispatcher.CallIndirect through pointers read from RAM, with register 31 set just before
 * each call. Two routines choose a path through a jump table in RAM: an index is bounds-checked,
 * scaled by 4, and the loaded target is matched against known labels, with
 * RuntimeDispatcher.JumpIndirect for any other target.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4 and a second value in register 5. It scales the
        /// float at object+64 by the ratio of two integers read through a global pointer and makes
        /// one indirect call through that global. It then calls sub_00402D30, sub_00402E40 and
        /// sub_00402E88 on the handle at object+172, and ends with an indirect call through a table
        /// reached from that handle, which receives the second argument.
        /// </summary>
        public static unsafe void sub_00129A40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x129A40u, ctx, ram)) return;
            // Opens a 96-byte frame: registers 16 and 17 go to +64 and +48, register 31 to +32,
            // FPU registers 21 and 20 to +88 and +80, and +0 to +31 hold the small arrays built
            // below.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Adding register 0, which always reads as zero, is a plain copy: register 16 keeps
            // the object pointer and register 17 keeps the second argument across every call that
            // follows.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
            // Register 4 receives the pointer stored in the global word at the address loaded into
            // register 2 plus 1832; all later reads at +0, +24 and +28 go through it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
            // The words at +28 and +24 are signed integers, so each is converted to float with
            // Ps2Float.CvtSW before it is used in arithmetic.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // The constant is loaded into register 1 and copied bit-for-bit into FPU register 21,
            // which is callee-saved, so the same pattern is still available after the calls for
            // the stack stores below.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 336u));
            // Worked example: if object+64 holds 2.0, the word at +28 is 640 and the word at +24
            // is 480, then FPU register 20 becomes 2.0 * 640 / 480, about 2.667, which is later
            // passed in FPU register 12.
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 340u));
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
            // The word at +340 of the table reached from the global is the call target, and the
            // signed halfword at +336 is added to the global pointer in register 4 before the
            // call, so the callee receives an adjusted pointer.
            uint __t7 = ctx->GetU32(3);
            ctx->SetU64(31, 1219232UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(__t7, ctx, ram);
            // Arguments for sub_00402D30: FPU registers 12 and 13 get the scaled value and the
            // float result of the indirect call, registers 14 and 15 get the floats at object+164
            // and +168, and register 4 gets the handle at object+172.
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
            ctx->SetFpuBits(13, ctx->GetFpuBits(0));
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            ctx->SetU64(31, 1219256UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00402D30(ctx, ram);
            // Builds a three-word array at the stack top, with 0, 0 and the FPU register 21
            // pattern, and passes it in register 7. Registers 5 and 6 point to object+20 and
            // object+32, and register 4 gets the handle at object+172 again.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 32));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(21));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(31, 1219288UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            sub_00402E40(ctx, ram);
            // Builds a four-word array at stack+16, with 0, 0 and the FPU register 21 pattern
            // twice, for sub_00402E88; register 5 points to it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(21));
            ctx->SetU64(31, 1219320UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(21));
            sub_00402E88(ctx, ram);
            // The last indirect call repeats the adjust-and-call pattern: from the handle at
            // object+172 it loads the table pointer at +156, adds the signed halfword at table+16
            // to the handle and calls the word at table+20, with the second argument in register
            // 5.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint __t43 = ctx->GetU32(3);
            ctx->SetU64(31, 1219348UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__t43, ctx, ram);
            // Restores the saved registers from the same offsets used on entry, then releases the
            // 96-byte frame before returning through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object pointer in register 4 and a record pointer in register 5. After calling
        /// sub_0027BD20, it picks a mode number and a float pair, calls sub_001292E0 with them and
        /// then calls sub_001E65C8 with the word at object+68. The choice depends on whether that
        /// call returned 6 and on the word at record+12.
        /// </summary>
        public static unsafe void sub_00129B30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x129B30u, ctx, ram)) return;
            // Opens a 48-byte frame: register 16 at +32, register 17 at +16 and register 31 at +0;
            // registers 16 and 17 then keep the two arguments across calls.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetS32(4, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 1219412UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -28696));
            // The result of sub_0027BD20 in register 2 is compared with 6, which picks between the
            // direct branch below and the jump table.
            sub_0027BD20(ctx, ram);
            ctx->SetS32(3, 6);
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
            else
            {
                // When the result is 6, the word at record+12 is tested directly: if it is zero,
                // sub_001292E0 gets mode 8 in register 5, and any non-zero value leads to mode 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                bool nonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!nonZero)
                {
                    // Path for mode 8: FPU register 12 gets the constant and FPU register 13 gets
                    // zero bits. Register 6 is then set to a different base offset (-22108) from
                    // the one the shared path uses (-22136), before it joins the sub_001E65C8
                    // call.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetFpuBits(13, ctx->GetU32(0));
                    ctx->SetU64(31, 1219456UL);
                    ctx->SetS32(5, 8);
                    sub_001292E0(ctx, ram);
                    ctx->SetS32(6, 5308416);
                    ctx->SetS32(7, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -22108));
                    goto L_call_1e65c8;
                }
                // A negative value, a value below 3 and a value of 3 or more all end with register
                // 5 set to 0 and the same FPU arguments; only the order of the copies differs, so
                // every non-zero word gives mode 0.
                bool negative = ctx->GetS64(2) < 0L;
                ctx->SetU64(2, (ctx->GetS64(2) < 3L ? 1UL : 0UL));
                if (!negative)
                {
                    bool atLeastThree = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!atLeastThree)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetFpuBits(13, ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        goto L_call_1292e0;
                    }
                }
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(13, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_call_1292e0;
            }
            // The comparison is unsigned, so a negative word at record+12 also counts as out of
            // range. Indices 52 and above skip both calls and go straight to the restore.
            ctx->SetU64(2, (ctx->GetU64(3) < 52UL ? 1UL : 0UL));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (outOfRange) goto L_129d18;
            // The table address is the fixed base plus index * 4. For example, index 5 reads the
            // word 20 bytes past the base, and that word is the target to jump to.
            ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -26896));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint __t45 = ctx->GetU32(4);
            // Known targets are split into three value ranges before the switch; each range only
            // narrows the search and does not change which label is reached.
            if (__t45 <= 1219668u)
            {
                switch (__t45)
                {
                    case 1219572u: goto L_129bf4;
                    case 1219604u: goto L_129c14;
                    case 1219636u: goto L_129c34;
                    case 1219668u: goto L_129c54;
                }
            }
            else if (__t45 <= 1219732u)
            {
                switch (__t45)
                {
                    case 1219700u: goto L_129c74;
                    case 1219732u: goto L_129c94;
                }
            }
            else
            {
                switch (__t45)
                {
                    case 1219804u: goto L_129cdc;
                    case 1219864u: goto L_129d18;
                }
            }
            // A table entry that matches none of the known labels is passed to
            // RuntimeDispatcher.JumpIndirect, and this method returns without restoring its frame.
            RuntimeDispatcher.JumpIndirect(__t45, ctx, ram);
            return;
// The table cases differ only in the mode in register 5 (1 to 7). Each sets FPU register 12 to the
// same constant as the other paths, and FPU register 13 to a second constant built from an upper
// half and OR-ed low bits.
L_129bf4: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 1);
            goto L_call_1292e0;
L_129c14: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 4);
            goto L_call_1292e0;
L_129c34: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 2);
            goto L_call_1292e0;
L_129c54: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 3);
            goto L_call_1292e0;
L_129c74: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 5);
            goto L_call_1292e0;
L_129c94: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetS32(5, 6);
// Shared tail for modes 0 to 6: after sub_001292E0, register 4 gets the word at object+68,
// register 5 is zero, and registers 6 and 7 are two addresses built from one base with different
// negative offsets.
L_call_1292e0: ;
            ctx->SetU64(31, 1219768UL);
            sub_001292E0(ctx, ram);
            ctx->SetS32(6, 5308416);
            ctx->SetS32(7, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -22136));
// Entry point for both the mode-8 path and the shared path; register 6 already differs between
// them, and register 7 is completed here.
L_call_1e65c8: ;
            ctx->SetS32(7, unchecked(ctx->GetS32(7) + -22048));
            ctx->SetU64(31, 1219796UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E65C8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            goto L_restore;
// Mode 7 repeats the shared tail in full instead of joining it, then falls into the restore of
// register 16.
L_129cdc: ;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetU64(31, 1219836UL);
            ctx->SetS32(5, 7);
            sub_001292E0(ctx, ram);
            ctx->SetS32(6, 5308416);
            ctx->SetS32(7, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -22136));
            ctx->SetS32(7, unchecked(ctx->GetS32(7) + -22048));
            ctx->SetU64(31, 1219864UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E65C8(ctx, ram);
// Reached by mode 7 and by any out-of-range or skip-target index; register 16 is restored here,
// while the shared tail restores it before jumping past.
L_129d18: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
// Register 17 and register 31 are restored and the 48-byte frame released. Register 2 is not set
// here, so it keeps whatever the last call or comparison left in it.
L_restore: ;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 the address of a 24-byte element, or 0. Register 5 goes to
        /// sub_00143BD8 to get a slot number, and the low byte of register 6 is the element index.
        /// Register 4 only selects which of two name addresses is passed to sub_00455140.
        /// </summary>
        public static unsafe void sub_00129D30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x129D30u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Only the low 8 bits of the index are kept, so it lies in 0 to 255, and the later
            // multiply by 24 cannot overflow 32 bits.
            ctx->SetU64(19, ctx->GetU64(6) & 255UL);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1219928UL);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            // Register 17 keeps the slot number returned by sub_00143BD8. A result of 127 skips
            // all other work and returns 0.
            sub_00143BD8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 127);
            bool isSentinel = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetS32(2, 5308416);
            if (!isSentinel)
            {
                // Register 16 gets the global word at base+20184. If it is zero, it is filled from
                // the return value of sub_004127D8 for this call only; the shown code does not
                // write it back to the global.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, 4915200);
                }
                else
                {
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(5, 707395584);
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + -9800));
                    ctx->SetU64(5, ctx->GetU64(5) | 62569UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1219984UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 4915200);
                }
                // Calls sub_00455030 with that handle and a fixed address. Its result goes to
                // sub_00455140 as the second argument, and that result is the table whose slots
                // are indexed below.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1220004UL);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -26656));
                sub_00455030(ctx, ram);
                // A non-zero first argument selects the address at offset -27688 and zero selects
                // -26632, as the third argument of sub_00455140; both paths then make the same
                // call.
                bool noOwner = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!noOwner)
                {
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(6, unchecked(ctx->GetS32(2) + -27688));
                    goto L_call_455140;
                }
                ctx->SetS32(2, 4915200);
                ctx->SetS32(6, unchecked(ctx->GetS32(2) + -26632));
L_call_455140: ;
                ctx->SetU64(31, 1220040UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // A null table gives a return value of 0. Register 2 is cleared before the test,
                // so the early exit already has its result in place.
                bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (isNull) goto L_restore;
                // Loads the pointer in slot number * 4 of the table. A null pointer counts as zero
                // elements; otherwise the word stored 4 bytes before the pointed-to data is read
                // as the element count.
                ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 2));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                }
                // The signed test index < count is the only bounds check. Index values equal to or
                // above the count, and any count of zero or less, fall through to the zero return.
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2) ? 1UL : 0UL));
                bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 24);
                if (!notBelow)
                {
                    // Worked example: slot 3 and index 2 read the pointer at table+12. If the
                    // count before it is 5, the result is that pointer plus 2 * 24 = 48. Only the
                    // low word of the product in LO is used.
                    ctx->SetS32(4, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    long prod = (long)ctx->GetS32(19) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(2, unchecked((int)ctx->LO));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    goto L_restore;
                }
            }
            // Reached when sub_00143BD8 returned 127 or when the index is not below the count;
            // both cases return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L_restore: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Leaf routine with no stack frame. It maps an index in register 4 to a constant in
        /// register 2 through a 26-entry jump table, and any index outside that range returns 40.
        /// </summary>
        public static unsafe void sub_00129E30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x129E30u, ctx, ram)) return;
            // The comparison is unsigned, so negative inputs appear as very large values and take
            // the out-of-range path, which returns 40.
            ctx->SetU64(2, (ctx->GetU64(4) < 26UL ? 1UL : 0UL));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!outOfRange)
            {
                // The entry address is the fixed table base plus index * 4. For example, index 3
                // reads the word 12 bytes past the base.
                ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 2));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -26592));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint __t100 = ctx->GetU32(4);
                if (__t100 <= 1220220u)
                {
                    switch (__t100)
                    {
                        case 1220180u: goto L_129e54;
                        case 1220188u: goto L_129e5c;
                        case 1220196u: goto L_129e64;
                        case 1220204u: goto L_129e6c;
                        case 1220212u: goto L_129e74;
                        case 1220220u: goto L_129e7c;
                    }
                }
                else if (__t100 <= 1220244u)
                {
                    switch (__t100)
                    {
                        case 1220228u: goto L_129e84;
                        case 1220236u: goto L_129e8c;
                        case 1220244u: goto L_129e94;
                    }
                }
                else if (__t100 <= 1220260u)
                {
                    switch (__t100)
                    {
                        case 1220252u: goto L_129e9c;
                        case 1220260u: goto L_129ea4;
                    }
                }
                else
                {
                    switch (__t100)
                    {
                        case 1220268u: goto L_129eac;
                        case 1220276u: goto L_129eb4;
                    }
                }
                // A table word that matches no known label is passed to
                // RuntimeDispatcher.JumpIndirect and this method returns at once; register 2 then
                // holds the base address set before the test.
                RuntimeDispatcher.JumpIndirect(__t100, ctx, ram);
                return;
// Each label loads one constant from 26 to 40 and returns at once. Several table entries may point
// to the same label, so the table contents, not the index alone, decide the result.
L_129e54: ;
                ctx->SetS32(2, 29);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e5c: ;
                ctx->SetS32(2, 26);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e64: ;
                ctx->SetS32(2, 28);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e6c: ;
                ctx->SetS32(2, 30);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e74: ;
                ctx->SetS32(2, 39);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e7c: ;
                ctx->SetS32(2, 40);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e84: ;
                ctx->SetS32(2, 31);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e8c: ;
                ctx->SetS32(2, 32);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e94: ;
                ctx->SetS32(2, 27);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129e9c: ;
                ctx->SetS32(2, 33);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129ea4: ;
                ctx->SetS32(2, 34);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129eac: ;
                ctx->SetS32(2, 35);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_129eb4: ;
                ctx->SetS32(2, 36);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            }
            // Default result for an index of 26 or more. It is the same value as the label that
            // returns 40, so the same result can come from the table or from the bounds check.
            ctx->SetS32(2, 40);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
