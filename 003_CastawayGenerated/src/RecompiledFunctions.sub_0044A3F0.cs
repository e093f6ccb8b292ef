/*
 * Fills the 8-byte entry array at offset 20 of the object in register 4 directly from the object
 * in register 5, and returns at once when register 5 is zero. It opens the same way as
 * sub_0044A168 but passes 2 and 2 in registers 7 and 8. On a zero result it calls sub_0044A168
 * with the same two objects, which repeats the check with 1 and 1, and then closes the stack
 * block. Otherwise the size from sub_003D9B48 is merged into the target's word at 16, the array is
 * resized to size divided by 8, and the source's table function writes straight into it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x0044A3F0
    /// </summary>
    public static unsafe void sub_0044A3F0(CpuContext* ctx, byte* ram)
    {
        // A handled entry returns before the frame or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0044A3F0u, ctx, ram))
        {
            return;
        }

        // This sets up a 128-byte frame. Registers 18 and 19 are saved at offsets 80 and 64,
        // registers 16 and 17 at 112 and 96, and the return address at 48. The target stays in
        // register 18 and the source in register 19 across all calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        {
            // A zero source jumps straight to the epilogue, though the return address is still
            // stored.
            bool _cond = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            if (!_cond)
            {
                ctx->SetU64(31, 4498460ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9A80(ctx, ram);

                ctx->SetS32(6, 1161887744);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | 21571ul);
                ctx->SetS32(7, 2);
                ctx->SetU64(31, 4498488ul);
                ctx->SetS32(8, 2);
                sub_003C5DA8(ctx, ram);

                // Register 4 gets the target before the branch so the fallback call to
                // sub_0044A168 receives it as its first argument. The source is passed again in
                // register 5.
                bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!_cond2)
                {
                    ctx->SetU64(31, 4498504ul);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0044A168(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 4498516ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 4498532ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D9B48(ctx, ram);

                    // The size at stack offset 16 is kept in register 16, and its low 24 bits
                    // replace the low 24 bits of the target's word at 16. A zero size skips to
                    // closing the block.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, 16711680);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetS32(4, (int)(-16777216));
                    ctx->SetU64(2, ctx->GetU64(16) & ctx->GetU64(2));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));

                    bool _cond3 = ctx->GetU64(16) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, (uint)(ctx->GetU32(3)));
                    if (!_cond3)
                    {
                        // Here the size is divided by 8, not 32, so 80 bytes give 10 entries. The
                        // current count is (end at +24 minus start at +20) >> 3. A current count
                        // that is not below the wanted count takes the shrink branch.
                        ctx->SetS32(17, ctx->GetS32(18) + 20);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(16, (int)(ctx->GetU32(16) >> 3));
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(16) ? 1u : 0u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // To shrink, the new end is the start plus the count times 8. The loop
                            // only steps register 16 in 8-byte strides. The stored end becomes the
                            // old end minus (old end minus new end), which is the new end.
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 3);
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(3) ? 1u : 0u));

                            bool _cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(16));
                            if (!_cond4)
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                                bool _loop;
                                do
                                {
                                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(3) ? 1u : 0u));
                                    _loop = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(16) + 8);
                                } while (_loop);
                            }

                            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)(ctx->GetU32(2)));
                        }
                        else
                        {
                            // To grow, register 16 becomes the shortfall; 10 wanted with 6 present
                            // gives 4. sub_0044F098 gets the header, the current end, the
                            // shortfall, and the 8 bytes at stack offset 32 that sub_0047C480 was
                            // called on with zero.
                            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4498628ul);
                            ctx->SetS32(6, 8);
                            sub_0047C480(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetU64(31, 4498648ul);
                            ctx->SetS32(7, ctx->GetS32(29) + 32);
                            sub_0044F098(ctx, ram);
                        }

                        // This is an indirect call through the source's table at offset 40. The
                        // signed 16-bit field at 24 is added to the source to form register 4, and
                        // the word at 28 is the call target. The array start, read only after the
                        // resize calls, goes in register 5 and the byte size in register 6.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        {
                            uint _target = ctx->GetU32(2);
                            ctx->SetU64(31, 4498740ul);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                        }
                    }

                    // The filled path closes the block with sub_003D9AB0 and 2, matching the
                    // fallback path.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 4498752ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
            }
        }

        // The epilogue restores the four saved registers and the return address, pops 128 bytes,
        // and hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
