/*
 * Implements a group of routines that work on an emulated register file and byte-addressed RAM.
 * Each routine starts with a RuntimeDispatcher.CheckEntry gate that can end the call early, and
 * most finish with RuntimeDispatcher.OnReturn on the address held in register 31. Arguments arrive
 * in registers 4 to 7 and results come back in register 2. Routines that make nested calls move
 * register 29 down to carve a stack frame, save there register 31 and whichever of registers 16 to
 * 18 they overwrite, and restore them before returning. Several routines share a 32-bit flags word
 * at offset 0xC4 of the object in register 4: sub_00294AC0 and sub_00294CE8 set bit 10,
 * sub_00294B98 clears it, and sub_00294BD8 can set bit 12.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Copies a 0x3C-byte block from offset 0x3D4 of the object onto the stack and hands that
        /// copy to sub_0028BFE8. If the result is nonzero, it calls a handler found through the
        /// object's table, then calls sub_00142DD8 and sub_00141A48 with a record built on the
        /// stack.
        /// </summary>
        public static unsafe void sub_002949A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002949A0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetU64(31));
            // Each left/right load pair reads one 8-byte piece with no alignment requirement. The
            // left half addresses the piece's last byte (0x3DB) and the right half its first
            // (0x3D4), so together they cover 0x3D4 to 0x3DB.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 0x3dbU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0x3d4U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 0x3e3U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 0x3dcU);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 0x3ebU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 0x3e4U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 0x3f3U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 0x3ecU);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0xfU);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x17U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x10U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x1fU);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x18U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 0x3fbU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0x3f4U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 0x403U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 0x3fcU);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 0x40bU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 0x404U);
            // The last 4 bytes, at 0x40C, move with a plain 32-bit read. This finishes the copy at
            // stack offsets 0 to 0x3B, below the saved registers at 0x40 and up.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40cU));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x2fU);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x28U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x37U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x30U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38U, ctx->GetU32(7));
            // Register 31 takes the value the callee passes to OnReturn. Register 4 still holds
            // the object and register 5 points at the stack copy.
            ctx->SetU64(31, 2705976ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0028BFE8(ctx, ram);
            // The result is kept in register 18 so it survives the later calls. A zero result
            // skips all remaining work and goes straight to the epilogue.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            var bc = ctx->GetU64(18) == ctx->GetU64(0);
            // Register 16 is reloaded before the branch and again at the end of the nonzero path,
            // because that path reuses it for a constant.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
            if (!bc) {
                // The object's pointer at 0x84 leads to a table. That table's signed halfword at
                // 0xA0 is added to the object pointer to form the first argument, and its word at
                // 0xA4 is the call target. Register 5 carries the value from sub_0028BFE8.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x84U));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa0U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xa4U));
                uint c = ctx->GetU32(2);
                ctx->SetU64(31, 2706012ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
                // After the handler, a 0x18-byte record is built at the stack pointer. Word 0 is
                // 2, word 4 is a constant, word 8 is the handler's result, word 0xC is the
                // sub_0028BFE8 result, and words 0x10 and 0x14 are the object's fields at 0xA0 and
                // 0xA4.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xa0U));
                ctx->SetS32(16, 4980736);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xa4U));
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 32488));
                // The first argument to sub_00142DD8 is the object's word at 0xB8, and the second
                // is the record's address.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xb8U));
                ctx->SetS32(3, 2);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0cU, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14U, ctx->GetU32(6));
                ctx->SetU64(31, 2706068ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04U, ctx->GetU32(16));
                sub_00142DD8(ctx, ram);
                // Word 4 is stored again after sub_00142DD8 returns, so sub_00141A48 sees the
                // constant there whatever that call left in the slot. The record is passed in
                // register 4 and 2 in register 5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04U, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2706084ul);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
            }
            // The epilogue restores registers 17, 18 and 31 from the frame and releases its 0x80
            // bytes.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls the object's handler, found through its table pointer at 0x84 (signed offset
        /// halfword at 0x70, target word at 0x74), with the adjusted object pointer as first
        /// argument. It then sets bit 10 (value 1024) of the flags word at 0xC4.
        /// </summary>
        public static unsafe void sub_00294AC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294AC0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x84U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x70U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x74U));
            uint b = ctx->GetU32(3);
            ctx->SetU64(31, 2706148ul);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(b, ctx, ram);
            // The flags word is read only after the handler returns, so any change the handler
            // made to it is kept and bit 10 is added on top.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc4U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc4U, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x20));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns 1 in register 2 when the object's word at 0x90 is zero, or when that word has
        /// just been passed to sub_00277398. Returns 0 when either sub_0027F0C0 or sub_0027F110
        /// gives a nonzero answer for it.
        /// </summary>
        public static unsafe void sub_00294B00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294B00, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x40));
            // Register 2 holds the upper part of a fixed global address. The word at its offset
            // 0x4F20 goes into register 17 and is the first argument to each of the three calls.
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 18 starts at 0 and becomes the return value unless a path sets it to 1.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90U));
            var bc = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4f20U));
            // A zero word at 0x90 needs no checks, so the routine returns 1 at once.
            if (!bc) {
                ctx->SetS32(18, 1);
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            } else {
                ctx->SetU64(31, 2706236ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027F0C0(ctx, ram);
                // A nonzero answer ends the routine with 0. Otherwise the word at 0x90 is read
                // again for the next call, because register 5 need not survive the first call.
                bc = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bc) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90U));
                    ctx->SetU64(31, 2706256ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027F110(ctx, ram);
                    bc = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!bc) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90U));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2706280ul);
                        ctx->SetS32(18, 1);
                        sub_00277398(ctx, ram);
                        // Whatever 0x90 holds after sub_00277398 returns is moved to 0x94 and 0x90
                        // is cleared. For example, 0x1234 at 0x90 leaves 0 at 0x90 and 0x1234 at
                        // 0x94.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90U, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94U, ctx->GetU32(3));
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Raises register 29 by 0x60 and continues into sub_00294B98 without a return step of its
        /// own. That routine returns the pointer to the value it received, so the stack pointer
        /// ends 0x60 higher than on entry.
        /// </summary>
        public static unsafe void sub_00294B90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294B90, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));
            sub_00294B98(ctx, ram);
            return;
        }

        /// <summary>
        /// Calls sub_0028DB48 with the object still in register 4. It then stores 33 into a global
        /// word at 4784128 + 0x2908 and clears bit 10 of the flags at 0xC4.
        /// </summary>
        public static unsafe void sub_00294B98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294B98, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2706348ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0028DB48(ctx, ram);
            // The flags are read after the call, so changes made by sub_0028DB48 are kept apart
            // from bit 10.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc4U));
            ctx->SetS32(5, 33);
            ctx->SetS32(2, 4784128);
            // -1025 is all ones except bit 10, so the AND clears only that bit. For example, 0xC00
            // becomes 0x800.
            ctx->SetS32(4, -1025);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x2908U, ctx->GetU32(5));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc4U, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x20));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls sub_001249A0 with 12 in register 5. A nonzero result returns at once. A zero
        /// result sets bit 12, clears the word at 0x374, releases the pointer at 0xD0 and updates
        /// global state.
        /// </summary>
        public static unsafe void sub_00294BD8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294BD8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x30));
            ctx->SetS32(5, 12);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2706424ul);
            // 196 is 0xC4, so the first argument points at the flags word itself rather than at
            // the object.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 196));
            sub_001249A0(ctx, ram);
            bool bc = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (bc) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            } else {
                // Bit 12 (value 4096) is set, and word 0x374 is cleared before the new flags are
                // written back.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc4U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd0U));
                ctx->SetU64(2, ctx->GetU64(2) | 4096UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x374U, ctx->GetU32(0));
                // A nonzero pointer at 0xD0, still in register 4, is passed to sub_00279AB8 and
                // the field is then zeroed. A zero pointer skips both steps.
                bc = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc4U, ctx->GetU32(2));
                if (!bc) {
                    ctx->SetU64(31, 2706464ul);
                    sub_00279AB8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xd0U, ctx->GetU32(0));
                }
                // Register 17 points at a global block at 5308416 + 19376. When that block's word
                // at 0x48 is nonzero, sub_002704A8 is called with 8.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(17, (int)(ctx->GetS32(2) + 19376));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48U));
                if ((ctx->GetU64(3) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88U));
                } else {
                    ctx->SetU64(31, 2706496ul);
                    ctx->SetS32(4, 8);
                    sub_002704A8(ctx, ram);
                    // On both paths the object's pointer at 0x88 is read after any call, so the
                    // value used below is current.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88U));
                }
                ctx->SetS32(4, 1);
                // The record at the 0x88 pointer has a word at 0x2C that is compared with 1. Only
                // on a match is the global block's word at 0xB8 cleared.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2cU));
                if ((ctx->GetU64(3) == ctx->GetU64(4))) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xb8U, ctx->GetU32(0));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x30));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Dispatches through a descriptor passed in register 4. The signed halfword at 2 chooses
        /// between a table entry and the descriptor's own target, the word at 8 is the object, and
        /// the halfword at 0 adjusts the object pointer.
        /// </summary>
        public static unsafe void sub_00294C68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294C68, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x20));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2U));
            // A non-negative index n at offset 2 selects a table. The table pointer is the word
            // stored at the object plus the signed halfword at offset 4. The entry used is the 8
            // bytes ending at table + 8n, that is entry n−1; for n = 3 it spans table+16 to
            // table+23.
            bool bc = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8U));
            if (!bc) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4U));
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                // The left/right pair reads the entry's 8 bytes without an alignment requirement
                // and copies them to the stack. The target word is then read from stack offset 4
                // and the halfword offset from stack offset 0.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffU);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            } else {
                // A negative index means the descriptor's own word at offset 4 is the target and
                // no table is read.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
            }
            // The argument is the object plus the descriptor's halfword at 0, plus the entry's
            // halfword on the table path. For example, object 0x1000, descriptor offset 8 and
            // entry offset -4 give 0x1004.
            bool d = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            if (!d) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            uint f = ctx->GetU32(3);
            ctx->SetU64(31, 2706640ul);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // Register 5 reaches the target unchanged from the caller, register 6 holds the
            // descriptor and register 7 holds the index.
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x20));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns right after the entry check and changes no registers or memory itself.
        /// </summary>
        public static unsafe void sub_00294CE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294CE0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Sets bit 10 of the flags word at 0xC4 and then calls sub_002BB5E0 with object + 212
        /// (0xD4) in register 4.
        /// </summary>
        public static unsafe void sub_00294CE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294CE8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x10));
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(3) + 212));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc4U));
            ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
            ctx->SetU64(31, 2706696ul);
            // Unlike sub_00294AC0, the flag is written before the call, so sub_002BB5E0 already
            // sees bit 10 set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xc4U, ctx->GetU32(2));
            sub_002BB5E0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Performs the same descriptor dispatch as sub_00294C68, step for step. Only the value
        /// loaded into register 31 before the indirect call differs.
        /// </summary>
        public static unsafe void sub_00294D18(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00294D18, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x20));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2U));
            bool bc = ctx->GetS64(7) < 0L;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8U));
            if (!bc) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4U));
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffU);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            } else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
            }
            // As in sub_00294C68, a negative index uses only the descriptor's halfword at 0 as the
            // offset. A non-negative index adds the entry's halfword to it.
            bool d = ctx->GetS64(7) < 0L;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            if (!d) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            // The target is read before register 4 is overwritten with the adjusted object
            // pointer. Register 31 is reloaded from the frame after the call, since the callee may
            // change it.
            uint f = ctx->GetU32(3);
            ctx->SetU64(31, 2706816ul);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x20));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
