/*
 * Resets one record's fill position and then fills it with matching pointers taken from an array
 * of objects. The array runs from the word at register 4 plus 4 up to the word at plus 8. The
 * method first calls sub_00463750 with the record's first two words, then moves the word at +4
 * back by their original distance. It then calls a per-object function through a table for each
 * array element. Elements that return 3 and match the caller's arguments in registers 6, 7 and 8
 * are appended to the record at register 5. The record grows through sub_002407B8 when +4 reaches
 * +8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Raises the stack pointer by 144 before sub_001FAE20 takes its 160-byte frame. The frame
        /// therefore sits 16 bytes below the incoming stack pointer, and the stack pointer ends 144
        /// above it.
        /// </summary>
        public static unsafe void sub_001FAE18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001FAE18u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            sub_001FAE20(ctx, ram);
        }

        public static unsafe void sub_001FAE20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001FAE20u, ctx, ram)) return;
            // Frame layout: registers 16 to 23 are saved as 128-bit values between offsets 32 and
            // 144, and register 31 at 16. Offset 0 is scratch space for the element pointer handed
            // to sub_002407B8.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
            ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Arguments are moved into saved registers so they survive the calls: the record to
            // register 18, the source to register 19, register 7 to 21 and register 6 to 23.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            // Register 22 gets the sign-extended low half of register 8, used later to compare
            // against each element's halfword at +12.
            ctx->SetS32(22, (int)(ctx->GetS32(8) >> 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // The record's first two words become the two arguments of sub_00463750, and register
            // 6 was zeroed as its third.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2076280UL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                bool _cdo0;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    _cdo0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                }
                while (_cdo0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            // The word at +4 is reread after the call and moved back by the original distance
            // between +4 and +0. For example, with 0x1000 and 0x1010 before, and +4 unchanged by
            // the call, it ends at 0x1000.
            ctx->SetS32(3, (int)(ctx->GetS32(16) - ctx->GetS32(17)));
            ctx->SetS32(4, (int)(ctx->GetS32(19) + 4));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            // Walks the word array from the word at register 19 plus 4 to the word at plus 8. An
            // equal pair skips the loop, and register 20 keeps register 19 plus 4 so the end is
            // reread on each pass.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            bool _ctd0 = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!_ctd0)
            {
                // Register 19 no longer holds the source and now holds 3, the value each indirect
                // call result is compared with.
                ctx->SetS32(19, 3);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                while (true)
                {
                    // The target is the word at 36 of the table the element points to at +4. The
                    // signed halfword at 32 is added to the element pointer to form the first
                    // argument.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                    uint _idt0 = ctx->GetU32(2);
                    ctx->SetU64(31, 2076396UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_idt0, ctx, ram);
                    // Only a result of 3 goes on to the field checks; any other result skips to
                    // the next element.
                    if (!(ctx->GetU64(2) == ctx->GetU64(19)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    }
                    else
                    {
                        // An element is kept only if its word at +16 equals the original register
                        // 6 and its word at +24 equals register 7. Its signed halfword at +12 must
                        // also be 0 or equal register 22, so 0x0001FFFE in register 8 matches a
                        // stored 0xFFFE.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        bool _ctd1 = !(ctx->GetU64(2) == ctx->GetU64(23));
                        // The element pointer is parked at stack offset 0 before the +16 test
                        // decides, so sub_002407B8 can take its address in register 6.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                        if (!_ctd1)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                            if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                                goto L_1;
                            }
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12u));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            }
                            else
                            {
                                if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                                    goto L_1;
                                }
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                            bool _ctd2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 4));
                            // If the position at +4 is below the word at +8, there is room. The
                            // element is stored at the old position and +4 advances by 4.
                            // Otherwise, sub_002407B8 gets the record, that position and the stack
                            // slot.
                            if (!_ctd2)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                                bool _cgt0 = true;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(16));
                                if (_cgt0) goto L_0;
                            }
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2076492UL);
                            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_002407B8(ctx, ram);
                        }
                        L_0:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    }
                    // The end bound in register 2 is reloaded from register 20 plus 4 on every
                    // path into this point, so this compare uses the current value.
                    L_1:
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                    // The walk stops only on exact equality, so the end word must lie a multiple
                    // of 4 past the start.
                    if (ctx->GetU64(17) == ctx->GetU64(2)) break;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }
            // Restores the saved registers and register 31 and releases the 160-byte frame before
            // returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
