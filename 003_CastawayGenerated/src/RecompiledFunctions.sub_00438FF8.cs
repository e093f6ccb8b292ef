/*
 * Returns 1 only when a record selected by index exists and neither of its slots at offsets 12 and
 * 16 makes sub_00469EC0 return non-zero; otherwise it returns 0. Slots holding -1 are skipped, and
 * the slot at 16 is tried only if the slot at 12 gave no hit. The object in register 4 is passed
 * to sub_003DC988 with -1 first and to sub_003DC9A8 last. When a record exists, its area at offset
 * 188 gets the same pair of calls nested inside.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from MIPS at 0x00438FF8
        /// </summary>
        public static unsafe void sub_00438FF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438FF8, ctx, ram)) return;
            // The 64-byte frame holds 128-bit registers 16 to 18 at offsets 48, 32 and 16, and
            // register 31 at 0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(5));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4));
            ctx->SetS32(5, (int)-65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x00439020u);
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            sub_003DC988(ctx, ram);
            // Register 18 becomes the base word at object offset 24 plus index*260, but only for a
            // non-zero index below the unsigned count at offset 28; otherwise it stays 0. For
            // example, index 2 with base 0x2000 gives 0x2208.
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
                ctx->SetU64(2, (((ulong)(ctx->GetU64(16)) < (ulong)(ctx->GetU64(2))) ? 1UL : 0UL));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)260);
                if (!outOfRange)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
                    {
                        // Only the low 32 bits of the product are used; HI and LO are set as the
                        // MIPS mult would set them.
                        long result = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
                        ctx->LO = (ulong)(int)(result);
                        ctx->HI = (ulong)(int)(result >> 32);
                        ctx->SetS32(2, (int)(result));
                    }
                    ctx->SetS32(18, (int)((uint)((int)((uint)(ctx->GetS32(3)) + (uint)(ctx->GetS32(2))))));
                }
            }
            // Register 4 gets the record address plus 188 even when the record is 0; in that case
            // it is not used.
            ctx->SetS32(4, ctx->GetS32(18) + 188);
            bool returnOne = false;
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                {
                    ctx->SetS32(5, (int)-65536);
                    // Register 16 now holds the record area instead of the index, which is no
                    // longer needed.
                    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0043905Cu);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535);
                    sub_003DC988(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12u)));
                ctx->SetS32(2, (int)-1);
                bool hit = false;
                // A slot holding -1 makes no call, and register 4 moves on to the slot at offset
                // 16.
                if ((ctx->GetU64(4) == ctx->GetU64(2)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16u)));
                }
                else
                {
                    ctx->SetU64(31, 0x00439074u);
                    // sub_00469EC0 gets the slot value in both register 4 and register 5.
                    ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00469EC0(ctx, ram);
                    hit = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 2 is reset to -1 so the next slot is again compared against -1
                    // rather than against the call's result.
                    ctx->SetS32(2, (int)-1);
                    if (!hit)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16u)));
                    }
                }
                if (!hit && ctx->GetU64(4) != ctx->GetU64(2))
                {
                    ctx->SetU64(31, 0x00439090u);
                    ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00469EC0(ctx, ram);
                    hit = ctx->GetU64(2) != ctx->GetU64(0);
                }
                // On a hit, the record area goes to sub_003DC9A8 here. returnOne stays false, so
                // the final branch passes only the object and returns 0.
                if (hit)
                {
                    ctx->SetU64(31, 0x004390A0u);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003DC9A8(ctx, ram);
                }
                else
                {
                    returnOne = true;
                }
            }
            // No hit in either slot: the record area, then the object, go to sub_003DC9A8, and the
            // function returns 1.
            if (returnOne)
            {
                ctx->SetU64(31, 0x004390B8u);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(31, 0x004390C0u);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetS32(2, (int)1);
            }
            else
            {
                // This branch is reached on a hit or when no record exists. Only the object is
                // passed, and 0 is returned.
                ctx->SetU64(31, 0x004390A8u);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
