/*
 * Translated R5900 routines that share a CpuContext register file and the ram byte array.
 * Arguments arrive in registers 4 to 8 and results leave in register 2 or FPU register 0, while
 * registers 16 to 20 and return register 31 are saved in stack frames addressed through register
 * 29. sub_004629A8 and sub_00462A58 call sub_00463140 and test its result against a four-bit mask
 * chosen by an index; they then yield either 0.0 or an integer from a per-index table scaled by a
 * float. sub_00462B08, sub_00462B48 and sub_00462BB8 return 1 or 0 and may set the word at offset
 * 0x78 of the structure that offset 0x200 points to; once that word is set, later calls with a
 * nonzero flag argument return 0. sub_00462BB8 searches a table of 8-byte entries with
 * sub_0047D150, passing it sub_00462B88 as the comparison routine. Every function first asks
 * RuntimeDispatcher.CheckEntry and skips its body when that returns true.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled R5900 functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled function at address 0x004629A8.
        /// </summary>
        public static void sub_004629A8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is built and
            // no register changes here.
            if (RuntimeDispatcher.CheckEntry(0x004629A8u, ctx, ram))
            {
                return;
            }
            // Opens a 64-byte frame. Registers 16, 17 and 18 are saved as full 128-bit values at
            // 0x30, 0x20 and 0x10, and register 31 at 0, because the body overwrites all four and
            // the epilogue must restore them.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));  // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));  // sq
            // Arguments move into callee-saved registers before the call can clobber them: 16 gets
            // register 5 (used below as an index), 17 gets register 4 (used as a base address) and
            // 18 gets register 6 (used to pick a column); register 7 then becomes the callee's
            // second argument.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));  // sq
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // or
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));  // sd
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // or
            // Register 31 is loaded as a jal would load it before sub_00463140 runs.
            ctx->SetU64(31, 0x004629D0);  // jal
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));  // or
            sub_00463140(ctx, ram);
            // The callee's result in register 2 is kept in register 3 for the mask test.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // or
            // The mask is chosen by the index in register 16: 0 selects 0xF0000 and 1 selects
            // 0xF00000. Any other value skips the test and goes straight to the table lookup with
            // register 2 = index*4.
            bool cond_00462A9C = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 983040);  // lui
            bool skipMaskTest = false;
            if(!cond_00462A9C) {
                ctx->SetS32(2, 1);  // addiu
                bool cond_00462AA0 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);  // sll
                if(cond_00462AA0) {
                    skipMaskTest = true;
                } else {
                    ctx->SetS32(2, 15728640);  // lui
                }
            }
            bool zeroResult = false;
            if(!skipMaskTest) {
                // If any bit of the callee's result falls inside the mask, the result is 0.0,
                // because register 0 reads as zero and mtc1 copies those zero bits into FPU
                // register 0. Example: index 1 and result 0x00300000 give 0x00300000 & 0xF00000 ≠
                // 0, so 0.0.
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));  // and
                bool cond_00462AC0 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is set to index*4 on both paths, though only the lookup path uses it.
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);  // sll
                if(!cond_00462AC0) {
                    ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq
                    zeroResult = true;
                }
            }
            if(!zeroResult) {
                // Reads the word at base + index*4 + 0x18c. When it is zero, the column is
                // register 18 as is; otherwise the column becomes 1 if register 18 is zero and 0
                // if it is not.
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));  // addu
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18c));  // lw
                bool cond_00462AD4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or
                if(!cond_00462AD4) {
                    ctx->SetU64(4, ctx->GetU64(18) < 1UL ? 1UL : 0UL);  // slti
                }
                // The element offset is column*4 + index*8, so each index owns a pair of 4-byte
                // slots. Example: index 1 and column 1 give 4 + 8 = 12.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);  // sll
                ctx->SetS32(3, (int)ctx->GetU32(16) << 3);  // sll
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu
                // The same offset addresses two tables: an integer at base + offset + 0x194, and a
                // float at (word at base + 0x200) + offset + 0x28.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x200));  // lw
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));  // addu
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));  // addu
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x194));  // lwc1
                // The integer is converted to single precision and multiplied by the float, and
                // the product in FPU register 0 is the result. Continuing the example, the integer
                // comes from base + 0x1a0.
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));  // cvt.s.w
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x28));  // lwc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s
                // Register 16 is reloaded on both branches, so the shared epilogue restores only
                // 17, 18 and 31 before releasing the frame.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));  // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));  // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));  // ld
            ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu
            // Control leaves through the dispatcher using the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Recompiled function at address 0x00462A58.
        /// </summary>
        public static void sub_00462A58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462A58u, ctx, ram))
            {
                return;
            }
            // The prologue and argument moves are identical to those of sub_004629A8; only the
            // return address loaded before the call and the float offset differ.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));  // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));  // sq
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));  // sq
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // or
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));  // sd
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // or
            ctx->SetU64(31, 0x00462A80);  // jal
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));  // or
            sub_00463140(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // or
            // The mask rules match sub_004629A8: index 0 uses 0xF0000, index 1 uses 0xF00000, and
            // other values skip to the lookup.
            bool cond_00462A9C = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 983040);  // lui
            bool skipMaskTest = false;
            if(!cond_00462A9C) {
                ctx->SetS32(2, 1);  // addiu
                bool cond_00462AA0 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);  // sll
                if(cond_00462AA0) {
                    skipMaskTest = true;
                } else {
                    ctx->SetS32(2, 15728640);  // lui
                }
            }
            bool zeroResult = false;
            if(!skipMaskTest) {
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));  // and
                bool cond_00462AC0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);  // sll
                if(!cond_00462AC0) {
                    ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq
                    zeroResult = true;
                }
            }
            if(!zeroResult) {
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));  // addu
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18c));  // lw
                bool cond_00462AD4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or
                if(!cond_00462AD4) {
                    ctx->SetU64(4, ctx->GetU64(18) < 1UL ? 1UL : 0UL);  // slti
                }
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);  // sll
                ctx->SetS32(3, (int)ctx->GetU32(16) << 3);  // sll
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x200));  // lw
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));  // addu
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));  // addu
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x194));  // lwc1
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));  // cvt.s.w
                // Reads the float at offset 0x38 rather than 0x28, so the same index and column
                // scale the integer by a different entry of the structure behind base + 0x200.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38));  // lwc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));  // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));  // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));  // ld
            ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Recompiled function at address 0x00462B08.
        /// </summary>
        public static void sub_00462B08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462B08u, ctx, ram))
            {
                return;
            }
            // All-bits test: register 5 & register 7 must equal register 7. Example: 0x6 & 0x2 =
            // 0x2 passes, while 0x4 & 0x6 = 0x4 fails; a zero mask in register 7 always passes.
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(7));  // and
            bool cond_00462B2C = ctx->GetU64(5) == ctx->GetU64(7);
            if(cond_00462B2C) {
                // With a zero flag in register 6, a passing test alone returns 1 and the word at
                // offset 0x78 is left untouched.
                bool cond_00462B34 = ctx->GetU64(6) == ctx->GetU64(0);
                if(cond_00462B34) {
                    ctx->SetS32(2, 1);  // addiu
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Otherwise the word at (word at object + 0x200) + 0x78 decides. If it is zero, it
                // is set to 1 and 1 is returned, so a later call on the same object with a nonzero
                // flag finds it set and returns 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x200));  // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x78));  // lw
                bool cond_00462B50 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 1);  // addiu
                if(!cond_00462B50) {
                    ctx->SetS32(2, 1);  // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x78, ctx->GetU32(3));  // sw
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // A failed mask test or an already-set word returns 0 in register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Recompiled function at address 0x00462B48.
        /// </summary>
        public static void sub_00462B48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462B48u, ctx, ram))
            {
                return;
            }
            // Any-bit test: it passes when registers 5 and 7 share at least one set bit, so a zero
            // mask in register 7 always fails. The rest matches sub_00462B08, including the word
            // at offset 0x78.
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(7));  // and
            bool cond_00462B6C = ctx->GetU64(5) == ctx->GetU64(0);
            if(!cond_00462B6C) {
                bool cond_00462B74 = ctx->GetU64(6) == ctx->GetU64(0);
                if(cond_00462B74) {
                    ctx->SetS32(2, 1);  // addiu
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x200));  // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x78));  // lw
                bool cond_00462B90 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 1);  // addiu
                if(!cond_00462B90) {
                    ctx->SetS32(2, 1);  // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x78, ctx->GetU32(3));  // sw
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Recompiled function at address 0x00462B88.
        /// </summary>
        public static void sub_00462B88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462B88u, ctx, ram))
            {
                return;
            }
            // Three-way comparison of the words at the addresses in registers 4 and 5, compared as
            // 64-bit unsigned register values. The result in register 2 is -1 when the first is
            // smaller, 1 when it is larger and 0 when they are equal. Example: 3 against 5 gives
            // -1, and 5 against 3 gives 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(5) ? 1UL : 0UL);  // slt
            bool cond_00462BBC = ctx->GetU64(2) == ctx->GetU64(0);
            // This is computed before the branch so the fall-through path already holds 1 or 0;
            // only the smaller case overwrites it with -1.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(4) ? 1UL : 0UL);  // slt
            if(!cond_00462BBC) {
                ctx->SetS32(2, -1);  // addiu
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Recompiled function at address 0x00462BB0.
        /// </summary>
        public static void sub_00462BB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462BB0u, ctx, ram))
            {
                return;
            }
            // Releases 48 bytes of stack and continues in sub_00462BB8 with the arguments
            // unchanged; that function then opens its own 112-byte frame from the raised stack
            // pointer.
            ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu
            sub_00462BB8(ctx, ram);  // j
        }
        /// <summary>
        /// Recompiled function at address 0x00462BB8.
        /// </summary>
        public static void sub_00462BB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00462BB8u, ctx, ram))
            {
                return;
            }
            // Opens a 112-byte frame that saves registers 16 to 20 as 128-bit values and register
            // 31 at 0x10; offset 0 is scratch space for the search key.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(16));  // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(17));  // sq
            // Arguments are kept in callee-saved registers: 16 holds the object address, 17 the
            // key, 18 the flag from register 8, and 19 and 20 the two masks from registers 7 and
            // 6.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(18));  // sq
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(19));  // sq
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));  // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(20));  // sq
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));  // or
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));  // sd
            // With a nonzero flag, an already-set word at (word at object + 0x200) + 0x78 ends the
            // call early with 0 in register 2, before any search.
            bool cond_00462BE4 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));  // or
            bool alreadyFlagged = false;
            if(!cond_00462BE4) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x200));  // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x78));  // lw
                bool cond_00462C04 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
                alreadyFlagged = cond_00462C04;
            }
            if(!alreadyFlagged) {
                bool cond_00462BEC = ctx->GetU64(17) == ctx->GetU64(0);
                // The key is stored at frame offset 0 so that its address can be passed to the
                // search; a zero key skips the search and yields no entry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU32(17));  // sw
                if(!cond_00462BEC) {
                    // lui 0x460000 plus 11144 (0x2B88) builds 0x00462B88, the entry of
                    // sub_00462B88, which is passed in register 8. Register 4 points at the stored
                    // key, registers 5 and 6 come from object + 0x1a4 and + 0x1a8, and register 7
                    // is 8, matching the 8-byte entries walked below.
                    ctx->SetS32(8, 4587520);  // lui
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1a4));  // lw
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1a8));  // lw
                    ctx->SetS32(8, ctx->GetS32(8) + 11144);  // addiu
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or
                    ctx->SetU64(31, 0x00462C20);  // jal
                    ctx->SetS32(7, 8);  // addiu
                    sub_0047D150(ctx, ram);
                    // The result of sub_0047D150 is used as an entry address, with zero meaning no
                    // entry.
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // or
                    bool cond_00462C20 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));  // or
                    if(!cond_00462C20) {
                        // A matching entry may not be the first with that key, so the code steps
                        // back 8 bytes at a time while the previous entry's first word equals the
                        // key, stopping at the table start read from object + 0x1a4. Example: with
                        // keys 5,7,7,7 and a hit on the third entry, it moves back to the second.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1a4));  // lw
                        bool cond_00462C28 = ctx->GetU64(3) == ctx->GetU64(5);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0));  // lw
                        if(!cond_00462C28) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffff8));  // lw
                            bool cond_00462C38 = ctx->GetU64(2) == ctx->GetU64(4);
                            if(cond_00462C38) {
                                ctx->SetS32(3, ctx->GetS32(3) + -8);  // addiu
                                while(ctx->GetU64(3) != ctx->GetU64(5)) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffff8));  // lw
                                    if(ctx->GetU64(2) != ctx->GetU64(4)) {
                                        break;
                                    }
                                    ctx->SetS32(3, ctx->GetS32(3) + -8);  // addiu
                                }
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));  // or
                    }
                } else {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // or
                }
                // No entry gives 0; otherwise the entry's first word must equal the key before its
                // flags word at +4 is examined.
                bool cond_00462CB8 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
                if(!cond_00462CB8) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw
                    bool cond_00462CCC = !(ctx->GetU64(2) == ctx->GetU64(17));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
                    if(!cond_00462CCC) {
                        ctx->SetS32(5, 1);  // addiu
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));  // lw
                        while(true) {
                            // An entry succeeds when its flags share a bit with the mask in
                            // register 20 and every flag bit lies inside the mask in register 19.
                            // Example: flags 0x3 with register 20 = 0x1 and register 19 = 0x7
                            // succeed, but with register 19 = 0x1 they fail because 0x1 & 0x3 ≠
                            // 0x3.
                            ctx->SetU64(2, ctx->GetU64(20) & ctx->GetU64(3));  // and
                            bool cond_00462CF4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(19) & ctx->GetU64(3));  // and
                            if(!cond_00462CF4) {
                                bool cond_00462D00 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                if(!cond_00462D00) {
                                    bool cond_00462D08 = ctx->GetU64(18) == ctx->GetU64(0);
                                    // On success with a nonzero flag, the word at offset 0x78 is
                                    // set from register 5, which holds 1, and the result is 1.
                                    if(!cond_00462D08) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x200));  // lw
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x78, ctx->GetU32(5));  // sw
                                    }
                                    ctx->SetS32(2, 1);  // addiu
                                    break;
                                }
                            }
                            // Moves to the next 8-byte entry. The scan ends with 0 when the
                            // address wraps to zero or the key no longer matches, so only the run
                            // of equal keys is tested.
                            ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu
                            bool cond_00462D30 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
                            if(cond_00462D30) {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw
                            bool cond_00462D44 = !(ctx->GetU64(2) == ctx->GetU64(17));
                            if(cond_00462D44) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));  // lw
                        }
                    }
                }
            }
            // The epilogue restores all five saved registers and register 31 and releases 112
            // bytes, leaving the 1 or 0 result in register 2.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));  // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));  // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));  // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));  // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));  // ld
            ctx->SetS32(29, ctx->GetS32(29) + 112);  // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
