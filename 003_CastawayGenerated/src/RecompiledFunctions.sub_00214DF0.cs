/*
 * Decides a yes-or-no result for an object and returns 1 or 0 in register 2. With a nonzero second
 * argument, the words at offsets 196 and 200, each shifted right by 4, must both be positive or
 * the result is 0. The remaining tests read halfwords from the structure pointed to by offset 232.
 * The last test calls through a pointer reached from the object that sub_0019ECD0 returns, and
 * yields 1 only if the low 16 bits of that call's result are nonzero.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>C# recompilation of MIPS function sub_00214DF0 (size: 0xE4).</summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00214DF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00214DF0u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // The shift is arithmetic, so a stored 15 gives 0 and fails while 16 gives 1 and
            // passes.
            var b = (ctx->GetU64(5)) == (ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u)));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) >> 4));
                var c = (ctx->GetS64(2)) <= (0L);
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (!c)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u)));
                    ctx->SetS32(2, (int)((ctx->GetS32(2)) >> 4));
                    var d = (ctx->GetS64(2)) > (0L);
                    ctx->SetS32(2, 1);
                    if (!d)
                    {
                        ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    }
                }

                var e = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (e)
                    goto L_2;
            }

            // A halfword of 2 at offset 138 returns 0 at once, while a 2 at offset 18 returns 1
            // through L_0.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u)));
            ctx->SetS32(6, 2);
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 138u))));
            var f = (ctx->GetU64(5)) == (ctx->GetU64(6));
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!f)
            {
                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u))));
                if (!((ctx->GetU64(2)) == (ctx->GetU64(6))))
                {
                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u))));
                    goto L_1;
                }

                L_0:;
                var g = 1;

                ctx->SetS32(2, 1);
                if (g != 0)
                    goto L_2;
                L_1:;
                // A zero at offset 20 returns 1, as does a negative halfword at offset 16; an
                // offset-138 value of 1 returns 0.
                var h = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!h)
                {
                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))));
                    var i = (ctx->GetS64(2)) < (0L);
                    ctx->SetS32(16, 1);
                    if (i)
                        goto L_0;
                    if ((ctx->GetU64(5)) == (ctx->GetU64(16)))
                    {
                        ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                        goto L_2;
                    }

                    // Register 4 is reloaded from offset 236 of the object, and register 5 still
                    // holds the offset-138 halfword as the call's second argument.
                    ctx->SetU64(31, 2182776u);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u)));
                    sub_0019ECD0(ctx, ram);
                    // The returned object's first word points to a table. The halfword at 112 is
                    // added to the object pointer to form the first argument, the word at 116 is
                    // the call target, and 8 is passed as the second argument.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(5, 8);
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u))));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
                    var j = ctx->GetU32(6);
                    ctx->SetU64(31, 2182800u);
                    ctx->SetS32(4, (int)((ctx->GetU32(2)) + ((int)(ctx->GetS32(4)))));
                    RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    // Only the low 16 bits of the result count; register 16, preset to 1, is
                    // cleared by a conditional move when those bits are zero.
                    ctx->SetS32(2, (int)((ctx->GetU32(2)) << (16)));
                    if (((ctx->GetU64(2)) == (0UL)))
                        ctx->SetU64(16, (ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                }
            }

            L_2:;
            // Register 16 and the return address are restored, and the 32-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)((ctx->GetU32(29)) + (32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
