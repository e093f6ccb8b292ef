/*
 * Two routines work on a CpuContext and a flat RAM byte array, with register 29 used as the stack
 * pointer and register 31 holding the return address. Each returns at once when
 * RuntimeDispatcher.CheckEntry reports true; otherwise it saves the registers it reuses into a
 * stack frame, restores them at the end, and hands register 31 to RuntimeDispatcher.OnReturn.
 * sub_00311390 tests two words of the structure in register 4 and, when both tests pass, makes
 * seven indirect calls through a table reached from the structure in register 5. sub_00311570
 * walks 12-byte records located through sub_0040D9C0 and a frame buffer filled by sub_00350698 and
 * sub_003506B0. It passes the records that fall in a window to sub_00311698 and returns the
 * smallest accepted leading value in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 addresses a structure whose words at +688 and +716 decide whether any call is
        /// made. Register 5 addresses a structure whose word at +96 points to the call table.
        /// Vector registers 16 to 18, FPU registers 20 and 21 and register 31 are spilled to the
        /// 192-byte frame and reloaded before returning.
        /// </summary>
        public static unsafe void sub_00311390(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry address itself, the method returns before
            // opening its frame.
            if (RuntimeDispatcher.CheckEntry(0x311390u, ctx, ram)) return;
            // Opens a 192-byte frame: offsets 0 to 108 hold the argument records built below, and
            // offsets 112 and up hold the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // Register 3 becomes the flag that lets the body run and starts at 0 (register 0 reads
            // as zero), so a zero word at +688 leaves it clear.
            ctx->SetU64(3, ctx->GetU64(0) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184U, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetFpuBits(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688U));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // XOR with 8 leaves zero only for the value 8, so the flag becomes 1 for any
                // nonzero value other than 8: 3 gives 11 and sets it, while 8 gives 0 and leaves
                // it clear.
                ctx->SetU64(2, ctx->GetU64(2) ^ (8UL));
                ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            }
            // The second argument is copied into register 18, a saved register. It serves as the
            // base for every table lookup and first-argument sum below.
            ctx->SetU64(18, ctx->GetU64(5) + (ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // Second gate: the calls run only when the word at +716 is also nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 716U));
                ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Each call follows one pattern. It rereads the table pointer at +96 of the
                    // register-18 structure and takes a signed 16-bit offset and a 32-bit code
                    // address from adjacent slots. It sets register 31 to the resume address, adds
                    // the offset to register 18 to form the first argument, and dispatches through
                    // RuntimeDispatcher.CallIndirect.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
                    // Register 1 carries a constant into FPU register 20. That bit pattern is
                    // reused for several record fields and as the FPU argument of the third call.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    // Reading 16 bits through short sign-extends the offset, so the first argument
                    // can lie before the register-18 base as well as after it.
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300U));
                    // FPU register 21 receives all-zero bits from register 0 and supplies the zero
                    // fields of the records built below.
                    ctx->SetFpuBits(21, ctx->GetU32(0));
                    var _local_call_target_00311500 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x3113FC);
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_local_call_target_00311500, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    // Second call, slots +312/+316, passes 32 in register 5.
                    ctx->SetS32(5, 32);
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316U));
                    var _local_call_target_00311734 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x311414);
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_local_call_target_00311734, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    // Third call, slots +616/+620, passes the FPU 20 constant in FPU register 12.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620U));
                    var _local_call_target_00311774 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x31142C);
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_local_call_target_00311774, ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    // Fourth call, slots +344/+348, reads the table through register 7 and passes
                    // zero in registers 5 and 6.
                    ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 344U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 348U));
                    var _local_call_target_003117A8 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x311448);
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_local_call_target_003117A8, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
                    // Fifth call, slots +472/+476, passes 0, 2, 0, 0 in registers 5 to 8.
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, ctx->GetU64(0) + (ctx->GetU64(0)));
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472U));
                    ctx->SetU64(8, ctx->GetU64(0) + (ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476U));
                    var _local_call_target_003117F4 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x31146C);
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_local_call_target_003117F4, ctx, ram);
                    // The last two calls both use slots +408/+412. Each passes five pointers in
                    // registers 5 to 9 to small records in the frame: register 5 points at sp, 6
                    // at sp+16, 7 at sp+32, and 8 and 9 at per-call records.
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    ctx->SetS32(16, ctx->GetS32(29) + 16);
                    // A second constant is assembled from an upper part ORed with a low 16-bit
                    // value, then moved to FPU register 0.
                    ctx->SetS32(1, 1045168128);
                    ctx->SetU64(1, ctx->GetU64(1) | (52429UL));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(17, ctx->GetS32(29) + 32);
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408U));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                    // Stores are interleaved with the argument setup. The first call sees sp =
                    // {zero, zero}, sp+16 = {FPU20, FPU0}, sp+32 = {zero, FPU20}, sp+48 = {FPU20,
                    // zero} and sp+64 = {zero, zero, zero, FPU20}.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(21));
                    ctx->SetS32(3, ctx->GetS32(29) + 64);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(21));
                    ctx->SetU64(9, ctx->GetU64(3) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetFpuBits(20));
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetFpuBits(0));
                    ctx->SetU64(5, ctx->GetU64(29) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(21));
                    ctx->SetU64(6, ctx->GetU64(16) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(20));
                    ctx->SetU64(7, ctx->GetU64(17) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetFpuBits(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetFpuBits(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetFpuBits(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetFpuBits(20));
                    // Register 3 still holds sp+64, so this store fills the fourth word of that
                    // record.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12U, ctx->GetFpuBits(20));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412U));
                    var _local_call_target_00311900 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x3114E0);
                    ctx->SetS32(8, ctx->GetS32(29) + 48);
                    RuntimeDispatcher.CallIndirect(_local_call_target_00311900, ctx, ram);
                    // The second record call differs from the first in a few fields. sp+4 gets a
                    // new constant and sp+20 gets FPU20. Register 8 points at sp+80 = {FPU20,
                    // zero} and register 9 at sp+96 = {zero, zero, zero, FPU20}.
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96U));
                    ctx->SetS32(3, ctx->GetS32(29) + 96);
                    ctx->SetS32(1, 1061945344);
                    ctx->SetU64(1, ctx->GetU64(1) | (52429UL));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetU64(6, ctx->GetU64(16) + (ctx->GetU64(0)));
                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408U));
                    ctx->SetU64(7, ctx->GetU64(17) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
                    ctx->SetU64(9, ctx->GetU64(3) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(21));
                    ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetFpuBits(20));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetFpuBits(20));
                    ctx->SetU64(5, ctx->GetU64(29) + (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12U, ctx->GetFpuBits(20));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412U));
                    var _local_call_target_00311B2C = ctx->GetU32(2);
                    ctx->SetU64(31, 0x31154C);
                    ctx->SetS32(8, ctx->GetS32(29) + 80);
                    RuntimeDispatcher.CallIndirect(_local_call_target_00311B2C, ctx, ram);
                    // Register 16 was repointed at sp+16 for the record calls, so its saved value
                    // is reloaded before leaving.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
                }
            }
            // The remaining saved registers come back from the frame, and the frame is released by
            // the same 192 bytes taken at entry.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184U));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176U));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Passes the restored return address to the dispatcher.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Arguments in registers 4 to 7 are moved into saved registers 30, 21, 20 and 19.
        /// Registers 20 and 19 define a window from r20 up to r20 + r19 over each record's leading
        /// signed word. The result starts at r20 + r19 and drops to any value in that window that
        /// is below it and that sub_00311698 accepts. Example: with r20 = 100 and r19 = 50 the
        /// result starts at 150; records 90 and 160 are skipped, and accepted 120 then 110 leave
        /// 110; with nothing accepted the result is 150.
        /// </summary>
        public static unsafe void sub_00311570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x311570u, ctx, ram)) return;
            // Opens a 176-byte frame whose bytes below offset 16 form the buffer passed to the
            // sub_0035 helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(7) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(30));
            ctx->SetU64(22, ctx->GetU64(0) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(17));
            ctx->SetU64(30, ctx->GetU64(4) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(18));
            // Register 4 is built in two steps as 5767168 + 21856 = 5789024 for sub_0040D9C0;
            // register 5 carries the word addressed by the second argument.
            ctx->SetS32(4, 5767168);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(23));
            ctx->SetS32(4, ctx->GetS32(4) + 21856);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
            ctx->SetU64(31, 0x3115C0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            sub_0040D9C0(ctx, ram);
            // The lookup result is kept in register 16 so it is still available after
            // sub_00350698.
            ctx->SetU64(16, ctx->GetU64(2) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x3115CC);
            ctx->SetU64(4, ctx->GetU64(29) + (ctx->GetU64(0)));
            // The loop later reads the first word of this buffer as the address of the first
            // record.
            sub_00350698(ctx, ram);
            // The count loaded into register 22 is the word at +156 of the lookup result, reached
            // as register 2 + 4.
            ctx->SetS32(2, ctx->GetS32(16) + 152);
            // A zero lookup result skips sub_003506B0 and leaves register 22 at 0, so no record is
            // visited.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(29) + (ctx->GetU64(0)));
                ctx->SetU64(5, ctx->GetU64(2) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x3115E4);
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                sub_003506B0(ctx, ram);
            }
            // Register 17 holds the running result, and register 23 keeps its starting value r20 +
            // r19 as the fixed upper bound.
            ctx->SetS32(17, ctx->GetS32(20) + (ctx->GetS32(19)));
            ctx->SetU64(16, ctx->GetU64(0) + (ctx->GetU64(0)));
            ctx->SetU64(23, ctx->GetU64(17) + (ctx->GetU64(0)));
            // The count is compared as signed, so a zero or negative count skips the loop.
            // Register 16 is the record index, and register 18 is the byte offset, which grows by
            // 12 each pass.
            if (!(ctx->GetS64(22) <= 0L))
            {
                ctx->SetU64(18, ctx->GetU64(0) + (ctx->GetU64(0)));
                do
                {
                    // The record base is read from the buffer's first word on every pass instead
                    // of being held in a register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(6, ctx->GetS32(2) + (ctx->GetS32(18)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    // A record whose leading value is below register 20 is counted and skipped
                    // without a call.
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(20) ? 1UL : 0UL));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    else
                    {
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(23) ? 1UL : 0UL));
                        // The upper-bound skip applies only when register 19 is non-negative; with
                        // a negative register 19, every record at or above register 20 reaches
                        // sub_00311698.
                        if (!(ctx->GetS64(19) < 0L) && ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        else
                        {
                            // sub_00311698 receives the first and second arguments, the record
                            // address still in register 6, and the record index in register 7.
                            ctx->SetU64(4, ctx->GetU64(30) + (ctx->GetU64(0)));
                            ctx->SetU64(5, ctx->GetU64(21) + (ctx->GetU64(0)));
                            ctx->SetU64(31, 0x311630);
                            ctx->SetU64(7, ctx->GetU64(16) + (ctx->GetU64(0)));
                            sub_00311698(ctx, ram);
                            // The zero test is captured before register 2 is overwritten with the
                            // buffer's first word.
                            bool callResultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (!callResultIsZero)
                            {
                                ctx->SetS32(2, ctx->GetS32(2) + (ctx->GetS32(18)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                // Register 17 is lowered only after a nonzero result and only to a
                                // smaller value, so it ends as the minimum of the accepted values
                                // and the starting bound.
                                ctx->SetU64(3, (ctx->GetS64(4) < ctx->GetS64(17) ? 1UL : 0UL));
                                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(17, ctx->GetU64(4));
                                }
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                    }
                    // The loop test compares the already-incremented index with the count as
                    // signed values, before the offset step.
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(22) ? 1UL : 0UL));
                    ctx->SetS32(18, ctx->GetS32(18) + 12);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            ctx->SetU64(4, ctx->GetU64(29) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x311664);
            ctx->SetS32(5, 2);
            // sub_003505F0 receives the buffer address and 2, whether or not the loop ran.
            sub_003505F0(ctx, ram);
            // The result is placed in register 2 before the saved registers are reloaded.
            ctx->SetU64(2, ctx->GetU64(17) + (ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // Hands the restored return address to the dispatcher once the 176-byte frame is
            // released.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
