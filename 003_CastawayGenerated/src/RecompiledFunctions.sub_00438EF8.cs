/*
 * Looks up a record by index in a table owned by the object in register 4 and, if the record
 * exists, runs one of two routines on its fields and returns 1. If there is no record, it returns
 * 0. The object is passed to sub_003DC988 with -1 on entry and to sub_003DC9A8 before returning.
 * When a record is found, its area at offset 188 gets the same pair of calls nested inside.
 * Registers 16 to 20 and 31 are saved in a 96-byte stack frame, so the inputs kept in them survive
 * every call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from MIPS at 0x00438EF8
        /// </summary>
        public static unsafe void sub_00438EF8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, nothing below runs, not
            // even the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x00438EF8, ctx, ram)) return;
            // The 96 bytes hold five 128-bit slots at offsets 16 to 80 for registers 16 to 20, and
            // 8 bytes at offset 0 for register 31. The epilogue reads back the same offsets.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // Register 16 keeps the index from register 5, register 18 the object from register 4,
            // and register 20 the third argument from register 6.
            ctx->SetU64(16, ctx->GetU64(5));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(4));
            // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and ORing in 65535 fills the low half, so
            // register 5 holds -1 for sub_003DC988.
            ctx->SetS32(5, (int)-65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetU64(20, ctx->GetU64(6));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x00438F2Cu);
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            sub_003DC988(ctx, ram);
            // Register 17 stays 0 when the index is 0 or not below the count at offset 28, so
            // index 0 never selects a record.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));
                // The comparison is unsigned, so a negative index reads as a huge value and fails
                // along with any index at or above the count.
                ctx->SetU64(2, (((ulong)(ctx->GetU64(16)) < (ulong)(ctx->GetU64(2))) ? 1UL : 0UL));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)260);
                if (!outOfRange)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 24u)));
                    {
                        // As with MIPS mult, LO and HI each take one sign-extended 32-bit half of
                        // the product, and only the low half feeds the address.
                        long result = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
                        ctx->LO = (ulong)(int)(result);
                        ctx->HI = (ulong)(int)(result >> 32);
                        ctx->SetS32(2, (int)(result));
                    }
                    // The record address is the base word at offset 24 plus index*260, taken
                    // modulo 2^32. With base 0x1000 and index 3 it is 0x1000 + 780 = 0x130C.
                    ctx->SetS32(17, (int)((uint)((int)((uint)(ctx->GetS32(3)) + (uint)(ctx->GetS32(2))))));
                }
            }
            // The +188 address is computed before the null test. It equals 188 when there is no
            // record, but that value is then unused.
            ctx->SetS32(16, ctx->GetS32(17) + 188);
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                // With no record, only the object goes to sub_003DC9A8, matching the first call,
                // and register 2 returns 0.
                ctx->SetU64(31, 0x00438F60u);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                {
                    ctx->SetS32(5, (int)-65536);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x00438F78u);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535);
                    sub_003DC988(ctx, ram);
                }
                // The word at record offset 4 is sign-extended, so only 0xFFFFFFFF equals the -1
                // in register 3 and skips both routines.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
                ctx->SetS32(3, (int)-1);
                bool unset = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(19, ctx->GetU64(16));
                if (!unset)
                {
                    bool handled = false;
                    // sub_0046A698 runs only when register 20 is zero and the word at offset 12 is
                    // not -1, with that word in register 4. Otherwise sub_00465AE8 runs with the
                    // word at offset 4.
                    if (ctx->GetU64(20) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                        if (ctx->GetU64(4) != ctx->GetU64(3))
                        {
                            ctx->SetU64(31, 0x00438FA4u);
                            sub_0046A698(ctx, ram);
                            handled = true;
                        }
                    }
                    if (!handled)
                    {
                        ctx->SetU64(31, 0x00438FB4u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
                        sub_00465AE8(ctx, ram);
                    }
                    // Registers 19 and 16 both hold the record address plus 188, so each branch
                    // hands the same area to sub_003DC9A8.
                    ctx->SetU64(4, ctx->GetU64(19));
                }
                else
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // The closing calls run innermost first: the record area, then the object. The
                // function then returns 1.
                ctx->SetU64(31, 0x00438FC8u);
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(31, 0x00438FD0u);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetS32(2, (int)1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
