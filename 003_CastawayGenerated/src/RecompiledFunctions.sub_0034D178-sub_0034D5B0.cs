/*
 * Helpers that work on guest memory through a CpuContext register file: most take an object
 * pointer in register 4 and further arguments in registers 5 and 6, and leave a result in register
 * 2. Two of them walk a singly linked list whose head sits at offset 4 of the object, following
 * each node's link at +16 and its payload at +28; one maps a key to a value and passes it to
 * sub_003DD818, the other makes a table-dispatched call for every payload that sub_0034D4C0
 * reports as zero. A group of float routines builds a four-float box around two integers read by
 * sub_00248DB8 and sub_00248DC0, tests such a point against a box, or interpolates inside one. The
 * rest set or clear flag bits at offset 916, read through the pointer at offset 912, or adjust
 * register 29 and continue into a neighbouring method. Register 29 is the stack pointer: methods
 * that call out save register 31 and any of registers 16, 17 or FPU register 20 they use, then
 * restore them before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Looks up register 5 as a key in the list at [r4+4] by comparing it with each node's +28
    /// word. On a match, the node's +24 word becomes the second argument to sub_003DD818; otherwise
    /// -1 is passed. Afterwards, a non-null key is treated as an object whose first word points to
    /// a table, and the call at table+52 is made.
    /// </summary>
    public static void sub_0034D178(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped; every method here begins this
        // way.
        if (RuntimeDispatcher.CheckEntry(3461496u, ctx, ram)) return;
        // Opens a 32-byte frame, with register 16 saved as 128 bits at sp+16 and register 31 at
        // sp+0; both are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The key is copied into register 16 because register 5 is overwritten by the list walk,
        // and the key is still needed for the comparisons and the final indirect call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        var found = false;
        // An empty list, whose head equals register 0 (zero), skips the walk and takes the -1
        // default.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
            while (true)
            {
                // Nodes whose +28 word differs from the key advance along the +16 link; the loop
                // ends when that link is zero, with found still false.
                if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                }
                else
                {
                    // On a match, the node's +24 word replaces the node pointer in register 5 as
                    // the value passed on.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                    found = true;
                    break;
                }
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
            }
        }
        if (!found)
        {
            // -65536 OR 65535 sets every bit, so register 5 becomes -1 as the not-found value.
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        }
        // Register 31 is set to the address execution resumes at, which the callee hands to
        // OnReturn, as every method shown here does.
        ctx->SetU64(31, 3461568UL);
        // The first argument becomes the address of the list-head field, i.e. the object pointer
        // plus 4.
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        sub_003DD818(ctx, ram);
        // This tests the key, not the lookup result, so a null key skips the indirect call even
        // though sub_003DD818 has already run.
        var __b1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!__b1)
        {
            // The halfword at table+48 is sign-extended and added to the key to form the callee's
            // first argument, the word at table+52 is the target, and register 5 carries 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            uint __callTarget2 = ctx->GetU32(3);
            ctx->SetU64(31, 3461596UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callTarget2, ctx, ram);
        }
        // Restores registers 16 and 31 from the frame and pops the 32 bytes before returning
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Increments the 32-bit counter at the object's offset 0, then calls sub_003DD740 with four
    /// arguments: the address of offset 4, the pre-increment counter, the caller's register 5, and
    /// zero. For example, a counter of 7 is stored back as 8 while 7 is passed in register 5.
    /// </summary>
    public static void sub_0034D1F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461616u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 2 keeps the object pointer because register 4 is rewritten to point at offset 4
        // before the call.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(2) + 4);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(5) + 1);
        ctx->SetU64(31, 3461656UL);
        // The store happens before the call, so sub_003DD740 sees the incremented counter in
        // memory while receiving the old value in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        sub_003DD740(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to 1 when it was zero and to 0 otherwise (unsigned less-than 1), then
    /// continues straight into sub_0034D230 without a return of its own.
    /// </summary>
    public static void sub_0034D228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461672u, ctx, ram)) return;
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
        sub_0034D230(ctx, ram);
    }

    /// <summary>
    /// Calls sub_0034D250 with register 5 cleared and register 4 as passed in; only register 31
    /// needs saving because no other saved register is touched.
    /// </summary>
    public static void sub_0034D230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461680u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3461696UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034D250(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each node of the list at [r4+4], calls sub_0034D4C0 on the payload at node+28. When that
    /// returns zero, it dispatches through the table pointed to by payload+896: register 4 gets
    /// payload+896 plus the table's signed halfword at +16, register 5 gets payload+896, and the
    /// target is the word at +20. The walk stops at a zero +16 link.
    /// </summary>
    public static void sub_0034D250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461712u, ctx, ram)) return;
        // Opens a 48-byte frame, with register 31 at sp+0, register 17 at sp+16 and register 16 at
        // sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        var __b3 = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 16 is restored here so that the empty-list path, which skips the loop, leaves
        // it intact; the loop path overwrites it and restores it again after the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!__b3)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            while (true)
            {
                ctx->SetU64(31, 3461752UL);
                // sub_0034D4C0 receives the payload in register 4 and answers in register 2.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034D4C0(ctx, ram);
                // A nonzero answer only advances to the next node and leaves the payload
                // untouched.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896u));
                    ctx->SetS32(5, ctx->GetS32(16) + 896);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint __callTarget4 = ctx->GetU32(3);
                    ctx->SetU64(31, 3461784UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__callTarget4, ctx, ram);
                    // The next link is read only after the indirect call returns, so whatever that
                    // call leaves at node+16 decides where the walk continues.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                }
                if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a four-float box for the object in register 5 and stores it at register 4. Offsets 0
    /// and 4 hold the sub_00248DB8 result minus and plus a constant; offsets 8 and 12 hold the
    /// sub_00248DC0 result minus and plus the same constant.
    /// </summary>
    public static void sub_0034D2C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461832u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // FPU register 20 is saved at sp+48 because it carries the first converted value across
        // the second call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetU64(31, 3461868UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        // The integer in register 2 is moved bit-for-bit into the FPU register and then converted
        // by CvtSW, so it is treated as a signed word.
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetU64(31, 3461888UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // This bit pattern is moved through register 1 into FPU register 0, where it is the amount
        // subtracted and added on both axes.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 16 is no longer needed once both calls are done, so it is restored before the
        // stores.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[2] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // With results 3 and 7 and constant c, the stored box is {3-c, 3+c, 7-c, 7+c} at offsets
        // 0, 4, 8 and 12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, (uint)ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetFpuBits(1));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the point from sub_00248DB8 and sub_00248DC0 for the object in
    /// register 5 lies strictly inside the box at register 4, laid out as low, high, low, high as
    /// sub_0034D2C8 writes it; otherwise returns 0. With box {0,10,0,10}, point (5,5) gives 1 and
    /// (10,5) gives 0, because every comparison is strict.
    /// </summary>
    public static void sub_0034D350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3461968u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3462004UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetU64(31, 3462024UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // First test: box offset 0 must be below the first value; failing it returns the preset 0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        var __b5 = !ctx->Cop1Condition;
        // Register 2 is preset to 0, so every failed test returns false without another store.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__b5)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // Second test: the first value must be below box offset 4; the third and fourth tests
            // repeat this for the second value against offsets 8 and 12.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            var __b6 = !ctx->Cop1Condition;
            // Register 16 is restored on every path before the shared epilogue; on this path it
            // happens right after the upper bound is loaded.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!__b6)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    }
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes to register 5 a two-float point inside the box at register 4. Each output is low +
    /// (high - low) * k, where k is the constant loaded through register 1, using offsets 0/4 for
    /// the first output and 8/12 for the second. For a box {2,6,...} the first output is 2 + 4k. No
    /// frame is needed because nothing is called.
    /// </summary>
    public static void sub_0034D400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462144u, ctx, ram)) return;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed value, built from two immediates in register 2, into the word at register 4's
    /// offset 0. It then calls sub_003C0480 with the same register 4, but only when bit 0 of
    /// register 5 is set.
    /// </summary>
    public static void sub_0034D440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462208u, ctx, ram)) return;
        ctx->SetS32(2, 5111808);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -18520);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of register 5 matters; for example, 3 triggers the call and 2 does not.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        var __b7 = ctx->GetU64(5) == ctx->GetU64(0);
        // The store precedes the optional call, so sub_003C0480 sees the new word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2));
        if (!__b7)
        {
            ctx->SetU64(31, 3462244UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 16 and falls into sub_0034D478, which lowers it by 16 and raises it
    /// again on exit, so register 29 ends 16 bytes above its value on entry here.
    /// </summary>
    public static void sub_0034D470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462256u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_0034D478(ctx, ram);
    }

    /// <summary>
    /// Sets or clears the mask 4 in the flags word at offset 916 via sub_0034D498, passing the
    /// caller's register 5 on in register 6 as the set/clear selector.
    /// </summary>
    public static void sub_0034D478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462264u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3462284UL);
        ctx->SetS32(5, 4);
        sub_0034D498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Updates the flags word at register 4 offset 916 with the mask in register 5: a nonzero
    /// register 6 ORs the mask in, and zero clears it with AND NOT, leaving the new word in
    /// register 2. With flags 9 and mask 4, setting gives 13 and clearing 13 gives 9; clearing an
    /// already-clear bit changes nothing.
    /// </summary>
    public static void sub_0034D498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462296u, ctx, ram)) return;
        var __b9 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 916u));
        if (!__b9)
        {
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 916u, (uint)ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // NOR with register 0 yields the bitwise complement of the mask.
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(5)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 916u, (uint)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when the pointer at offset 912 is null. Otherwise it calls sub_001DA268 with the
    /// word at that pointer's offset 236 and returns sub_001DA268's register 2 value. sub_0034D250
    /// skips its dispatch for payloads where this is nonzero.
    /// </summary>
    public static void sub_0034D4C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462336u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 912u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 3462372UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
            sub_001DA268(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes the same null check as sub_0034D4C0 but returns the word at offset 236 of the
    /// pointed-to object directly, so it needs no frame.
    /// </summary>
    public static void sub_0034D4F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462384u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 912u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 64 and then continues into sub_0034D5B8, which runs with that adjusted
    /// stack pointer.
    /// </summary>
    public static void sub_0034D5B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3462576u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_0034D5B8(ctx, ram);
    }
}
