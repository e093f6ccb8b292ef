/*
 * Takes an object address in register 4 and a value in register 5, and clears the object's word at
 * offset 252. It then branches on register 5: 0 calls sub_002DB608, 1 calls sub_002DB760 and then
 * sub_00272378 or sub_002E90C0 depending on its result, and any other value returns at once with 1
 * in register 2. The 0 and 1 paths then call sub_002B2288 on the object and store its result at
 * offset 564. If the pointer at offset 576 is non-zero, fields 184 and 172 of that target are set
 * and it is passed to sub_002974B8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002BFF98(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x2BFF98, ctx, ram)) return;
            // Reserves 32 stack bytes through register 29, saving register 16 at +16 and
            // return-address register 31 at +0. Both exit paths restore them and pop the frame.
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            bool branch = !((ctx->GetU64(5) == ctx->GetU64(0)));
            // This store comes before the register 5 test, so the word is zero even on the
            // early-return path.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 252u), 0);
            if (!branch)
            {
                // Register 31 is set to the guest address after the call site, and the callee
                // hands that address to RuntimeDispatcher.OnReturn.
                ctx->SetU64(31, 0x2BFFB8UL);
                sub_002DB608(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 1);
                if (!((ctx->GetU64(5) == ctx->GetU64(2))))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(29, (ctx->GetS32(29) + 32));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetU64(31, 0x2BFFD4UL);
                sub_002DB760(ctx, ram);
                bool branch0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // Only the non-zero path keeps this high half and ORs in the low 16 bits 42915.
                // The zero path replaces register 4 with the object address plus 404.
                ctx->SetS32(4, 0x7CE90000);
                if (!branch0)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(6, 5046272);
                    ctx->SetS32(9, 5046272);
                    ctx->SetS32(5, (ctx->GetS32(5) + -10720));
                    ctx->SetS32(6, (ctx->GetS32(6) + -10696));
                    ctx->SetS32(9, (ctx->GetS32(9) + -18336));
                    ctx->SetS32(4, (ctx->GetS32(16) + 404));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2C0004UL);
                    ctx->SetS32(8, 1);
                    sub_00272378(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 0x2C0014UL);
                    ctx->SetU64(4, (ctx->GetU64(4) | 42915UL));
                    sub_002E90C0(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x2C001CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002B2288(ctx, ram);
            // Register 2 still holds sub_002B2288's result, which is stored at +564 next. A zero
            // pointer at +576 skips only the block that follows.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
            bool branch1 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 564u), ctx->GetU32(2));
            if (!branch1)
            {
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 184u), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172u))));
                bool branch2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // The field is written only when it is non-zero, so it ends up zero in every case.
                if (branch2) Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 172u), 0);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C0050UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
