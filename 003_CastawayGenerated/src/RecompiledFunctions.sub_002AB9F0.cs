/*
 * Runs one routine on an emulated PS2 register context: it saves registers 16–23 and 31 in a
 * 400-byte stack frame, takes an object address from register 4, stores 1 at offset 356 in it,
 * then walks indices 0 to 7 twice. The first pass calls sub_002BE978 and sub_002E9248 for each
 * index, and for each nonzero result it lowers register 20 and raises register 19 by 0x26. Those
 * two values then configure the member at offset 0x170 through a chain of calls. The second pass
 * repeats the lookup for each index and, depending on sub_002E9248's result, passes a stack buffer
 * and register 20 to further calls, then restores the saved registers and returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results travel in ctx registers by the MIPS convention: 4, 5 and 6 carry
        /// arguments, 2 the result, 29 the stack pointer and 31 the return address; adding register
        /// 0, which is always zero, turns a sum into a plain copy.
        /// </summary>
        public static void sub_002AB9F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, with no frame built and no
            // register touched.
            if (RuntimeDispatcher.CheckEntry(0x2AB9F0u, ctx, ram)) return;

            // Opens a 400-byte frame; offsets 256 to 399 hold the saved registers, and the area
            // starting at sp below offset 256 is the buffer later passed to sub_003D6990.
            ctx->SetS32(29, ctx->GetS32(29) + -400);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384U, ctx->GetVec(16));
            // Register 21 keeps the incoming object address for the whole routine, since register
            // 4 is reloaded before nearly every call.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336U, ctx->GetVec(19));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320U, ctx->GetVec(20));
            // Registers 19 and 20 start at 0x72 and 0x130 and are shifted by the first pass; 22
            // and 23 hold 0x4D0000, to which later steps add negative offsets, e.g. 0x4D0000 -
            // 0x3600 = 0x4CCA00.
            ctx->SetS32(19, 0x72);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288U, ctx->GetVec(22));
            ctx->SetS32(20, 0x130);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(23));
            ctx->SetS32(22, 0x4D0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368U, ctx->GetVec(17));
            ctx->SetS32(23, 0x4D0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352U, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetU64(31));
            // The 1 placed in register 2 earlier is stored at object offset 356 before any call
            // runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 356U, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));

            while (true)
            {
                // Each call is preceded by loading register 31 with the address to resume at,
                // matching how this routine itself ends by passing register 31 to OnReturn.
                ctx->SetU64(31, 0x2ABA48UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002BE978(ctx, ram);

                // The index is incremented before the bound test, so after index 7 the test r16 <
                // 8 fails and the pass runs exactly eight times.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 0x2ABA54UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002E9248(ctx, ram);

                bool __cmpR2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, (ulong)(ctx->GetS64(16) < 0x8L ? 1L : 0));
                // Each nonzero result shifts the pair by 0x26 (38): with three nonzero results
                // register 20 ends at 304 - 114 = 190 and register 19 at 114 + 114 = 228.
                if (!__cmpR2)
                {
                    ctx->SetS32(20, ctx->GetS32(20) + -0x26);
                    ctx->SetS32(19, ctx->GetS32(19) + 0x26);
                }

                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }

                // Register 4 is reloaded with the object address for the next lookup, as it last
                // carried the sub_002E9248 argument.
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            }

            // Register 16 is reused for the address at object offset 0x170; register 17 keeps a
            // copy for the second pass, and register 18 starts that pass's index at 0.
            ctx->SetS32(16, ctx->GetS32(21) + 0x170);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2ABA80UL);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            // Builds 0x4D0000 - 0x3608 = 0x4CC9F8 as the second argument.
            ctx->SetS32(5, 0x4D0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2ABA90UL);
            ctx->SetS32(5, ctx->GetS32(5) + -0x3608);
            sub_0027DA00(ctx, ram);
            // The first pass's totals feed these calls: register 19 directly, and register 20
            // minus 0x19, e.g. 304 - 25 = 279 when no result was nonzero.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2ABA9CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027DE40(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2ABAA8UL);
            ctx->SetS32(5, ctx->GetS32(20) + -0x19);
            sub_0027DCC8(ctx, ram);
            ctx->SetU64(31, 0x2ABAB0UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            do
            {
                ctx->SetU64(31, 0x2ABAC0UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_002BE978(ctx, ram);

                // The lookup result is kept in register 16 because sub_0027D850 runs before the
                // result is tested.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2ABACCUL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);

                ctx->SetU64(31, 0x2ABAD4UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E9248(ctx, ram);

                bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Both branches pass sp as the first argument to sub_003D6990, so it is set once
                // before the test.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                // Makes two sub_003D6990 calls with bases 0x4CCA00 and 0x4CCA10 and the index in
                // register 6; each is followed by sub_0027DA00 on the stack buffer, sub_0027DCC8
                // with register 20 or register 20 minus 0xF, and sub_00276758 with 1.
                if (!isZero)
                {
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABAE8UL);
                    ctx->SetS32(5, ctx->GetS32(23) + -0x3600);
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                    ctx->SetU64(31, 0x2ABAF4UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB00UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027DCC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB0CUL);
                    ctx->SetS32(5, 1);
                    sub_00276758(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB1CUL);
                    ctx->SetS32(5, ctx->GetS32(22) + -0x35F0);
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB28UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(20) + -0xF);
                    ctx->SetU64(31, 0x2ABB34UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027DCC8(ctx, ram);
                    // Adds back the 0x26 the first pass removed per nonzero result, so if both
                    // passes see the same results register 20 ends at 0x130 again.
                    ctx->SetS32(20, ctx->GetS32(20) + 0x26);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB44UL);
                    ctx->SetS32(5, 1);
                    sub_00276758(ctx, ram);
                }
                else
                {
                    // Makes the same two sub_003D6990 and sub_0027DA00 calls, but skips
                    // sub_0027DCC8, passes 0 to sub_00276758 and leaves register 20 unchanged.
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB58UL);
                    ctx->SetS32(5, ctx->GetS32(23) + -0x3600);
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB64UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB70UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00276758(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    ctx->SetS32(5, ctx->GetS32(22) + -0x35F0);
                    ctx->SetU64(31, 0x2ABB80UL);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB8CUL);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2ABB98UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00276758(ctx, ram);
                }

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                ctx->SetU64(31, 0x2ABBA4UL);
                // The index advances before sub_0027D910 and is tested after it, so the pass ends
                // once register 18 reaches 8, after indices 0 to 7.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                sub_0027D910(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 0x8L ? 1L : 0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));

            // Restores registers 16–23 and 31 from the offsets they were saved at, then releases
            // the frame so register 29 matches its value on entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288U));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256U));
            ctx->SetS32(29, ctx->GetS32(29) + 400);
            // Control returns through the dispatcher using the caller's return address just
            // restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
