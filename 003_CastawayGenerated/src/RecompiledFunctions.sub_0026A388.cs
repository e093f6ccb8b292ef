/*
 * Takes a record pointer in register 4 and a float in f12 and drives the global object reached at
 * 4784128 + 10500 down one of three paths. When the +128 sub-object's +164 word is nonzero, the
 * object's +120 pointer goes to a routine found through a table at +1024, the +120 and +132 words
 * are cleared, and sub_0026EDC8 is called with 0 as its second argument. Otherwise sub_002FBB60
 * and the +168 word choose between calling sub_002FBCE0 and passing the +120 pointer with the
 * saved float to sub_00338948. Registers 16, 17, f20 and the return address live in a 64-byte
 * frame that label_200 restores.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0026A388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026A388U, ctx, ram)) return;
        // Frame layout: return address at +0, register 17 at +16, register 16 at +32 and the f20
        // bits at +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetFpuBits(20));
        // Register 17 keeps the incoming record for the sub_0026EDC8 call, and f20 keeps the float
        // argument because the calls below may change f12.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 128U));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        {
            // A null +128 pointer counts as zero; for a non-null one the branch below is always
            // taken, so its +164 word decides the path.
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (!cond)
            {
                var cond122 = (1 != 0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164U));
                if (cond122) goto label_78;
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

    label_78:
        {
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
            // From here register 16 holds the global object itself instead of the base, which is
            // why the clears below use offsets 132 and 120 from it.
            if (!cond)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120U));
                {
                    var cond118 = (ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(5, 3);
                    // The indirect call runs only for a non-null +120 pointer: the table at +1024
                    // supplies a signed 16-bit adjustment at +8, added to that pointer to form the
                    // first argument, and the target address at +12, with 3 as the second
                    // argument.
                    if (!cond118)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1024U));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                        var addr = ctx->GetU32(3);

                        ctx->SetU64(31, 0x0026A3F0UL);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                        // Both words are cleared after the call, so a later pass finds +120 null
                        // and skips the indirect call.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(0)); // sw r0, 0x84(r16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120U, ctx->GetU32(0)); // sw r0, 0x78(r16)
                    }
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                // sub_0026EDC8 gets the incoming record's +8 word, 0 as its second argument and
                // 0.0 in f12.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(31, 0x0026A408UL); // jal 0x26edc8
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0026EDC8(ctx, ram); // jal 0x26edc8
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
                goto label_200;
            }
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
        {
            var cond = (ctx->GetU64(4) == ctx->GetU64(0));
            // A null +128 pointer skips sub_002FBB60 and counts as a zero result, which leads on
            // to the sub_00338948 step.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetU64(31, 0x0026A424UL);
                sub_002FBB60(ctx, ram);
            }
        }

        {
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
                {
                    var cond114 = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (cond114)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168U));
                    }
                }

                {
                    // A nonzero +168 word leads on to the sub_00338948 step; a zero one calls
                    // sub_002FBCE0 when +128 is non-null and then goes straight to the epilogue.
                    var cond116 = !(ctx->GetU64(2) == ctx->GetU64(0));

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
                    if (!cond116)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
                        {
                            var cond112 = (ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
                            if (cond112) goto label_200;
                        }

                        ctx->SetU64(31, 0x0026A458UL);
                        sub_002FBCE0(ctx, ram);
                        // This branch is always taken, so sub_002FBCE0 and sub_00338948 are never
                        // both called.
                        var cond95 = (1 != 0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
                        if (cond95) goto label_200;
                    }
                }
            }
        }

        // Register 2 holds the global object here; a non-null +120 pointer goes to sub_00338948
        // with the saved float copied back into f12.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 120U));
        {
            var cond = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            if (!cond)
            {
                ctx->SetU64(31, 0x0026A474UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00338948(ctx, ram); // jal 0x338948
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            }
        }

    label_200:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // f20 is restored from its raw bits, so the caller's value comes back unchanged.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U)); // lwc1 $f20, 0x30(r29)
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
