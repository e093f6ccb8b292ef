/*
 * Three routines operate on a shared register context and flat memory with MIPS-style conventions:
 * arguments in registers 4 to 9, result in register 2, stack pointer in 29, return address in 31.
 * Each one first asks the dispatcher whether to run, saves callee registers in a stack frame, and
 * restores them before passing the return address to RuntimeDispatcher.OnReturn. sub_001D6938
 * makes a chain of direct calls and calls through function pointers read from tables, then returns
 * -1, 0 or a nonzero result. sub_001D6AB8 and sub_001D6BD8 work on a three-word header of begin,
 * end and capacity-end pointers over 4-byte elements. The first grows capacity to a requested
 * count, and the second inserts one element at a position, doubling storage when full; both
 * allocate through sub_003C0748 with the same fixed arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // 0x001D6938
        public static unsafe void sub_001D6938(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry reports true, the routine returns at once, before the stack pointer or
            // any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x001D6938u, ctx, ram)) return;

            // Opens a 208-byte frame. Saved registers go at offsets 112 to 192 and are reloaded
            // from the same offsets in the epilogue, so those offsets and the 208 adjustment must
            // change together.
            ctx->SetS32(29, ctx->GetS32(29) - 208);
            // Register 2 is built in two steps, 4915200 here and +28168 below, and stored as the
            // first word of the frame. That word is later read back as a pointer whose fields at
            // +24 and +28 drive an indirect call.
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
            // Together with the shift into register 20, shifting left 16 and then arithmetic right
            // 16 sign-extends the low halfword of register 7. For example, 0x0001FFFF becomes -1.
            ctx->SetS32(7, ((Int32)(ctx->GetU32(7)) << (Int32)16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 28168);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
            // Adding register 0, which always reads zero, turns this and similar lines into plain
            // 64-bit copies. Register 19 keeps the second argument as a base pointer, and register
            // 17 keeps register 8, so both survive the calls.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
            // The first and third arguments are spilled to frame offsets 4 and 8. They sit next to
            // offset 0, whose address is later handed to sub_001B7F08.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(4));
            ctx->SetS32(16, ctx->GetS32(29) + 96);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
            ctx->SetS32(5, ctx->GetS32(29) + 24);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU64(31));
            ctx->SetS32(20, (ctx->GetS32(7)) >> (Int32)16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(31, 0x001D698Cu);
            ctx->SetS32(6, 64);
            // sub_00262B80 receives pointers to frame offsets 16 and 24 and the count 64 in
            // register 6. Register 31 is set just before to the address the call returns to.
            sub_00262B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001D699Cu);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_001B7F08 receives frame offset 96, the frame base (so it can see and change the
            // word at offset 0) and the saved register-8 value. Its result, kept in register 18,
            // decides the rest of the routine.
            sub_001B7F08(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at frame offset 0 is loaded before the branch, so the code after it sees
            // whatever the calls left there, not necessarily the value stored at entry.
            var if_964 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            if (if_964)
            {
                // A zero result from sub_001B7F08 skips every further call, and the routine
                // returns -1.
                ctx->SetS32(2, -1);
            }
            else
            {
                // Register 16 takes the word at offset 12 of the base in register 19 and is used
                // as a table. Signed halfwords at +248, +264 and +272 are added to that base to
                // form a first argument, and the words at +252, +268 and +276 are the functions
                // called.
                ctx->SetS32(16, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12U)));
                ctx->SetS32(4, (Int32)((Int16)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U))));
                ctx->SetS32(17, (Int32)((Int16)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 248U))));
                ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U)));
                // First indirect call: its argument is the frame base plus the signed halfword at
                // +24 of the pointer from frame offset 0, and its target is that pointer's word at
                // +28.
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                ctx->SetS32(16, ctx->GetS32(16) + 248);
                var ra_37 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001D69D0u);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(17));
                RuntimeDispatcher.CallIndirect(ra_37, ctx, ram);
                // After the +248 adjustment, offset 4 reads table +252. The target receives, in
                // registers 4 to 9: the adjusted base, the sub_001B7F08 result, the previous
                // call's result, the sign-extended halfword, frame offset 16 and the constant 1.
                ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)));
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(29) + 16);
                ctx->SetS32(9, 1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                var ra_45 = ctx->GetU32(3);
                ctx->SetU64(31, 0x001D69F0u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(ra_45, ctx, ram);
                ctx->SetU64(31, 0x001D69F8u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001DF9F8 runs on the base in register 19. A zero result takes the fallback
                // path; a nonzero result is kept in register 16 as the return value.
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    // Fallback: calls table +268 with the base adjusted by the halfword at +264
                    // and with the sub_001B7F08 result, then calls sub_001DF9F8 again.
                    ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12U)));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(4, (Int32)((Int16)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264U))));
                    ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268U)));
                    var ra_72 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001D6A54u);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ra_72, ctx, ram);
                    ctx->SetU64(31, 0x001D6A5Cu);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_001DF9F8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // Register 5 is set to the sub_001B7F08 result before the test, so the call
                    // that may follow has it.
                    var if_1020 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!if_1020)
                    {
                        ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12U)));
                        ctx->SetS32(4, (Int32)((Int16)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272U))));
                        ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276U)));
                        var ra_94 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001D6A7Cu);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ra_94, ctx, ram);
                        // The second attempt gave a nonzero result, so after calling table +276
                        // that result becomes the return value.
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        // Both sub_001DF9F8 calls returned zero, so the routine returns 0.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                else
                {
                    // If the word at offset 8 of the sub_001B7F08 result is nonzero, sub_003BD250
                    // runs and its result goes with the word at offset 4 to sub_003BFF60. The pair
                    // then runs once more with the result pointer itself as the second argument.
                    ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001D6A18u);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)));
                        ctx->SetU64(31, 0x001D6A24u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 0x001D6A2Cu);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001D6A38u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            // The epilogue uses register 3 so the return value in register 2 survives. It reloads
            // saved registers and overwrites frame offset 0 with a second two-part constant before
            // the frame is released.
            ctx->SetS32(3, 4915200);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
            ctx->SetS32(3, ctx->GetS32(3) + 30712);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Control goes back through the dispatcher with the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // 0x001D6AB8
        public static unsafe void sub_001D6AB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001D6AB8u, ctx, ram)) return;

            // Register 4 points at the header (begin at +0, end at +4, capacity end at +8), and
            // register 5 is the requested element count.
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Capacity in elements is (capacity end - begin) >> 2, compared unsigned with the
            // request. For example, begin 0x1000 and capacity end 0x1010 give 4, so a request of 6
            // grows the storage while 4 or less leaves the header untouched.
            ctx->SetS32(19, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            ctx->SetS32(2, (ctx->GetS32(2)) >> (Int32)2);
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                var if_1128 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(20, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)));
                if (!if_1128)
                {
                    // The byte size is count*4, kept in register 18. sub_003C0748 receives it with
                    // two constants (19088 and 19096 above 4915200), two zeros and 209, and
                    // returns the new storage, which is kept in register 17.
                    ctx->SetS32(2, ((Int32)(ctx->GetU32(5))) << (Int32)2);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, ctx->GetS32(8) + 19096);
                    ctx->SetS32(5, ctx->GetS32(5) + 19088);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 0x001D6B28u);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // sub_00463750 receives the new storage, the old begin and the used byte count end
                // - begin.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001D6B48u);
                ctx->SetS32(6, ctx->GetS32(20) - ctx->GetS32(5));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)));
                ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Boolean LoopCond_1356;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                        LoopCond_1356 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (LoopCond_1356);
                    ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                // The old begin is passed to sub_003C0540 only when it is non-null, so a header
                // whose begin is 0 skips the call.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x001D6B8Cu);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)));
                }
                else
                {
                    ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)));
                }
                // The new header is written as: capacity end = new storage + byte size, begin =
                // new storage, end = new storage + old used bytes, rounded to a multiple of 4 by
                // the shift pair. Continuing the example with old end 0x100C and new storage N:
                // end becomes N+12 and capacity end N+24.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(18));
                ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                ctx->SetS32(2, (ctx->GetS32(2)) >> (Int32)2);
                ctx->SetS32(2, ((Int32)(ctx->GetU32(2))) << (Int32)2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // 0x001D6BD8
        public static unsafe void sub_001D6BD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001D6BD8u, ctx, ram)) return;

            // Register 17 holds the header, register 18 the insert position and register 19 a
            // pointer to the 4-byte value to insert. Register 21 is saved as well because the full
            // path uses it.
            ctx->SetS32(29, ctx->GetS32(29) - 112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U)));
            ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U)));
            // If end differs from capacity end, there is room for one more element in place;
            // otherwise the storage is replaced.
            var if_1260 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            if (!if_1260)
            {
                // A value pointer at or after the position and before end is bumped by 4, because
                // the shift below moves that element up one slot. A pointer outside that range is
                // read as is.
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL : 0UL);
                var if_1276 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                if (!if_1276)
                {
                    ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL : 0UL);
                    ctx->SetS32(16, ctx->GetS32(19) + 4);
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(19));
                    }
                }
                // Copies the last element into the free slot at end. sub_0047C384 then receives
                // position+4, position and end-4-position. Example: begin 0x100, end 0x10C,
                // position 0x104 moves the word at 0x108 to 0x10C and passes 0x108, 0x104 and 4.
                ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4U)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U)));
                ctx->SetS32(6, ctx->GetS32(4) - 4);
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
                ctx->SetU64(31, 0x001D6C48u);
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
                sub_0047C384(ctx, ram);
                // The value is read through the possibly adjusted pointer and stored at the
                // position, and end then advances by 4 (to 0x110 in the example).
                ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U)));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
            }
            else
            {
                // When full, the element count (end - begin) >> 2 is doubled, or set to 1 when
                // there are no elements. Three elements give 6 slots (24 bytes); zero give 1 slot
                // (4 bytes).
                ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, (ctx->GetS32(2)) >> (Int32)2);
                ctx->SetS32(3, ((Int32)(ctx->GetU32(2))) << (Int32)1);
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }
                var if_1352 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ((Int32)(ctx->GetU32(4))) << (Int32)2);
                if (!if_1352)
                {
                    // Same allocation call as in the reserve routine: byte size in register 4,
                    // with the same constants, zeros and 209. Register 20 receives the new
                    // storage, and register 21 keeps the byte size.
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, ctx->GetS32(5) + 19088);
                    ctx->SetS32(8, ctx->GetS32(8) + 19096);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 0x001D6CA8u);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // sub_00463750 receives the new storage, the old begin and the prefix byte count
                // position - begin, which is kept in register 16.
                ctx->SetS32(5, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
                ctx->SetU64(31, 0x001D6CCCu);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                // The value is loaded through register 19 before the old storage reaches
                // sub_003C0540. It is written at register 2 (as the call left it) plus the prefix
                // length.
                ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(4, ctx->GetS32(2) + 4);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                // For the tail, sub_00463750 receives the slot + 4, the position and end -
                // position. The new end is register 2 after this call plus that count. In the
                // example, the slot is at new+4, 8 tail bytes follow, and end becomes new+16.
                ctx->SetS32(16, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U)));
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                ctx->SetU64(31, 0x001D6CF0u);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U)));
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    while (true)
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                    ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                else
                {
                    ctx->SetS32(4, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                var if_1488 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is computed before the call and again after it because sub_003C0540
                // may change it.
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                if (!if_1488)
                {
                    ctx->SetU64(31, 0x001D6D3Cu);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                }
                // The header is rewritten last: end, then capacity end = new storage + byte size,
                // then begin = new storage.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }

}
