/*
 * These methods run MIPS-style routines on a register context: register 29 is the stack pointer,
 * 31 the return address, 4 to 8 carry arguments and 2 the result, and register 0 reads as zero, so
 * "x + reg 0" is a plain copy. Routines that make calls reserve a stack frame, save register 31
 * and, when used, 128-bit registers 16 and 17, then restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn. Most routines treat their first argument as an object whose first
 * word holds a table address. Each table entry pairs a signed halfword, added to the object
 * address to form the first argument, with a call address in the following word. sub_00456CB8
 * fills the object's default fields, sub_00456D08 rewrites the table word in three stages while
 * calling out, and sub_00456AF8 and sub_00456DC8 dispatch through the table before doing further
 * work.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4 and a value in register 5, and does nothing when that
        /// value is zero. Otherwise it dispatches through the table entry at 104/108 and clears the
        /// fields at 24 and 20, passing each nonzero one to sub_003BFF60 when its flag allows. It
        /// then calls sub_0044A888 with the object and the value and sets bit 0 of the word at 32.
        /// </summary>
        public static unsafe void sub_00456AF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456AF8, ctx, ram)) return;
            // 48-byte frame: return address at sp+0, register 17 at sp+16, register 16 at sp+32.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Registers 16 and 17 keep the object and the second argument across every call below,
            // because calls may overwrite argument registers 4 to 8.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The test is taken before the store on the next line, but that store does not touch
            // register 17, so the result is the same.
            bool __cond_456150 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!__cond_456150) {
                // Read the table address from the object, then read the halfword offset at 104 and
                // the call address at 108. The offset is added to the object address in register
                // 4. Register 5 still holds the caller's second argument at the call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
                uint temp_jump_target_1_456160 = ctx->GetU32(3);
                ctx->SetU64(31, 0x456B28UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(temp_jump_target_1_456160, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                // Register 5 is reloaded with the saved second argument because the indirect call
                // may have changed it; sub_0044A888 needs it later if the block below is skipped.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                bool __cond_45616c = ctx->GetU64(2) == ctx->GetU64(0);
                if (!__cond_45616c) {
                    ctx->SetU64(31, 0x456B3CUL);
                    // The result of sub_003BD250 in register 2 becomes the first argument of
                    // sub_003BFF60, and the field value at 24 becomes the second.
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    ctx->SetU64(31, 0x456B48UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    // Bit 1 (mask 2) of the flags word at 32 decides whether the field at 20 is
                    // passed to sub_003BFF60 before being cleared. The field is set to zero either
                    // way.
                    ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                    bool __cond_456190 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (__cond_456190) {
                        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                    } else {
                        ctx->SetU64(31, 0x456B60UL);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                        ctx->SetU64(31, 0x456B6CUL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                    }
                    // The field at 24 is cleared only on this path, where it was nonzero and has
                    // already been handed to sub_003BFF60.
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
                    // The calls above overwrite register 5, so the saved second argument is
                    // restored for sub_0044A888.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x456B80UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0044A888(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                // Sets bit 0 of the flags word while keeping the other bits, including the bit 1
                // tested above.
                ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
            }
            // Restores registers 16, 17 and 31 from the offsets where they were saved, then
            // releases the 48-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls sub_003BD250, passes its result with 20 and 0 to sub_003BFB58, then runs
        /// sub_00456CB8 on what that returns. The result in register 2 is the address sub_00456CB8
        /// hands back. The initializer writes bytes 0 through 19 of that address.
        /// </summary>
        public static unsafe void sub_00456BA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456BA0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x456BB0UL);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 0 + 20);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x456BC0UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, 0x456BC8UL);
            // Register 2 now holds the result of sub_003BFB58; it is copied into the argument
            // register.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00456CB8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Forwards the caller's register 4 unchanged to sub_00456CB8. The frame exists only to
        /// keep register 31 across the call.
        /// </summary>
        public static unsafe void sub_00456BD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456BD8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x456BE8UL);
            sub_00456CB8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls sub_00456D08 on the same object with 2 in register 5. Bit 0 of that value is
        /// clear, so the final sub_003BFF60 call in sub_00456D08 is skipped.
        /// </summary>
        public static unsafe void sub_00456BF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456BF8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x456C08UL);
            ctx->SetS32(5, 0 + 2);
            sub_00456D08(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Does nothing when the object pointer is zero. Otherwise it dispatches through the table
        /// entry at 48/52 with 3 as the second argument.
        /// </summary>
        public static unsafe void sub_00456C18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456C18, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // The object is copied into register 6 because register 4 is replaced by the adjusted
            // address before the call.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            bool __cond_4568ac = ctx->GetU64(6) == ctx->GetU64(0);
            if (!__cond_4568ac) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetS32(5, 0 + 3);
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                uint temp_jump_target_1_4568c8 = ctx->GetU32(3);
                ctx->SetU64(31, 0x456C40UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(temp_jump_target_1_4568c8, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns the constant 6029312 - 27000 = 6002312 (0x5B9688) in register 2 and touches no
        /// memory.
        /// </summary>
        public static unsafe void sub_00456C50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456C50, ctx, ram)) return;
            ctx->SetS32(2, 6029312);
            ctx->SetS32(2, ctx->GetS32(2) + -27000);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_00456C60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456C60, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // The offset is a uint, so the addition wraps modulo 2^32: 6029312 + 4294940308 -
            // 4294967296 = 6002324 (0x5B9694), 12 bytes above the value sub_00456C50 returns.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940308));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_00456C70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456C70, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // Wraps the same way to 6002328 (0x5B9698), the word after the one sub_00456C60 reads.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940312));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static unsafe void sub_00456C80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456C80, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // Wraps to 6002332 (0x5B969C), just after the word read by sub_00456C70, and loads
            // only a halfword, zero-extended rather than sign-extended.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294940316));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Writes default fields into the object at register 4 and returns that same address in
        /// register 2. Offset 0 gets the table address 0x504D20 (5242880 + 19744), offsets 4 and 8
        /// get 0, the halfword at 12 gets 1, the halfword at 14 gets 0, and the word at 16 gets its
        /// masked value.
        /// </summary>
        public static unsafe void sub_00456CB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456CB8, ctx, ram)) return;
            /* 0000000000456cb8 lw $2, 0x10($4) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            /* 0000000000456cbc lui $3, 0xff00 */
            ctx->SetS32(3, -16777216);
            /* 0000000000456cc0 lui $6, 0x100 */
            ctx->SetS32(6, 16777216);
            /* 0000000000456cc4 lui $5, 0x1ff */
            ctx->SetS32(5, 33488896);
            /* 0000000000456cc8 and $2, $2, $3 */
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            /* 0000000000456ccc ori $5, $5, 0xffff */
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
            ctx->SetS32(7, 0 + 1);
            // Masking the top byte, setting bit 24 and then applying 0x01FFFFFF always leaves
            // exactly 0x01000000. For example, 0xABCDEF12 becomes 0xAB000000, stays 0xAB000000
            // after the OR, and ends as 0x01000000.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write16(ctx,ram, ctx->GetU32(4) + 12, (ushort)ctx->GetU32(7));
            ctx->SetS32(3, ctx->GetS32(3) + 19744);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(4) + 0, ctx->GetU32(3));
            // The return value is the object address itself, so callers such as sub_00456BA0 get
            // back the pointer they passed in.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write16(ctx,ram, ctx->GetU32(4) + 14, (ushort)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes the object in register 4 and a flags value in register 5. Each of the three writes
        /// to offset 0 comes before the calls that follow it, so sub_00456D88 dispatches through
        /// table 0x504D20. sub_00412B00 sees 0x505C08 in that word.
        /// </summary>
        public static unsafe void sub_00456D08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456D08, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 19744);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            // The table word is set to 0x504D20 (5242880 + 19744), the same value sub_00456CB8
            // writes.
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            ctx->SetU64(31, 0x456D30UL);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00456D88(ctx, ram);
            ctx->SetS32(2, 5242880);
            // The field at 4 is read before the second table store. When it is nonzero, it is
            // passed to sub_00412B00 as the first argument, with the object as the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 23560);
            bool __cond_456b0c = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            if (!__cond_456b0c) {
                ctx->SetU64(31, 0x456D4CUL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412B00(ctx, ram);
            }
            ctx->SetS32(2, 4915200);
            ctx->SetU64(3, ctx->GetU64(17) & 1UL);
            // The third table value is 4915200 + 14048 = 0x4B36E0. Only bit 0 of the saved flags
            // decides the last call, so the value 2 from sub_00456BF8 skips it.
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            bool __cond_456b58 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            if (!__cond_456b58) {
                ctx->SetU64(31, 0x456D68UL);
                sub_003BD250(ctx, ram);
                // As elsewhere in this file, the sub_003BD250 result becomes the first argument of
                // sub_003BFF60; here the object itself is the second.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x456D74UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Dispatches through the table entry at 104/108 of the object in register 4, adding the
        /// signed offset to the object address. At the call, register 5 holds the target address,
        /// not the caller's second argument.
        /// </summary>
        public static unsafe void sub_00456D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456D88, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetS32(3, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
            uint temp_jump_target_1_456da0 = ctx->GetU32(5);
            ctx->SetU64(31, 0x456DA4UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(temp_jump_target_1_456da0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns at once without changing any register.
        /// </summary>
        public static unsafe void sub_00456DB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456DB0, ctx, ram)) return;
            /* 0000000000456db0 jr $ra */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns at once without changing any register.
        /// </summary>
        public static unsafe void sub_00456DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456DB8, ctx, ram)) return;
            /* 0000000000456db8 jr $ra */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns 1 in register 2 and nothing else.
        /// </summary>
        public static unsafe void sub_00456DC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456DC0, ctx, ram)) return;
            /* 0000000000456dc0 addiu $2, $0, 0x1 */
            ctx->SetS32(2, 0 + 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Dispatches through the table entry at 104/108 of the object. Then, when the second
        /// argument is nonzero, it fills a 32-byte stack area at sp+0 and passes it to
        /// sub_003C5DA8. If that call returns nonzero, the low 24 bits of the area's word at 16 are
        /// merged into the object's word at 16, and the object dispatches through table entry
        /// 112/116.
        /// </summary>
        public static unsafe void sub_00456DC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x456DC8, ctx, ram)) return;
            // 80-byte frame: the area at sp+0 to sp+31 holds local data, register 31 goes at
            // sp+32, register 17 at sp+48 and register 16 at sp+64.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
            uint temp_jump_target_1_456df0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x456DF4UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(temp_jump_target_1_456df0, ctx, ram);
            // A zero second argument skips every stack-area call, so neither sub_003D9A80 nor
            // sub_003D9AB0 runs on that path.
            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            } else {
                ctx->SetU64(31, 0x456E04UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9A80(ctx, ram);
                // The high half (1163067392) and the low half (17745) are combined into a single
                // 32-bit third argument; registers 7 and 8 both carry 1.
                ctx->SetS32(6, 1163067392);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | 17745UL);
                ctx->SetS32(7, 0 + 1);
                ctx->SetU64(31, 0x456E20UL);
                ctx->SetS32(8, 0 + 1);
                sub_003C5DA8(ctx, ram);
                // Both outcomes end with sub_003D9AB0(area, 2). Only the nonzero result runs
                // sub_003D9B48, the field merge and the second table dispatch first.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x456E34UL);
                    ctx->SetS32(5, 0 + 2);
                    sub_003D9AB0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                } else {
                    ctx->SetU64(31, 0x456E44UL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D9B48(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // 16711680 | 65535 = 0x00FFFFFF. The object keeps the top byte of its word at
                    // 16 and takes the low 24 bits from the stack area. For example, 0x01000000
                    // and 0x12345678 give 0x01345678.
                    ctx->SetS32(2, 16711680);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetS32(5, -16777216);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
                    // The table address was read into register 6 before the store, and the entry
                    // at 112/116 is used the same way as 104/108: the signed offset is added to
                    // the object address.
                    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 112)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 116));
                    uint temp_jump_target_1_456e90 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x456E7CUL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(temp_jump_target_1_456e90, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x456E88UL);
                    ctx->SetS32(5, 0 + 2);
                    sub_003D9AB0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                }
            }
            // Register 16 is restored inside each branch; register 17 and the return address are
            // restored here for all paths before the frame is released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
