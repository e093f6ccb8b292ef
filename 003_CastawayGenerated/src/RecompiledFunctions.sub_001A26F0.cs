/*
 * Walks an inclusive index range and, for each index whose looked-up 16-bit value matches a
 * computed key, appends an 8-byte pair of the index and a fixed column argument to a growable
 * buffer. Arguments arrive in registers 4–8 and are copied into callee-saved registers 16–20. The
 * object in register 20 is called twice through a table of entries, each an offset plus a target.
 * sub_00248AC0 sets up a structure at the stack base, and sub_00248BE0 always runs before return.
 * All saved registers come back from the 160-byte frame.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001A26F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, with no stack or register
        // changes.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001A26F0, ctx, ram)) return;
        // The frame holds the saved 128-bit registers 16–22 at offsets 48–144, the return address
        // at 32, and an 8-byte scratch pair at 16–23.
        ctx->SetS32(29, ((ctx->GetS32(29) + -160)));
        ctx->SetS32(2, 5308416);
        // Saves are interleaved with argument copies (16←5, 17←4, 18←6, 19←7, 20←8); adding
        // register 0, which reads as zero, is a plain move.
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 144)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 128)), ctx->GetVec(17));
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 112)), ctx->GetVec(18));
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 96)), ctx->GetVec(19));
        ctx->SetU64(18, ((ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 80)), ctx->GetVec(20));
        ctx->SetU64(19, ((ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 64)), ctx->GetVec(21));
        ctx->SetU64(20, ((ctx->GetU64(8) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 48)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 32)), ctx->GetU64(31));
        // Register 22 keeps this word from a fixed address and passes it as the first argument to
        // sub_001E4540 on every pass.
        ctx->SetS32(22, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(2))) + -22880)))))))) /* lw $22, -0x5960($2) */;
        // The first word of the object in register 20 points to a table; the halfword at +8 is
        // added to the object pointer to form the call's first argument, and the word at +12 is
        // the target.
        ctx->SetS32(3, ((int)(((Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))))))/* lw $3, 0 ($20) */;
        ctx->SetS32(4, (((short)(((Ps2Memory.Read16(ctx, ram, ((uint)(((int)(((int)(ctx->GetU32(3))))) + 8))))))))) /* lh $4, 8 ($3) */;
        ctx->SetS32(2, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(((int)(ctx->GetU32(3))))) + 12)))))))) /* lw $2, 12 ($3) */;
        {
            uint _t = ctx->GetU32(2);
            ctx->SetU64(31, 1713988ul);
            ctx->SetS32(4, ((((int)(ctx->GetS32(20)))) + ((int)(ctx->GetS32(4))))) /* addu $4, $20, $4 */;
            Castaway.Core.RuntimeDispatcher.CallIndirect(_t, ctx, ram);
        }
        // The result of the indirect call is kept in register 21 for the loop.
        ctx->SetU64(21, ((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetU64(31, 1714000ul);
        ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // The frame base is passed here and again to sub_00248E08 and sub_00248BE0, so the
        // structure it sets up lives on the stack until the closing call.
        sub_00248AC0(ctx, ram);
        bool _runLoop = false;
        {
            // Entering the loop needs register 19 ≥ 0 and below the word at offset 4 of register
            // 17's object, register 18 ≥ 0, and register 16 below the word at offset 0, all
            // compared signed; any failure goes straight to sub_00248BE0.
            bool _cond = ((ctx->GetS64(19)) < (0L));
            ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
            if (!_cond)
            {
                ctx->SetS32(2, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(17))) + 4)))))))) /* lw $2, 4 ($17) */;
                ctx->SetU64(2, ((ulong)((((ctx->GetS64(19)) < (ctx->GetS64(2))) ? 1 : 0))));
                if (!((ctx->GetU64(2) == ctx->GetU64(0))) && !(((ctx->GetS64(18)) < (0L))))
                {
                    ctx->SetS32(5, ((int)(((Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))))))/* lw $5, 0 ($17) */;
                    ctx->SetU64(2, ((ulong)((((ctx->GetS64(16)) < (ctx->GetS64(5))) ? 1 : 0))));
                    {
                        bool _cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // Clamps the range: the end is lowered to count−1 and the start is raised
                        // to 0 if negative (the test is −1 < start). Example: count 10, start −3,
                        // end 20 gives indexes 0 through 9.
                        ctx->SetS32(3, -1);
                        if (!_cond2)
                        {
                            ctx->SetU64(2, ((ulong)((((ctx->GetS64(18)) < (ctx->GetS64(5))) ? 1 : 0))));
                            ctx->SetS32(4, ((((int)(ctx->GetS32(5)))) + -1));
                            ctx->SetU64(3, ((ulong)((((ctx->GetS64(3)) < (ctx->GetS64(16))) ? 1 : 0))));
                            if ((ctx->GetU64(2) == 0))
                            {
                                ctx->SetU64(18, ((ctx->GetU64(4))));
                            }
                            if ((ctx->GetU64(3) == 0))
                            {
                                ctx->SetU64(16, ((ctx->GetU64(0))));
                            }
                            ctx->SetU64(2, ((ulong)((((ctx->GetS64(18)) < (ctx->GetS64(16))) ? 1 : 0))));
                            {
                                bool _cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                                // Register 17 becomes the running index; if the clamped end is
                                // below the start (start 5, end 2) the loop is skipped.
                                ctx->SetU64(17, ((ctx->GetU64(16) + ctx->GetU64(0))));
                                if (_cond3)
                                {
                                    _runLoop = true;
                                }
                                else
                                {
                                    ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
                                }
                            }
                        }
                    }
                }
            }
        }
        if (!_runLoop)
        {
            ctx->SetU64(31, 1714092ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 144))));
        }
        else
        {
            // The 132-byte offset is applied once, so sub_00215868 receives the same address on
            // every pass.
            ctx->SetS32(21, ((((int)(ctx->GetS32(21)))) + 132));
            ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
            bool _cond;
            do
            {
                ctx->SetU64(6, ((ctx->GetU64(19) + ctx->GetU64(0))));
                ctx->SetU64(31, 1714124ul);
                ctx->SetU64(5, ((ctx->GetU64(17) + ctx->GetU64(0))));
                // Each pass calls sub_00248E08 with the frame base, the index and register 19,
                // then reads an unsigned halfword through the pointer that sub_00215868 returns;
                // register 16 is free to reuse because the start value is no longer needed.
                sub_00248E08(ctx, ram);
                ctx->SetU64(4, ((ctx->GetU64(21) + ctx->GetU64(0))));
                ctx->SetU64(31, 1714136ul);
                ctx->SetS32(5, 29);
                sub_00215868(ctx, ram);
                ctx->SetZ32(16, ((uint)(((Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))))))/* lhu $16, 0 ($2) */;
                ctx->SetU64(4, ((ctx->GetU64(22) + ctx->GetU64(0))));
                ctx->SetU64(31, 1714152ul);
                ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
                // The index is recorded only when sub_001E4540's result equals the zero-extended
                // halfword exactly as a 64-bit value.
                sub_001E4540(ctx, ram);
                {
                    bool _match = ((ctx->GetU64(16) == ctx->GetU64(2)));
                    if (!_match)
                    {
                        ctx->SetS32(17, ((((int)(ctx->GetS32(17)))) + 1));
                    }
                    else
                    {
                        // A second call through the same table, using the offset at +24 and the
                        // target at +28, returns a buffer header in register 2.
                        ctx->SetS32(3, ((int)(((Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))))))/* lw $3, 0 ($20) */;
                        ctx->SetS32(4, (((short)(((Ps2Memory.Read16(ctx, ram, ((uint)(((int)(((int)(ctx->GetU32(3))))) + 24))))))))) /* lh $4, 24 ($3) */;
                        ctx->SetS32(2, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(((int)(ctx->GetU32(3))))) + 28)))))))) /* lw $2, 28 ($3) */;
                        {
                            uint _t = ctx->GetU32(2);
                            ctx->SetU64(31, 1714180ul);
                            ctx->SetS32(4, ((((int)(ctx->GetS32(20)))) + ((int)(ctx->GetS32(4))))) /* addu $4, $20, $4 */;
                            Castaway.Core.RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                        }
                        // The index and register 19 form the 8-byte pair at the frame's scratch
                        // slot.
                        Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 16)), ctx->GetU32(17));
                        ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 20)), ctx->GetU32(19));
                        ctx->SetS32(5, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(4))) + 4)))))))) /* lw $5, 4 ($4) */;
                        ctx->SetS32(2, ((int)(((Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(4))) + 8)))))))) /* lw $2, 8 ($4) */;
                        ctx->SetU64(2, ((ulong)((((ctx->GetU64(5)) < (ctx->GetU64(2))) ? 1 : 0))));
                        {
                            // The header's word at +4 is a write cursor and the word at +8 its
                            // limit, compared unsigned. With room, the cursor moves 8 bytes and
                            // the pair is copied with left/right load/store halves, so the
                            // destination needs no 8-byte alignment.
                            bool _full = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, ((((int)(ctx->GetS32(5)))) + 8));
                            if (!_full)
                            {
                                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(4))) + 4)), ctx->GetU32(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 23)));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 16)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(5))) + 7)));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(5))));
                                ctx->SetS32(17, ((((int)(ctx->GetS32(17)))) + 1));
                            }
                            else
                            {
                                // With no room, the header, the cursor and the scratch pair's
                                // address go to sub_001CF6F8 instead.
                                ctx->SetU64(31, 1714248ul);
                                ctx->SetS32(6, ((((int)(ctx->GetS32(29)))) + 16));
                                sub_001CF6F8(ctx, ram);
                                ctx->SetS32(17, ((((int)(ctx->GetS32(17)))) + 1));
                            }
                        }
                    }
                }
                // The loop repeats while index ≤ end, so the range is inclusive; for 0 through 9
                // that is 10 passes.
                ctx->SetU64(2, ((ulong)((((ctx->GetS64(18)) < (ctx->GetS64(17))) ? 1 : 0))));
                _cond = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is reset to the frame base so that the closing sub_00248BE0 call
                // receives it.
                ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
            } while (_cond);
            // Both exits call sub_00248BE0 with the frame base and 2, closing the structure set up
            // at the start.
            ctx->SetU64(31, 1714272ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 144))));
        }
        // Register 16 is restored separately in each branch; the remaining registers and the
        // return address are restored here before the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 128))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 112))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 96))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 80))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 64))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 32))));
        ctx->SetS32(29, ((((int)(ctx->GetS32(29)))) + 160));
        // OnReturn receives the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
