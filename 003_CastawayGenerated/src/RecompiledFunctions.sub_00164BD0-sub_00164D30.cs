/*
 * Two routines that work on an emulated CPU context (ctx) and a flat RAM buffer, using MIPS
 * register roles: register 29 is the stack pointer, 31 the return address, 0 reads as zero, 4 to 6
 * carry arguments and 2 carries call results. Each asks RuntimeDispatcher.CheckEntry first, builds
 * a stack frame, and finishes by unwinding it and passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_00164BD0 keeps a running best-distance record in the block at
 * register 4, or resets that record when register 5 is zero. sub_00164D30 fills a 12-byte stack
 * block that several callees share, lazily creates an object cached at a fixed address, and walks
 * a linked list to decide on an extra pair of calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00164BD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine leaves at once, before the frame is built, so
        // the stack pointer is left unchanged.
        if (RuntimeDispatcher.CheckEntry(0x164BD0u, ctx, ram)) return;
        // Reserves a 32-byte scratch frame; its words at +0..+24 hold intermediate floats and are
        // undone at the end by the matching +32.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        var t2 = ctx->GetU64(5);
        var t3 = ctx->GetU64(0);
        var t4 = ctx->GetU64(4);
        // Register 6 becomes a copy of register 4, the record base; both branches address the
        // record through register 6.
        ctx->SetU64(6, t4 + t3);
        // A nonzero register 5 points to a candidate whose first word is a pointer to two 3-float
        // points, at +0..+8 and +12..+20.
        if (t2 != t3)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(1, 1056964608);
            // The constant's raw bits go straight into F6, which later scales the summed x, y and
            // z coordinates.
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->SetS32(2, ctx->GetS32(3) + 12);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // F0 and F1 become the sums of the two points' x and y; once scaled by F6 they give
            // the candidate's planar position.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            // F4 and F5 are the scaled x and y minus the record's x and y at +8 and +12.
            ctx->F[4] = Ps2Float.Sub(ctx->F[7], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(7));
            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 488u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(6));
            // F7 = dx*dx + dy*dy, a squared distance, so no square root is needed. Example: dx =
            // 3, dy = 2 gives 13.
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
            // This overwrites the scaled z stored at sp+8, so the frame finally holds scaled x,
            // scaled y and the second point's z at +0..+8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            // Compares the squared distance with the stored best at record+488. With a stored 25
            // and the 13 above the condition is true; with a stored 10 it is false and the record
            // is left untouched.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
            var t9 = !ctx->Cop1Condition;
            // Register 0 always reads zero, so sp+24 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, (uint)ctx->GetU64(0));
            if (!t9)
            {
                // The left/right pair at +7 and +0 moves eight unaligned bytes through register 2,
                // and the following 32-bit access moves the next four, so each copy is 12 bytes:
                // here the first point goes to record+492..503.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 499);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 492);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 500u, (uint)ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 19);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 12);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                // The second point is copied to record+504..515 the same way.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 511);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 504);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 512u, (uint)ctx->GetS32(4));
                // The frame's scaled-x, scaled-y and z words become the record's position at
                // +476..487.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 483);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 476);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 484u, (uint)ctx->GetS32(3));
                // Replacing the threshold with the new squared distance (13 in the example) means
                // a later candidate must come even closer to update the record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 488u, ctx->GetFpuBits(7));
                // The candidate's second word is kept at record+560.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 560u, (uint)ctx->GetS32(2));
            }
        }
        else
        {
            // Reset path: the current position at +476..487 is first saved to +516..527 before it
            // is overwritten below.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 483);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 476);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 484u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 523);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 516);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 524u, (uint)ctx->GetS32(3));
            // Registers 2 and 3 point to the two 12-byte point slots at +492 and +504, and all six
            // of their words are zeroed.
            ctx->SetS32(2, ctx->GetS32(6) + 492);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, (uint)ctx->GetS32(0));
            ctx->SetS32(3, ctx->GetS32(6) + 504);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, (uint)ctx->GetS32(0));
            ctx->SetS32(4, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 492u, (uint)ctx->GetS32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (uint)ctx->GetS32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, (uint)ctx->GetS32(0));
            // Register 4 holds a fixed constant, so F0 is read from an absolute address and
            // becomes the new threshold.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1584u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 504u, (uint)ctx->GetS32(0));
            // The position is reseeded from record+8..19, and its third word at +484 is then
            // zeroed.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 8);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 483);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 476);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 484u, (uint)ctx->GetS32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 488u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 484u, (uint)ctx->GetS32(0));
        }
        // Undoes the 32-byte frame on both paths before returning through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00164D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x164D30u, ctx, ram)) return;
        // An 80-byte frame: sp+0..11 is a block passed to callees, sp+16 holds the saved return
        // address, and sp+32..79 hold the full 128-bit values of registers 16 to 18.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 18 keeps the base constant so the same address (base+19376) can be rebuilt
        // after calls clobber register 2.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 17 keeps the incoming argument, which is needed after every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        // A zero word at base+19376+80 skips the sub_002E1A90 test and takes the non-active path
        // directly.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
        var t9 = ctx->GetU64(4);
        var t3 = ctx->GetU64(0);
        ctx->SetS32(16, 4784128);
        var active = false;
        if (t9 != t3)
        {
            // Register 31 is loaded before each call so the callee has an address to return to.
            ctx->SetU64(31, 1461608u);
            sub_002E1A90(ctx, ram);
            var t8 = ctx->GetU64(2);
            var t3b = ctx->GetU64(0);
            ctx->SetS32(3, 1);
            // The path is active only when the word was nonzero and sub_002E1A90 then returned
            // nonzero; register 3 = 1 is used later as the block's third word.
            active = t8 != t3b;
            if (!active)
                ctx->SetS32(16, 4784128);
        }
        if (!active)
        {
            // The word at register 16+10540 is a lazily created object: when it is zero, it is
            // built from sub_003C03B0 (with 140 in register 4) and sub_00273678 and stored back,
            // so creation happens only on first use.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            var t7 = ctx->GetU64(2);
            var t3c = ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            if (t7 == t3c)
            {
                ctx->SetU64(31, 1461640u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 1461648u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, (uint)ctx->GetS32(2));
                // The object is read again from memory after creation, so register 4 holds the
                // stored value on both routes.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            }
            ctx->SetS32(5, 939786240);
            ctx->SetU64(31, 1461668u);
            // Register 5 is assembled from an upper constant ORed with a low 16-bit part before
            // sub_002737C8 is called.
            ctx->SetU64(5, ctx->GetU64(5) | 8607u);
            sub_002737C8(ctx, ram);
            // In the non-active path the word at argument+48 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, (uint)ctx->GetS32(0));
        }
        else
        {
            // The block at sp becomes {0, 0, 1} and its address is passed in register 6 to
            // sub_00337308; sp+0 is read back afterwards as a list head.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetS32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetS32(3));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetS32(0));
            ctx->SetS32(16, ctx->GetS32(2) + 19760);
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u));
            ctx->SetU64(31, 1461764u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            sub_00337308(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            var t7b = ctx->GetU64(2);
            var t3d = ctx->GetU64(0);
            // Register 2 is set to base+19376 here so the read at +204 below has an address even
            // when the list head is zero.
            ctx->SetS32(2, ctx->GetS32(18) + 19376);
            if (t7b != t3d)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1461796u);
                    // Register 5 is set to zero for sub_002537D0.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002537D0(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // A sign-extended halfword at result+4 decides whether the lookup and list
                        // walk happen at all.
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                        var t8e = ctx->GetU64(5);
                        var t3e = ctx->GetU64(0);
                        ctx->SetS32(2, 5308416);
                        var matched = false;
                        if (t8e != t3e)
                        {
                            ctx->SetU64(31, 1461824u);
                            // Adding 4294944388u wraps in 32-bit arithmetic, so this reads 22908
                            // bytes below the base constant.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                            sub_00255750(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                            // Register 4 becomes the object plus a signed halfword taken from its
                            // table at +80, and the table's word at +180 is the call target.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                            var t12a = ctx->GetU32(2);
                            ctx->SetU64(31, 1461848u);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t12a, ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            var t9b = ctx->GetU64(5);
                            var t3f = ctx->GetU64(0);
                            // The indirect call's result is kept in register 3 as the value to
                            // search for.
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            if (t9b != t3f)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                // Walks nodes from the list head at sp+0: each node's value is at
                                // +0 and its next pointer at +8. The walk ends matched when a
                                // value equals register 3, or unmatched at a zero next pointer.
                                while (true)
                                {
                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        matched = true;
                                        break;
                                    }
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                        break;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                }
                            }
                        }
                        if (matched)
                        {
                            ctx->SetU64(31, 1461684u);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // On a match the block at sp is passed to sub_003DCE68, the same
                            // indirect call is made again, and its result goes to sub_003DCED0
                            // together with the block.
                            sub_003DCE68(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                            var t11 = ctx->GetU32(2);
                            ctx->SetU64(31, 1461704u);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 1461716u);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003DCED0(ctx, ram);
                        }
                    }
                    // Register 2 is rebuilt from register 18 because the calls above clobber it.
                    ctx->SetS32(2, ctx->GetS32(18) + 19376);
                }
            }
            // A nonzero word at +204 is passed to sub_00324CB8 with the block; a nonzero result
            // triggers the same lazy create-then-sub_002737C8 sequence as above, with a different
            // flag value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
            }
            else
            {
                ctx->SetU64(31, 1461912u);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00324CB8(ctx, ram);
                var t8f = ctx->GetU64(2);
                var t3h = ctx->GetU64(0);
                ctx->SetS32(16, 4784128);
                if (t8f != t3h)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                    var t7d = ctx->GetU64(2);
                    var t3i = ctx->GetU64(0);
                    if (t7d != t3i)
                    {
                        ctx->SetS32(5, 927662080);
                    }
                    else
                    {
                        ctx->SetU64(31, 1461940u);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 1461948u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, (uint)ctx->GetS32(2));
                        ctx->SetS32(5, 927662080);
                    }
                    // Read again so register 4 holds the stored object on both routes.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                    ctx->SetU64(31, 1461968u);
                    ctx->SetU64(5, ctx->GetU64(5) | 56554u);
                    sub_002737C8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
            }
            // Both routes end up with register 2 holding the word at argument+104; its table entry
            // at +132 is called with the argument adjusted by the signed halfword at +128.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
            var t12f = ctx->GetU32(3);
            ctx->SetU64(31, 1461988u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t12f, ctx, ram);
            ctx->SetU64(31, 1461996u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The shared block at sp is passed to sub_003DD0C0 last, before the frame is unwound.
            sub_003DD0C0(ctx, ram);
        }
        // Restores registers 16 to 18 and the return address from the frame before releasing its
        // 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
