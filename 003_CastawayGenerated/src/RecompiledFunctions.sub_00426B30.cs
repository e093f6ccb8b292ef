/*
 * Runs one routine against PS2 state held in ctx (registers) and ram (guest memory), with register
 * 29 as the stack pointer. The routine uses a 192-byte frame that saves registers 16–23, 30 and 31
 * and holds local words at sp+0, +16, +20 and +24. The words at +0x13C and +0x140 of the first
 * argument decide between two paths: a short path that only calls sub_00426F80, or a loop. The
 * loop derives a contiguous span from a circular region at first argument +104 and passes it to
 * sub_00430418. It then advances the region's field +12 and the word at +320, and sums
 * sub_00426F80 results until a flag word is set or a limit derived from the second argument is
 * reached. Other routines are reached through function addresses read from tables and passed to
 * RuntimeDispatcher.CallIndirect, so register 31 is loaded with a return address before each call,
 * and every exit restores the saved registers before OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00426B30(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true, the whole body is skipped, including the frame setup, so
            // nothing below may assume it ran.
            if (RuntimeDispatcher.CheckEntry(0x00426B30, ctx, ram)) return;
            // Opens a 192-byte frame, since 0xFFFFFF40 read as an int is -192. Registers 16–23 and
            // 30 are saved as full 128-bit values at +0x30 to +0xB0, and register 31 as 64 bits at
            // +0x20. The epilogue at branchDispatch reads them back from the same offsets, so any
            // change to this layout must change both places.
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF40)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x90)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x60)), ctx->GetVec(21));
            // Adding register 0, which is always zero, is a plain copy. Register 18 keeps the
            // first argument (register 4) for the whole routine, because register 4 is reused as
            // the first argument of every call below.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0xB0)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0xA0)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x80)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x70)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x50)), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x40)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x30)), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0x20)), ctx->GetU64(31));
            // Loads the words at +0x140 and +0x13C of the first argument and sets register 2 to 1
            // when the first is below the second in an unsigned compare. When it is not below, the
            // short path is taken.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)0x140))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)0x13C))));
            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool branchCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Register 21 keeps the second argument (register 5), which later selects the limit,
            // because register 5 itself is reused as a call argument below.
            ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!branchCond)
            {
                // Short path: register 4 still holds the first argument, so sub_00426F80 receives
                // it unchanged. Register 16 is restored here and the rest at branchDispatch.
                // Register 2 is left as it stands after the call.
                ctx->SetU64(31, 0x00426B7C);
                sub_00426F80(ctx, ram);
                bool skipCond = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)0xB0))));
                if (skipCond) goto branchDispatch;
            }
            // Main path. Register 22 and the word at sp+0 hold first argument +124, and the word
            // stored there is read into register 6 as that object's table pointer. The word at
            // sp+16 starts at zero and is later tested as the stop flag.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)0x7C))));
            ctx->SetS32(4, (ctx->GetS32(18) + 124));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(4));
            ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetU32(0));
            // Register 5 becomes -1, because 0xFFFF0000 ORed with 65535 sets all 32 low bits. This
            // is the second argument of this call and of every later call through table entries
            // +16/+20.
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
            // Registers 16 and 20 point at first argument +104. This is the region whose fields
            // +4, +8, +12 and +16 feed the span calculation below.
            ctx->SetS32(16, (ctx->GetS32(18) + 104));
            // Table call pattern used throughout: entry +16 holds a signed 16-bit offset added to
            // the object pointer to form register 4, and entry +20 holds the function address
            // given to CallIndirect.
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 16U))));
            ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 20U)));
            uint temp_r2_54 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426BB8);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
            RuntimeDispatcher.CallIndirect(temp_r2_54, ctx, ram);
            // Span calculation: position = (field +16 + field +12) mod field +8. Start = field +4
            // + position (register 19), length = field +8 - field +12 (register 17), end = field
            // +4 + field +8 (register 3).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12U)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16U)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8U)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(3);
            // Unsigned division. For a zero divisor the code sets LO to all ones and HI to the
            // dividend instead of dividing, and the next line then raises Break with code 7.
            if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)dividend); }
            else { ctx->LO = unchecked((ulong)unchecked((int)(dividend / divisor))); ctx->HI = unchecked((ulong)unchecked((int)(dividend % divisor))); }
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4U)));
            ctx->SetS32(17, (ctx->GetS32(3) - ctx->GetS32(5)));
            ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
            // Only HI, the remainder, is used; the quotient in LO is not read here.
            ctx->SetU64(6, ctx->HI);
            ctx->SetS32(19, (ctx->GetS32(4) + ctx->GetS32(6)));
            // Overshoot = start + length - end; when it is positive, the length is cut so the span
            // stops at end. Example: field +4 = 1000, +8 = 256, +12 = 10, +16 = 240 gives position
            // 250, start 1250, length 246, end 1256. The overshoot is then 240, so the length
            // becomes 6.
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(17)));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            if (ctx->GetS64(2) > 0)
            {
                ctx->SetS32(17, (ctx->GetS32(17) - ctx->GetS32(2)));
            }
            // The limit word at sp+20 starts at zero and stays zero when the second argument is 2.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20U), ctx->GetU32(0));
            // Calls table entries +24/+28 of the object stored at sp+0, with that object pointer
            // also in register 5. This pairs with the +16/+20 call made on the same object above.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
            uint temp_r2_112 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426C14);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_112, ctx, ram);
            // Chooses the limit from the second argument in register 21, using a signed compare
            // with 2. A value of 1 skips this block and stores half the computed value, and 2
            // stores nothing, leaving zero. Any other value, negatives included, stores the full
            // value.
            ctx->SetS32(3, 1);
            bool cond_05 = ctx->GetU64(21) == ctx->GetU64(3);
            ctx->SetU64(2, ((ctx->GetS64(21) < 2) ? 1UL : 0UL));
            if (!cond_05)
            {
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    // Second argument below 2 but not 1.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 100U)));
                }
                else
                {
                    ctx->SetS32(2, 2);
                    if (ctx->GetU64(21) == ctx->GetU64(2))
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24U), ctx->GetU32(0));
                        goto block_23;
                    }
                    // Second argument above 2.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 100U)));
                }
                // Register 16 gets a fixed address built from two constants and becomes the first
                // argument of sub_00439C88. The second argument is the result of a table call on
                // the object at first argument +100, using entries +72/+76 of the table held at
                // that object's +40.
                ctx->SetS32(16, 5832704);
                ctx->SetS32(16, (ctx->GetS32(16) + 28304));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40U)));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72U))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76U)));
                uint temp_r2_159 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00426C54);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_r2_159, ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00426C60);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00439C88(ctx, ram);
                bool skipCond_3 = true;
                // The result of sub_00439C88 becomes the limit unchanged; the jump skips the
                // halving below, and sp+24 is cleared at block_26.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20U), ctx->GetU32(2));
                if (skipCond_3) goto block_26;
            }
            // Second argument 1: the same calls as above, except that the result is halved by a
            // logical right shift, so 301 becomes 150.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 100U)));
            ctx->SetS32(16, 5832704);
            ctx->SetS32(16, (ctx->GetS32(16) + 28304));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40U)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76U)));
            uint temp_r2_256 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426C88);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_256, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00426C94);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00439C88(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20U), ctx->GetU32(2));
        // The accumulator at sp+24 starts at zero, collects the results of sub_00426F80 and is
        // returned in register 2 when the loop ends.
        block_26:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24U), ctx->GetU32(0));
        block_23:
            ctx->SetU64(21, (ctx->GetU64(20) + ctx->GetU64(0)));
            bool skipCond_4 = true;
            ctx->SetU64(30, (ctx->GetU64(22) + ctx->GetU64(0)));
            if (skipCond_4) goto block_28;
        block_27:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16U)));
            bool cond_08 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24U)));
            if (cond_08)
            {
                goto block_29;
            }
        block_28:
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(30));
            }
            else
            {
                // Transfer: gets a value from the object at first argument +100 (entries +72/+76),
                // then calls sub_00430418. Its arguments in order are the fixed address, that
                // value, the start (register 19), the length (register 17), the address sp+16 and
                // 1. The result, kept in register 16, is added to the region's field +12 and to
                // the word at first argument +320.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 100U)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40U)));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72U))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76U)));
                uint temp_r2_294 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00426CDC);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_r2_294, ctx, ram);
                // Register 23 is set to sp+16 here and reused as the fourth argument by the second
                // transfer.
                ctx->SetS32(23, (ctx->GetS32(29) + 16));
                ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetS32(9, 1);
                ctx->SetS32(4, 5832704);
                ctx->SetS32(4, (ctx->GetS32(4) + 28304));
                ctx->SetU64(31, 0x00426D00);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00430418(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(30));
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)0xFFFF0000));
                // The +16/+20 call with -1 and the +24/+28 call on the object at first argument
                // +124 enclose the update of field +12, as in the setup.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124U)));
                ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
                uint temp_r2_364 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00426D24);
                ctx->SetS32(4, (ctx->GetS32(30) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_r2_364, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 12U)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 12U), ctx->GetU32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
                uint temp_r2_402 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00426D48);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_r2_402, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 320U)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(16)));
                // When the result equals the length, the whole span was taken, so unless the flag
                // at sp+16 is set, the span is computed again from the updated field +12. Because
                // position is taken modulo field +8, the new span can begin again at field +4.
                bool branchCond_2 = !((ctx->GetU64(16) == ctx->GetU64(17)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 320U), ctx->GetU32(3));
                if (!branchCond_2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16U)));
                    if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(30));
                        goto block_36;
                    }
                    // Second pass: the same span calculation, zero-length exit and transfer, with
                    // the same argument order, using register 22 for sp+0 and register 20 for the
                    // region.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(22));
                    ctx->SetS32(5, unchecked((int)0xFFFF0000));
                    ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124U)));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
                    uint temp_r2_450 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00426D84);
                    ctx->SetS32(4, (ctx->GetS32(22) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_r2_450, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 12U)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 16U)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8U)));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                    dividend = ctx->GetU32(2);
                    divisor = ctx->GetU32(3);
                    if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)dividend); }
                    else { ctx->LO = unchecked((ulong)unchecked((int)(dividend / divisor))); ctx->HI = unchecked((ulong)unchecked((int)(dividend % divisor))); }
                    if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                    ctx->SetS32(17, (ctx->GetS32(3) - ctx->GetS32(5)));
                    ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetU64(6, ctx->HI);
                    ctx->SetS32(19, (ctx->GetS32(4) + ctx->GetS32(6)));
                    ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(17)));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    if (ctx->GetS64(2) > 0)
                    {
                        ctx->SetS32(17, (ctx->GetS32(17) - ctx->GetS32(2)));
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
                    uint temp_r2_508 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00426DDC);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_r2_508, ctx, ram);
                    // Nothing remains after the first transfer, so no second transfer runs.
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(30));
                        goto block_36;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 100U)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40U)));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72U))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76U)));
                    uint temp_r2_536 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00426DFC);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_r2_536, ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(8, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, (ctx->GetS32(4) + 28304));
                    ctx->SetS32(9, 1);
                    ctx->SetU64(31, 0x00426E1C);
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00430418(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(22));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, unchecked((int)0xFFFF0000));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124U)));
                    ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
                    uint temp_r2_601 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00426E40);
                    ctx->SetS32(4, (ctx->GetS32(22) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_r2_601, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 12U)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 12U), ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 24U))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28U)));
                    uint temp_r2_640 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00426E64);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_r2_640, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 320U)));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 320U), ctx->GetU32(3));
                }
                // A partial first transfer, where the result differs from the length, also ends up
                // here.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(30));
            }
        // After the transfers, the span is recomputed for the region. Registers 17 and 19 from
        // this calculation carry over unchanged into the next pass of block_28.
        block_36:
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124U)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
            uint temp_r2_688 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426E90);
            ctx->SetS32(4, (ctx->GetS32(30) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_688, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 12U)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 16U)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8U)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
            uint loopDividend = ctx->GetU32(2);
            uint loopDivisor = ctx->GetU32(3);
            if (loopDivisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)loopDividend); }
            else { ctx->LO = unchecked((ulong)unchecked((int)(loopDividend / loopDivisor))); ctx->HI = unchecked((ulong)unchecked((int)(loopDividend % loopDivisor))); }
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4U)));
            ctx->SetS32(17, (ctx->GetS32(3) - ctx->GetS32(5)));
            ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetU64(6, ctx->HI);
            ctx->SetS32(19, (ctx->GetS32(4) + ctx->GetS32(6)));
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(17)));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            if (ctx->GetS64(2) > 0)
            {
                ctx->SetS32(17, (ctx->GetS32(17) - ctx->GetS32(2)));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
            uint temp_r2_746 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426EE8);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_746, ctx, ram);
            // Another pair of table calls encloses the read of the region's fields +8 and +12.
            // Register 16 ends up as field +8 minus field +12.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(22));
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(5, (ctx->GetU64(5) | unchecked((ulong)65535UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124U)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
            uint temp_r2_788 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426F08);
            ctx->SetS32(4, (ctx->GetS32(22) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_788, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 12U)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8U)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
            ctx->SetS32(16, (ctx->GetS32(16) - ctx->GetS32(5)));
            uint temp_r2_834 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00426F2C);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_r2_834, ctx, ram);
            // sub_00426F80 receives the first argument, and its register 2 result is added to the
            // accumulator at sp+24.
            ctx->SetU64(31, 0x00426F34);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00426F80(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24U)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20U)));
            // Unsigned compare: the loop continues while the limit at sp+20 is below field +8
            // minus field +12. With a limit of 0 it repeats whenever that difference is nonzero,
            // until the flag at sp+16 stops it.
            ctx->SetU64(16, ((ctx->GetU64(2) < ctx->GetU64(16)) ? 1UL : 0UL));
            bool cond_18 = !((ctx->GetU64(16) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24U), ctx->GetU32(3));
            if (cond_18)
            {
                goto block_27;
            }
            // Normal exit returns the accumulator in register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24U)));
        block_29:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176U)));
        branchDispatch:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160U)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144U)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128U)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112U)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96U)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80U)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64U)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32U)));
            ctx->SetS32(29, (ctx->GetS32(29) + 192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
