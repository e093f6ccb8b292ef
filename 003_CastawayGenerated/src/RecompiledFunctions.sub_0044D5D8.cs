/*
 * Resizes a record at a0 whose word at +0 addresses an array of 28-byte elements, with a count at
 * +4 and a capacity at +8, to the count in a1 and the capacity in a2 (a1 when a2 is zero). A zero
 * capacity passes the array to sub_00412CE0 and clears all three words. A capacity equal to the
 * stored one only rewrites the count. Otherwise sub_00412C50 returns a block of capacity×28 bytes,
 * the smaller of old and new counts is copied into it, the old array goes to sub_00412CE0, and the
 * record takes the new address, count and capacity. Registers follow the MIPS roles: 4–6
 * arguments, 2 result, 29 stack, 31 return address, 16–22 callee-saved.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0044D5D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, the function returns before
            // touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x0044D5D8u, ctx, ram)) return;
            // Opens a 0x80-byte frame; registers 16–22 are saved as 128-bit values at sp+0x10
            // through sp+0x70 and the return address at sp+0, all reloaded at the end before the
            // frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -0x80);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x60u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x50u, ctx->GetVec(18));
            // Register 17 keeps the record address and 18 the requested count for the whole call;
            // 19 starts as the count and may be replaced by the capacity argument below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x40u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x70u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x30u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x10u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU64(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU64(29) + 0x20u, ctx->GetVec(21));
            // Register 21 holds the old count; register 2 is set when the new count is below it.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
            bool _t1 = ctx->GetU64(2) == ctx->GetU64(0);
            // A nonzero a2 becomes the capacity; otherwise capacity equals the requested count, so
            // a1=5, a2=0 gives 5.
            if (ctx->GetU64(6) != 0) { ctx->SetU64(19, ctx->GetU64(6)); }
            if (!_t1) {
                // Counts from old−new−1 down to −1, taking old−new steps (old 5, new 2 visits 2,
                // 1, 0, −1); the body changes only register 3.
                ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
                ctx->SetS32(2, -0x1);
                ctx->SetS32(3, ctx->GetS32(3) + -0x1);
                while (ctx->GetU64(3) != ctx->GetU64(2)) {
                    ctx->SetS32(3, ctx->GetS32(3) + -0x1);
                }
            }
            // A zero capacity skips to the branch that clears the record.
            if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x8u));
                // Register 2 holds the stored capacity; a match means no new block is needed.
                bool _t2 = !(ctx->GetU64(2) == ctx->GetU64(19));
                // 0x1C is the 28-byte element size, used as the multiplier if a new block is
                // requested.
                ctx->SetS32(5, 0x1C);
                if (!_t2) {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u, (uint)ctx->GetU64(18));
                    // Register 22 is set when the count grows (old below new) and drives the
                    // count-down before the registers are reloaded.
                    ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                } else {
                    ctx->SetS32(16, 0x590000);
                    // Byte size is capacity×28, e.g. capacity 10 gives 280; the 64-bit product
                    // also fills LO and HI.
                    long _mulRes3 = (long)ctx->GetS32(19) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)(_mulRes3);
                    ctx->HI = (ulong)(int)(_mulRes3 >> 32);
                    ctx->SetS32(5, (int)(_mulRes3));
                    ctx->SetS32(4, ctx->GetS32(16) + -0x40C0);
                    ctx->SetS32(6, 0x10);
                    ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                    // Shifting left and then right by 32 clears the upper half, zero-extending the
                    // 32-bit size.
                    ctx->SetU64(5, ctx->GetU64(5) << 32);
                    // Register 31 gets the guest address the callee returns to through the
                    // dispatcher.
                    ctx->SetU64(31, 0x0044D6A0u);
                    ctx->SetU64(5, ctx->GetU64(5) >> 32);
                    sub_00412C50(ctx, ram);
                    // Register 20 keeps the address returned by sub_00412C50; a zero result leaves
                    // the record's three words unchanged.
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!(ctx->GetU64(20) == ctx->GetU64(0))) {
                        // With no old array, only the capacity is written before the new address
                        // and count.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                        if (ctx->GetU64(5) == ctx->GetU64(0)) {
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x8u, (uint)ctx->GetU64(19));
                        } else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u));
                            // Register 6 becomes the smaller of old and new counts: old 7, new 4
                            // gives 4; old 2, new 4 gives 2.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(18)); }
                            bool _t4 = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(6) + -0x1);
                            if (!_t4) {
                                ctx->SetS32(3, -0x1);
                                ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                                bool _t7;
                                do {
                                    _t7 = ctx->GetU64(2) != ctx->GetU64(3);
                                    ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                                } while (_t7);
                            }
                            ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                            bool _t5 = ctx->GetU64(6) == ctx->GetU64(0);
                            // The copy runs register 6 times: register 2 starts at n−1 and the
                            // loop stops after it reaches −1, so n=3 copies with 2, 1 and 0.
                            ctx->SetS32(2, ctx->GetS32(6) + -0x1);
                            if (!_t5) {
                                ctx->SetS32(6, -0x1);
                                do {
                                    // Each 28-byte element moves as three unaligned left/right
                                    // doubleword pairs for bytes 0–23 plus one word for bytes
                                    // 24–27; source in register 5 and destination in 3 both
                                    // advance by 0x1C.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU64(5) + 0x7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU64(5));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetU64(5) + 0xFu);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU64(5) + 0x8u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)ctx->GetU64(5) + 0x17u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU64(5) + 0x10u);
                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5) + 0x18u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU64(3) + 0x7u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU64(3));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetU64(3) + 0xFu);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetU64(3) + 0x8u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetU64(3) + 0x17u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetU64(3) + 0x10u);
                                    ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3) + 0x18u, (uint)ctx->GetU64(9));
                                    ctx->SetS32(5, ctx->GetS32(5) + 0x1C);
                                    bool _t6 = !(ctx->GetU64(2) == ctx->GetU64(6));
                                    ctx->SetS32(3, ctx->GetS32(3) + 0x1C);
                                    if (!_t6) break;
                                } while (true);
                            }
                            // Old count and old array address are read back from the record before
                            // the array is passed to sub_00412CE0 with the same first argument
                            // given to sub_00412C50.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u));
                            ctx->SetS32(2, -0x1);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                            ctx->SetS32(3, ctx->GetS32(3) + -0x1);
                            bool _t8;
                            do {
                                _t8 = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + -0x1);
                            } while (_t8);
                            ctx->SetU64(31, 0x0044D778u);
                            ctx->SetS32(4, ctx->GetS32(16) + -0x40C0);
                            sub_00412CE0(ctx, ram);
                            // The capacity word is written only after the old array has been
                            // handed off.
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x8u, (uint)ctx->GetU64(19));
                        }
                        // Both the copy path and the no-old-array path end by storing the new
                        // address and the requested count.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17), (uint)ctx->GetU64(20));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u, (uint)ctx->GetU64(18));
                    }
                }
            } else {
                // Zero capacity: the old array goes to sub_00412CE0 with the same first argument
                // as elsewhere, then count, address and capacity are all set to zero.
                ctx->SetS32(4, 0x590000);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
                ctx->SetS32(4, ctx->GetS32(4) + -0x40C0);
                ctx->SetU64(31, 0x0044D65Cu);
                ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x4u, (uint)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17), (uint)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17) + 0x8u, (uint)ctx->GetU64(0));
            }
            // With register 22 clear the count did not grow; otherwise a count-down of new−old
            // steps runs with no memory access before the saved registers are reloaded.
            if (ctx->GetU64(22) == ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x70u));
            } else {
                ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
                ctx->SetS32(2, -0x1);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1);
                while (ctx->GetU64(5) != ctx->GetU64(2)) {
                    ctx->SetS32(5, ctx->GetS32(5) + -0x1);
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x70u));
            }
            // Saved registers come back from the same offsets they were stored at, and the frame
            // is released by adding back 0x80.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x60u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x50u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x40u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x30u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x20u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU64(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU64(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x80);
            // Control leaves through the dispatcher to the reloaded return address in register 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }
    }
}
