/*
 * Three routines that work on guest memory through the emulated CPU context, all with one frame
 * convention. Register 29 is lowered to make a stack frame, saved registers and register 31 are
 * stored in it, arguments arrive in registers 4 to 8 and results return in register 2. Everything
 * is restored before RuntimeDispatcher.OnReturn is given register 31. sub_0044A888 clears and then
 * refills two pointer slots at +20 and +24 of the object in register 4. sub_0044AA20 and
 * sub_0044AB08 both follow the inner object at +20 of their argument and pick one of three paths
 * from bits 0x00200000 and 0x02000000 of its word at +264. sub_0044AB08 adds a success flag and
 * clears already-filled slots when an update fails.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a second pointer in register 5. They are kept in
    /// registers 17 and 18 so they survive the calls below. When register 5 is zero, only the first
    /// indirect call and the clearing of +20 and +24 run.
    /// </summary>
    public static unsafe void sub_0044A888(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0044A888U, ctx, ram)) return;
        // Reserves a 96-byte frame. Bytes 0 to 31 serve as a local buffer for the
        // sub_003D9A80/sub_003D9AB0 calls, and its words at +4 and +16 are read back later.
        // Register 31 is kept at +32, and registers 18, 17 and 16 at +48, +64 and +80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Adding register 0, which the code treats as zero, is a plain register copy; every move
        // in this file uses the same idiom.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // Dispatches through a table. The object's first word points to it; the signed halfword at
        // +104 is added to the object pointer to form the first argument, and the word at +108 is
        // the function address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 104)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 108)));
        {
            var target = ctx->GetU32(3);
            // Register 31 is set to the address just after the call site so the callee returns
            // here; every call below does the same.
            ctx->SetU64(31, (ulong)(int)0x0044A8B8U);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // A nonzero word at +24 means pointers from an earlier run are still attached. The word is
        // passed to sub_003BFF60, with sub_003BD250's result as its first argument, and then
        // cleared.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0044A8CCU);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
            ctx->SetU64(31, 0x0044A8D8U);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // Bit value 2 of the word at +32 decides whether the pointer at +20 also goes through
            // sub_003BFF60. Either way +20 ends up zero, and +24 is zeroed after both branches.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
            ctx->SetU64(2, (ctx->GetU64(2) & 2));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x0044A8F0U);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                ctx->SetU64(31, 0x0044A8FCU);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(0));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(0));
        }
        // With register 18 zero, the method ends with +20 and +24 cleared. Register 16 is reloaded
        // here because the branch below may overwrite it, and each inner path reloads it again.
        bool cond327 = (ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        if (!cond327)
        {
            ctx->SetU64(31, 0x0044A914U);
            // The frame buffer is set up by sub_003D9A80 and finished by sub_003D9AB0, with second
            // argument 2, on both outcomes below.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D9A80(ctx, ram);
            // The constant is built in two steps: upper half loaded first, then ORed with the low
            // 16 bits.
            ctx->SetS32(6, 0x45450000);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(6) | 19796));
            ctx->SetS32(7, 2);
            ctx->SetU64(31, 0x0044A930U);
            ctx->SetS32(8, 3);
            sub_003C5DA8(ctx, ram);
            // A zero result from sub_003C5DA8 hands both pointers to sub_0044A600. A nonzero
            // result allocates new buffers in this method instead.
            bool cond336 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!cond336)
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0044A944U);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_0044A600(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0044A950U);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            }
            else
            {
                ctx->SetU64(31, 0x0044A960U);
                // Register 16 starts at 400 and takes the frame word at +16 only when that word
                // exceeds 399, giving a floor of 400. A stored 250 gives 400; a stored 1000 gives
                // 1000. The compare is unsigned on 64-bit register values.
                ctx->SetS32(16, 400);
                sub_003D9B48(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                // Builds masks 0x00FFFFFF and 0xFF000000. The word at +16 keeps its top byte and
                // takes the low 24 bits of the frame word. For example, 0xAB000000 with a frame
                // word of 0x12345678 becomes 0xAB345678.
                ctx->SetS32(3, 0x00ff0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                ctx->SetS32(5, -16777216);
                ctx->SetU64(3, (ctx->GetU64(3) | 65535));
                ctx->SetS32(2, 399);
                ctx->SetU64(3, (ctx->GetU64(6) & ctx->GetU64(3)));
                ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(5)));
                ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(6)) ? 1UL : 0UL));
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(16, ctx->GetU64(6));
                }
                ctx->SetU64(31, 0x0044A994U);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(4));
                // sub_003BD250's result becomes the first argument of sub_003BFC60. That call also
                // gets the size from register 16, 64 in register 6 and zeros in registers 7 and 8.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0044A9ACU);
                ctx->SetS32(6, 64);
                sub_003BFC60(ctx, ram);
                // The returned pointer goes to +24 and that pointer plus 192 to +20, refilling the
                // slots emptied at the top. The pointer also stays in register 5, and the frame
                // word at +16 in register 6, as arguments for the next call.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                ctx->SetS32(3, (int)(ctx->GetS32(2) + 192));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(2));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(3));
                // Indirect call through the table reached from the word at +40 of the second
                // object. The halfword at +24 is the offset added to register 18, and the word at
                // +28 is the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
                {
                    var target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(int)0x0044A9D4U);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // Same table dispatch on the first object, this time with the offset at +112 and
                // the function at +116.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116)));
                {
                    var target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(int)0x0044A9E8U);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // Only when the frame word at +4 equals 2 is the word 192 bytes past the pointer
                // now at +20 cleared.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetS32(2, 2);
                bool cond382 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (!cond382)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 192), ctx->GetU32(0));
                }
                ctx->SetU64(31, 0x0044AA08U);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            }
        }
        // Restores registers 17, 18 and 31 from the frame, releases the 96 bytes and returns
        // through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an outer object in register 4, kept in register 19, and reads the inner object pointer
    /// at its +20; if that pointer is zero nothing else happens. Bit 0x00200000 of the inner word
    /// at +264 is tested first, so it wins when both flag bits are set.
    /// </summary>
    public static unsafe void sub_0044AA20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044AA20U, ctx, ram)) return;
        // 96-byte frame with register 31 at +0 and registers 20, 19, 18, 17 and 16 at +16 through
        // +80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 20)));
        bool cond408 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, 0x00200000);
        if (!cond408)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 264)));
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            bool cond412 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 0x00590000);
            if (!cond412)
            {
                // Flag 0x00200000 path: one sub_004127D8 call with the inner word at +364, a
                // constant in register 4 and zeros in registers 6 and 7. Its result is written to
                // outer +28 and back to inner +364.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 364)));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -16576));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0044AAE0U);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 364), ctx->GetU32(2));
            }
            else
            {
                // Flag 0x02000000 path: the same single-slot update, repeated for the number of
                // slots given by the outer word at +24.
                ctx->SetS32(2, 0x02000000);
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
                bool cond418 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 0x00590000);
                if (!cond418)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
                    // A count of zero or less skips the loop. Register 18 is the index, starting
                    // at 0.
                    bool cond421 = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!cond421)
                    {
                        // Two cursors move in step: register 16 walks the inner object from +364
                        // in 132-byte strides, and register 17 walks the outer object from +28 in
                        // 4-byte strides. With a count of 3 the slots are +364, +496, +628 and
                        // +28, +32, +36.
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 364));
                        ctx->SetS32(20, 0x00590000);
                        ctx->SetS32(17, (int)(ctx->GetS32(19) + 28));
                        bool cond437;
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                            // Register 4 is rebuilt on each pass from the base kept in register
                            // 20, which persists across the calls.
                            ctx->SetS32(4, (int)(ctx->GetS32(20) + -16576));
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x0044AAA4U);
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_004127D8(ctx, ram);
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                            // The count is reread from +24 on every pass, so the loop bound
                            // follows any change made during the calls; the compare is signed.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
                            ctx->SetU64(2, (((ctx->GetS64(18) < ctx->GetS64(2))) ? 1UL : 0UL));
                            cond437 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 132));
                        } while (cond437);
                    }
                }
                else
                {
                    // Neither flag: the same single-slot update as the 0x00200000 path, but with a
                    // different offset from 0x00590000.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 364)));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0044AAE0U);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 364), ctx->GetU32(2));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same slots and flag order as sub_0044AA20, but each update goes through
    /// sub_0040DBC0. That call writes its output through the pointer in register 6 and returns a
    /// status in register 2. Returns 1 on success or when the inner pointer is zero, and 0 when an
    /// update fails.
    /// </summary>
    public static unsafe void sub_0044AB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044AB08U, ctx, ram)) return;
        // 112-byte frame with register 31 at +0 and registers 21, 20, 19, 18, 17 and 16 at +16
        // through +96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
        bool cond471 = (ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetS32(2, 0x00200000);
        if (!cond471)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 264)));
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            bool cond475 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 0x00590000);
            if (!cond475)
            {
                // The output goes straight into outer +28. Only a nonzero status copies it back to
                // inner +364 and returns 1; otherwise register 2 already holds 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 364)));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -16576));
                ctx->SetU64(31, 0x0044AB58U);
                ctx->SetS32(6, (int)(ctx->GetS32(18) + 28));
                sub_0040DBC0(ctx, ram);
                bool cond481 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond481)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 364), ctx->GetU32(2));
                    ctx->SetS32(2, 1);
                }
            }
            else
            {
                ctx->SetS32(2, 0x02000000);
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
                bool cond487 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 19 counts the slots filled so far. It is also how many entries get
                // cleared if a later update fails.
                ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond487)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                    bool cond490 = ctx->GetS64(2) <= 0L;
                    // Register 3 carries the latest count to the copy loop. With a count of zero
                    // or less both loops are skipped and 1 is returned.
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    bool aborted = false;
                    if (!cond490)
                    {
                        // Each pass reads an inner slot (132-byte stride from +364) and writes the
                        // output to an outer slot (4-byte stride from +28). Unlike sub_0044AA20,
                        // inner slots are not changed inside this loop.
                        ctx->SetS32(17, (int)(ctx->GetS32(18) + 28));
                        ctx->SetS32(21, 0x00590000);
                        ctx->SetS32(16, (int)(ctx->GetS32(20) + 364));
                        bool cond532;
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                            ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                            ctx->SetU64(31, 0x0044ABA0U);
                            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_0040DBC0(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                            }
                            else
                            {
                                // On a failed update, the filled entries, indices register 19
                                // minus 1 down to 0, are processed newest first. Register 16
                                // points at outer +28 plus four times that index. With a count of
                                // 3 and the third update failing, register 19 is 2, so +32 and
                                // then +28 are processed and 0 is returned.
                                ctx->SetS32(17, (int)(ctx->GetS32(19) + -1));
                                bool cond502 = ctx->GetS64(17) < 0L;
                                ctx->SetS32(2, (int)((uint)(int)ctx->GetU32(17) << (int)(2 & 0x1F)));
                                if (!cond502)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 28));
                                    ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(18)));
                                    bool cond524;
                                    do
                                    {
                                        // Each filled slot holds an entry pointer. If the entry's
                                        // word at +4 is nonzero, sub_0040DFA0 is called with that
                                        // word, the entry and 1.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                        {
                                            ctx->SetU64(31, 0x0044ABD8U);
                                            ctx->SetS32(6, 1);
                                            sub_0040DFA0(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(0));
                                        }
                                        else
                                        {
                                            // Otherwise the entry's halfword at +12 is
                                            // decremented. Only when it reaches zero is the entry
                                            // dispatched through its own table: offset halfword at
                                            // +8, function word at +12, offset added to the entry
                                            // pointer.
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 12)));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 12), (ushort)ctx->GetU32(2));
                                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 12)));
                                            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                            {
                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(0));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                                {
                                                    var target = ctx->GetU32(3);
                                                    ctx->SetU64(31, (ulong)(int)0x0044AC0CU);
                                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                                }
                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(0));
                                            }
                                        }
                                        // Every branch above zeroes the outer slot, so after this
                                        // loop no filled slot keeps its pointer.
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                                        cond524 = ctx->GetS64(17) >= 0L;
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                                    } while (cond524);
                                }
                                // The failure returns 0 and leaves the outer loop. The aborted
                                // flag then skips the copy into the inner object.
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                aborted = true;
                                break;
                            }
                            // On success the index and outer cursor advance, and the bound uses
                            // the count just reread from +24.
                            ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(2, (((ctx->GetS64(19) < ctx->GetS64(2))) ? 1UL : 0UL));
                            cond532 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 132));
                        } while (cond532);
                    }
                    if (!aborted)
                    {
                        // Once every update succeeds, the outputs from outer +28 onward are copied
                        // into the inner slots from +364 in 132-byte strides. The bound is
                        // rechecked against +24 on each pass, and 1 is returned.
                        bool cond534 = ctx->GetS64(3) <= 0L;
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!cond534)
                        {
                            ctx->SetS32(4, (int)(ctx->GetS32(20) + 364));
                            ctx->SetS32(3, (int)(ctx->GetS32(18) + 28));
                            bool cond544;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                                ctx->SetU64(2, (((ctx->GetS64(5) < ctx->GetS64(2))) ? 1UL : 0UL));
                                cond544 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 132));
                            } while (cond544);
                        }
                        ctx->SetS32(2, 1);
                    }
                }
                else
                {
                    // Neither flag: a single update with the other constant. On success the output
                    // at +28 is copied to +364 and 1 is returned; otherwise 0.
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 364)));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                    ctx->SetU64(31, 0x0044AC8CU);
                    ctx->SetS32(6, (int)(ctx->GetS32(18) + 28));
                    sub_0040DBC0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 364), ctx->GetU32(2));
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
            }
        }
        else
        {
            // A zero inner pointer at +20 counts as success.
            ctx->SetS32(2, 1);
        }
        // Restores all six saved registers and register 31, then releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
