/*
 * Stores a pair of values from registers 5 and 6 either on the object in register 4 or on one of
 * its indexed records, and reports changes to sub_00469A30. With register 7 equal to -1, the pair
 * goes to object offsets 232 and 236 and 1 is returned. Otherwise register 7 selects a record with
 * stride 260, and index 0 or an out-of-range index returns 0. For a found record, the pair is
 * compared with its copy at offsets 64 and 68. If the pair differs, the copy is replaced and
 * sub_00469A30 is called once for each non-empty slot at offsets 12 and 16. The object, and the
 * record area at offset 188 when a record is found, are bracketed by sub_003DC988 with -1 and
 * sub_003DC9A8; 1 is returned unless no record is found.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from MIPS at 0x004391C8
        /// </summary>
        public static unsafe void sub_004391C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004391C8, ctx, ram)) return;
            // The 112-byte frame keeps registers 16 to 21 at offsets 96 down to 16, and register
            // 31 at 0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            // Register 18 takes the first value, register 17 the object, register 19 the second
            // value, and register 16 the index from register 7.
            ctx->SetU64(18, ctx->GetU64(5));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetS32(5, (int)-65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            ctx->SetU64(16, ctx->GetU64(7));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x00439204u);
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            sub_003DC988(ctx, ram);
            ctx->SetS32(3, (int)-1);
            // Register 4 is set to the object here so the -1 path reaches the closing sub_003DC9A8
            // with it already in place.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            bool done = false;
            // Register 7 must equal -1 across all 64 bits, so a sign-extended 32-bit -1 matches.
            if ((ctx->GetU64(16) == ctx->GetU64(3)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 236, ctx->GetU32(19));
            }
            else
            {
                // Index 0 keeps register 16 at 0, which leads to the 0 return below.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
                    // The compare is unsigned, so any index at or above the count at offset 28,
                    // negative ones included, selects no record.
                    ctx->SetU64(2, (((ulong)(ctx->GetU64(16)) < (ulong)(ctx->GetU64(2))) ? 1UL : 0UL));
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)260);
                    if (!inRange)
                    {
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
                        {
                            // The record address is base (offset 24) plus index*260 in 32-bit
                            // arithmetic. Index 5 with base 0x4000 gives 0x4514.
                            long result = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
                            ctx->LO = (ulong)(int)(result);
                            ctx->HI = (ulong)(int)(result >> 32);
                            ctx->SetS32(2, (int)(result));
                        }
                        ctx->SetS32(16, (int)((uint)((int)((uint)(ctx->GetS32(3)) + (uint)(ctx->GetS32(2))))));
                    }
                }
                // The record address plus 188 is formed before the null test and is unused when
                // the record is 0.
                ctx->SetS32(4, ctx->GetS32(16) + 188);
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x00439258u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_003DC9A8(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    done = true;
                }
                else
                {
                    {
                        ctx->SetS32(5, (int)-65536);
                        // Register 21 keeps the area address for the matching sub_003DC9A8 call
                        // after the notifications.
                        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00439270u);
                        ctx->SetU64(5, ctx->GetU64(5) | 65535);
                        sub_003DC988(ctx, ram);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 64u)));
                    bool unchanged = false;
                    // Updates and calls are skipped only when offset 64 equals the first value and
                    // offset 68 equals the second. In every other case, register 2 ends up holding
                    // the slot word at offset 12.
                    if ((ctx->GetU64(3) != ctx->GetU64(18)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 68u)));
                        unchanged = ctx->GetU64(2) == ctx->GetU64(19);
                        if (!unchanged)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                        }
                    }
                    if (!unchanged)
                    {
                        // Register 20 holds -1 for both empty-slot tests.
                        ctx->SetS32(20, (int)-1);
                        // The stored pair is replaced before any notification. The slot test uses
                        // the offset-12 word read earlier.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(18));
                        bool firstUnset = ctx->GetU64(2) == ctx->GetU64(20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(19));
                        if (!firstUnset)
                        {
                            // A left shift by 16 followed by an arithmetic right shift by 16
                            // sign-extends the low 16 bits. For example, 0x0001FFFF becomes -1 and
                            // 0x00008000 becomes -32768.
                            ctx->SetS32(5, (int)((uint)(ctx->GetU32(18))) << 16);
                            ctx->SetS32(6, (int)((uint)(ctx->GetU32(19))) << 16);
                            // The slot's halfword at offset 12, sign-extended, is passed as
                            // register 4.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 12u)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 16);
                            ctx->SetU64(31, 0x004392B4u);
                            ctx->SetS32(6, (int)(ctx->GetS32(6)) >> 16);
                            sub_00469A30(ctx, ram);
                        }
                        // The slot at offset 16 is checked on its own, whatever happened with the
                        // slot at offset 12.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
                        bool secondUnset = ctx->GetU64(2) == ctx->GetU64(20);
                        ctx->SetS32(5, (int)((uint)(ctx->GetU32(18))) << 16);
                        if (!secondUnset)
                        {
                            ctx->SetS32(6, (int)((uint)(ctx->GetU32(19))) << 16);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 16u)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5)) >> 16);
                            ctx->SetU64(31, 0x004392D4u);
                            ctx->SetS32(6, (int)(ctx->GetS32(6)) >> 16);
                            sub_00469A30(ctx, ram);
                        }
                    }
                    // The record area goes to sub_003DC9A8, and register 4 is reset to the object
                    // for the final call.
                    ctx->SetU64(31, 0x004392DCu);
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_003DC9A8(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
            }
            // Both the -1 path and any path with a found record end here, so 1 is returned even
            // when nothing changed.
            if (!done)
            {
                ctx->SetU64(31, 0x004392E8u);
                sub_003DC9A8(ctx, ram);
                ctx->SetS32(2, (int)1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
