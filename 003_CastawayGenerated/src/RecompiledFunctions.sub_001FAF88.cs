/*
 * Links the object in register 6 to a target object found through an indirect call, tagging it
 * with the sign-extended low half of register 5. The method returns 0 in register 2 if that tag is
 * zero or negative, or if register 6 is null. It also returns 0 if sub_00251578 finds nothing, if
 * the looked-up owner is null, or if sub_001249A0's result differs from the object's word at +24.
 * Its halfword at +12 must be 0 or already equal the tag. If the target already points at this
 * object, it returns 1 unchanged. Otherwise the previous occupant is untagged and the new link is
 * recorded. Finally, sub_00251440 is called.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001FAF88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001FAF88u, ctx, ram)) return;
            // Builds a 112-byte frame holding registers 16 to 20 at offsets 32 to 96 and register
            // 31 at 16.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // Register 19 gets the sign-extended low half of register 5; zero or negative values
            // take the failure exit below.
            ctx->SetS32(19, (int)(ctx->GetS32(5) >> 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            bool _ctd0 = ctx->GetS64(19) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            if (!_ctd0)
            {
                bool _ctd1 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!_ctd1)
                {
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2076616UL);
                    // Adding 4294944428 wraps in 32 bits, so this reads the word 22868 bytes below
                    // 5308416, at 5285548. That word is the first argument to sub_00251578, and
                    // register 19 is the second.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                    sub_00251578(ctx, ram);
                    ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // A zero result ends with 0; otherwise the result stays in register 20 for the
                    // final call to sub_00251440.
                    bool _ctd2 = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!_ctd2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                        // Register 18 is the word at 188 of the object found at +12 of that
                        // result; a zero there returns 0.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
                        bool _ctd3 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + 136));
                        if (!_ctd3)
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                            ctx->SetU64(31, 2076656UL);
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_001249A0(ctx, ram);
                            // Continues only if sub_001249A0, called with register 18 plus 136 and
                            // zero, returns the word at +24 of the register 6 object.
                            if (ctx->GetU64(16) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12u));
                                goto L_0;
                            }
                        }
                    }
                }
            }
            // Shared failure exit: register 2 is set to 0 as the result before restoring the
            // frame.
            bool _cgt0 = true;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_cgt0) goto L_1;
            L_0:
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816u));
            }
            else
            {
                bool _ctd4 = !(ctx->GetU64(2) == ctx->GetU64(19));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (_ctd4) goto L_1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816u));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // Indirect call through the table at word 816 of register 18. The target is at 316,
            // the first argument is register 18 plus the signed halfword at 312, and the second is
            // the word at +16 of the register 6 object.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
            uint _idt0 = ctx->GetU32(2);
            ctx->SetU64(31, 2076712UL);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_idt0, ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // If the returned object's word at +20 already equals register 6, the method returns 1
            // and writes nothing.
            if (ctx->GetU64(2) == ctx->GetU64(17))
            {
                bool _cgt1 = true;
                ctx->SetS32(2, 1);
                if (_cgt1) goto L_1;
            }
            // A different nonzero occupant at +20 has its halfword at +12 cleared to zero before
            // being replaced.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 12u, (ushort)ctx->GetU32(0));
            }
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2076756UL);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00137118(ctx, ram);
            // After sub_00137118 runs with both objects, the target's word at +20 points at
            // register 6 and that object's halfword at +12 takes the tag.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(17));
            ctx->SetS32(2, 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 12u, (ushort)ctx->GetU32(19));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            // The 1 stored at stack offset 0 is passed by address as the second argument to
            // sub_00251440. Register 2 after that call is what this path leaves as the result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(31, 2076784UL);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00251440(ctx, ram);
            L_1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
