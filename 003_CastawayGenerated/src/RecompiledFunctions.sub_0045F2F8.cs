/*
 * Shrinks a larger 32-bit-per-pixel object into a smaller one of exactly half its width and height
 * by averaging each 2x2 block of pixels, as recompiled MIPS code working on guest registers in ctx
 * and guest memory in ram. Arguments arrive in registers 4–7: the large object, the small object,
 * a threshold whose low byte is kept, and a replacement word. After a chain of header checks it
 * calls sub_004642F8 on both objects and fetches pixel base pointers through indirect calls. It
 * then runs the averaging loops and finishes with further indirect calls and sub_00464350,
 * returning 1 in register 2; any failed check returns 0 instead. Callee-saved registers live in a
 * 208-byte stack frame and are restored on both paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains all statically recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the large object and register 5 the small one; both are copied into
    /// registers 20 and 18 so they survive the calls below.
    /// </summary>
    public static unsafe void sub_0045F2F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the whole body is skipped, frame setup
        // included, so nothing below has run.
        if (RuntimeDispatcher.CheckEntry(0x0045F2F8u, ctx, ram)) return;
        // Opens a 208-byte frame: offsets 48–192 hold saved registers, while 8–32 hold locals
        // (threshold, replacement word, two sub_004642F8 results, large width, small height,
        // destination base).
        ctx->SetS32(29,(ctx->GetS32(29) + -208));
        // Only the low byte of the threshold counts; for example 0x1234 becomes 0x34, so the later
        // top-byte comparison is always against 0..255.
        ctx->SetU64(6,(ctx->GetU64(6) & 255ul));
        // Registers 16–23 and 30 are saved as full 128-bit values and register 31 as 64 bits, so
        // the epilogue can put them back unchanged.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(20));
        // Adding register 0, which MIPS holds at zero, is a plain move: the small object goes into
        // register 18 and the large one into 20.
        ctx->SetU64(18,(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(16));
        ctx->SetU64(20,(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
        // The replacement word is spilled because register 7 is reused for call arguments before
        // the inner loop needs it.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(7));
        // Every check in this chain must hold to reach the copy; a null large or small pointer
        // fails first.
        bool cond_0000 = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(6));
        bool proceed = false;
        if (!cond_0000)
        {
            bool cond_0001 = ctx->GetU64(18) == ctx->GetU64(0);
            // Byte +24 of either object equal to 143 makes the routine give up.
            ctx->SetS32(3,143);
            if (!cond_0001)
            {
                ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(20) + 24u)));
                bool cond_0002 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond_0002)
                {
                    ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 24u)));
                    bool cond_0003 = ctx->GetU64(2) == ctx->GetU64(3);
                    // Both objects must have byte +26 equal to 32; register 2 carries the 32 into
                    // the first comparison and register 3 carries the large object's byte into the
                    // second.
                    ctx->SetS32(2,32);
                    if (!cond_0003)
                    {
                        ctx->SetZ32(3,(uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(20) + 26u)));
                        bool cond_0004 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!cond_0004)
                        {
                            ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 26u)));
                            bool cond_0005 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!cond_0005)
                            {
                                // The large object's halfword +16 must be exactly twice the small
                                // one's, e.g. small 64 requires large 128; halfword +18 is checked
                                // the same way next.
                                ctx->SetZ32(2,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 16u)));
                                ctx->SetZ32(3,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 16u)));
                                ctx->SetS32(2,((int)ctx->GetU32(2) << 1));
                                bool cond_0006 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!cond_0006)
                                {
                                    ctx->SetZ32(2,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 18u)));
                                    ctx->SetZ32(3,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 18u)));
                                    ctx->SetS32(2,((int)ctx->GetU32(2) << 1));
                                    bool cond_0007 = ctx->GetU64(3) == ctx->GetU64(2);
                                    // Register 4 is preloaded with the large object as the
                                    // argument for the first sub_004642F8 call.
                                    ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
                                    proceed = cond_0007;
                                }
                            }
                        }
                    }
                }
            }
        }
        if (!proceed)
        {
            // Any failed check lands here with 0 as the result.
            ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // Register 31 is loaded before each call with the return address a jump-and-link would
            // write.
            ctx->SetU64(31,4584364ul);
            // Register 21 is the destination pixel index; it is zeroed once and never reset per
            // row, so output rows are packed back to back at the small width.
            ctx->SetU64(21,(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004642F8(ctx, ram);
            // The results for the large and small objects are kept at frame offsets 16 and 20 and
            // handed back as the second argument to sub_00464350 near the end.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(2));
            ctx->SetU64(31,4584376ul);
            ctx->SetU64(4,(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_004642F8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(2));
            ctx->SetS32(5,1);
            // Frame +24 keeps the large width (source row stride in pixels), +28 the small height
            // (row count), and register 23 the small width (pixels per output row).
            ctx->SetZ32(2,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 16u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetU32(2));
            ctx->SetZ32(3,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 18u)));
            ctx->SetZ32(23,(uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 16u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), ctx->GetU32(3));
            // Indirect call: the word at +36 points to a table whose signed halfword at +56 is
            // added to the object pointer to form the first argument, and whose word at +60 is the
            // target; register 5 is 1 for the large object and 2 for the small one.
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36u)));
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u))));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
            uint callTarget_0008ae = ctx->GetU32(2);
            ctx->SetU64(31,4584424ul);
            ctx->SetS32(4,((int)(ctx->GetS32(20) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_0008ae, ctx, ram);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 36u)));
            ctx->SetS32(5,2);
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u))));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
            uint callTarget_000982 = ctx->GetU32(2);
            ctx->SetU64(31,4584448ul);
            ctx->SetS32(4,((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_000982, ctx, ram);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36u)));
            // Registers 16 and 7 point to frame +4 and register 6 to frame +0; with register 5 at
            // 0 they go to the table entry at +64/+68.
            ctx->SetS32(16,(ctx->GetS32(29) + 4));
            ctx->SetU64(6,(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u))));
            ctx->SetU64(7,(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)));
            uint callTarget_000a45 = ctx->GetU32(2);
            ctx->SetU64(31,4584484ul);
            ctx->SetS32(4,((int)(ctx->GetS32(20) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_000a45, ctx, ram);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 36u)));
            // The previous call's return value becomes the large object's pixel base in register
            // 22.
            ctx->SetU64(22,(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(7,(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u))));
            ctx->SetU64(6,(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)));
            uint callTarget_000a57 = ctx->GetU32(2);
            ctx->SetU64(31,4584520ul);
            ctx->SetS32(4,((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_000a57, ctx, ram);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 28u)));
            ctx->SetU64(3,(ctx->GetU64(0) + ctx->GetU64(0)));
            // A zero small height skips both loops entirely.
            bool cond_000cb6 = ctx->GetU64(4) == ctx->GetU64(0);
            // The small object's pixel base is stored at frame +32 and is where every output pixel
            // is written.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
            if (!cond_000cb6)
            {
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                bool cond_000e19;
                do
                {
                    // Source rows 2y and 2y+1 start at 2y and 2y+1 times the large image's value
                    // at offset 16 (reloaded into r5), in 4-byte pixels.
                    ctx->SetS32(2,((int)ctx->GetU32(3) << 1));
                    // Register 30 holds y+1, because register 3 is reused for the row arithmetic
                    // and the inner loop.
                    ctx->SetS32(30,(ctx->GetS32(3) + 1));
                    ctx->SetU64(17,(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(3,(ctx->GetS32(2) + 1));
                    ctx->SetU64(4,(ctx->GetU64(5) + ctx->GetU64(0)));
                    // Worked stride: with a large width of 8 and y = 1, rows 2 and 3 start at
                    // pixels 16 and 24, i.e. byte offsets 64 and 96.
                    long product_000ccf = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    // LO and HI are updated as a MIPS mult would, though only the low 32 bits are
                    // used here.
                    ctx->LO = (ulong)((int)product_000ccf);
                    ctx->HI = (ulong)((int)(product_000ccf >> 32));
                    ctx->SetS32(3,(int)product_000ccf);
                    long product_000ccc = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)((int)product_000ccc);
                    ctx->HI = (ulong)((int)(product_000ccc >> 32));
                    ctx->SetS32(2,(int)product_000ccc);
                    ctx->SetS32(3,((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(2,((int)ctx->GetU32(2) << 2));
                    ctx->SetS32(4,(ctx->GetS32(22) + ctx->GetS32(2)));
                    // A small width of zero skips the inner loop but still advances through the
                    // rows.
                    bool cond_000061 = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetS32(8,(ctx->GetS32(22) + ctx->GetS32(3)));
                    if (!cond_000061)
                    {
                        // Register 25 is the write pointer: destination base plus 4 times the
                        // running index in register 21.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                        ctx->SetS32(2,((int)ctx->GetU32(21) << 2));
                        ctx->SetU64(16,(ctx->GetU64(8) + ctx->GetU64(0)));
                        ctx->SetU64(15,(ctx->GetU64(4) + ctx->GetU64(0)));
                        ctx->SetS32(25,(ctx->GetS32(2) + ctx->GetS32(5)));
                        // Masks for the third and top bytes; the two low bytes use the constants
                        // 255 and 65280 inline.
                        ctx->SetS32(19,16711680);
                        ctx->SetS32(24,-16777216);
                        bool cond_0008d9;
                        do
                        {
                            // Each step reads two horizontally adjacent pixels from row 2y
                            // (register 15) and two from row 2y+1 (register 16), forming one 2x2
                            // block.
                            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(15))));
                            ctx->SetS32(17,(ctx->GetS32(17) + 1));
                            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(15) + 4u)));
                            ctx->SetS32(21,(ctx->GetS32(21) + 1));
                            ctx->SetS32(8,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                            // Each of the four byte lanes is summed separately across the four
                            // pixels; a sum is at most 4*255 = 1020, so no lane spills into
                            // another.
                            ctx->SetU64(6,(ctx->GetU64(3) & 65280ul));
                            ctx->SetU64(2,(ctx->GetU64(4) & 65280ul));
                            ctx->SetS32(6,((int)ctx->GetU32(6) >>> 8));
                            ctx->SetS32(2,((int)ctx->GetU32(2) >>> 8));
                            ctx->SetU64(11,(ctx->GetU64(8) & 65280ul));
                            ctx->SetS32(6,(ctx->GetS32(6) + ctx->GetS32(2)));
                            ctx->SetS32(12,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                            ctx->SetU64(5,(ctx->GetU64(3) & ctx->GetU64(19)));
                            ctx->SetU64(7,(ctx->GetU64(4) & ctx->GetU64(19)));
                            ctx->SetS32(11,((int)ctx->GetU32(11) >>> 8));
                            ctx->SetU64(2,(ctx->GetU64(3) & ctx->GetU64(24)));
                            ctx->SetU64(13,(ctx->GetU64(4) & ctx->GetU64(24)));
                            ctx->SetS32(7,((int)ctx->GetU32(7) >>> 16));
                            ctx->SetU64(4,(ctx->GetU64(4) & 255ul));
                            ctx->SetS32(6,(ctx->GetS32(6) + ctx->GetS32(11)));
                            ctx->SetS32(5,((int)ctx->GetU32(5) >>> 16));
                            ctx->SetU64(3,(ctx->GetU64(3) & 255ul));
                            ctx->SetU64(9,(ctx->GetU64(12) & 65280ul));
                            ctx->SetU64(10,(ctx->GetU64(8) & ctx->GetU64(19)));
                            ctx->SetS32(3,(ctx->GetS32(3) + ctx->GetS32(4)));
                            ctx->SetS32(5,(ctx->GetS32(5) + ctx->GetS32(7)));
                            ctx->SetU64(11,(ctx->GetU64(8) & ctx->GetU64(24)));
                            ctx->SetU64(7,(ctx->GetU64(12) & ctx->GetU64(19)));
                            ctx->SetU64(4,(ctx->GetU64(12) & ctx->GetU64(24)));
                            ctx->SetS32(9,((int)ctx->GetU32(9) >>> 8));
                            ctx->SetS32(10,((int)ctx->GetU32(10) >>> 16));
                            ctx->SetS32(2,((int)ctx->GetU32(2) >>> 24));
                            ctx->SetS32(13,((int)ctx->GetU32(13) >>> 24));
                            ctx->SetU64(8,(ctx->GetU64(8) & 255ul));
                            ctx->SetS32(3,(ctx->GetS32(3) + ctx->GetS32(8)));
                            ctx->SetS32(6,(ctx->GetS32(6) + ctx->GetS32(9)));
                            ctx->SetS32(5,(ctx->GetS32(5) + ctx->GetS32(10)));
                            ctx->SetS32(2,(ctx->GetS32(2) + ctx->GetS32(13)));
                            ctx->SetS32(7,((int)ctx->GetU32(7) >>> 16));
                            ctx->SetS32(11,((int)ctx->GetU32(11) >>> 24));
                            ctx->SetU64(12,(ctx->GetU64(12) & 255ul));
                            ctx->SetS32(4,((int)ctx->GetU32(4) >>> 24));
                            ctx->SetS32(5,(ctx->GetS32(5) + ctx->GetS32(7)));
                            ctx->SetS32(3,(ctx->GetS32(3) + ctx->GetS32(12)));
                            ctx->SetS32(2,(ctx->GetS32(2) + ctx->GetS32(11)));
                            // Each lane sum is divided by 4 with a right shift of 2, truncating:
                            // lane values 10, 20, 30 and 41 sum to 101 and give 25; results are
                            // shifted back into their lanes and ORed together.
                            ctx->SetS32(6,((int)ctx->GetU32(6) >>> 2));
                            ctx->SetS32(2,(ctx->GetS32(2) + ctx->GetS32(4)));
                            ctx->SetS32(3,((int)ctx->GetU32(3) >>> 2));
                            ctx->SetS32(6,((int)ctx->GetU32(6) << 8));
                            ctx->SetS32(5,((int)ctx->GetU32(5) >>> 2));
                            ctx->SetS32(5,((int)ctx->GetU32(5) << 16));
                            ctx->SetU64(3,(ctx->GetU64(3) | ctx->GetU64(6)));
                            ctx->SetS32(2,((int)ctx->GetU32(2) >>> 2));
                            ctx->SetU64(3,(ctx->GetU64(3) | ctx->GetU64(5)));
                            ctx->SetS32(2,((int)ctx->GetU32(2) << 24));
                            // The threshold byte and replacement word are reloaded from the frame
                            // for every pixel, since registers 5 and 14 are reused inside the
                            // step.
                            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                            ctx->SetU64(3,(ctx->GetU64(3) | ctx->GetU64(2)));
                            ctx->SetS32(14,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12u)));
                            // The averaged top byte is compared unsigned with the threshold; e.g.
                            // a top byte of 0x40 against a threshold of 0x80 sets register 2 to 1.
                            ctx->SetU64(2,(ctx->GetU64(3) & ctx->GetU64(24)));
                            // Both source pointers advance two pixels (8 bytes) per output pixel.
                            ctx->SetS32(16,(ctx->GetS32(16) + 8));
                            ctx->SetS32(2,((int)ctx->GetU32(2) >>> 24));
                            ctx->SetS32(15,(ctx->GetS32(15) + 8));
                            ctx->SetU64(2,(ctx->GetU64(2) < ctx->GetU64(5) ? 1ul : 0ul));
                            // Register 17 was incremented at the start of the step, so this test
                            // keeps the loop running exactly small-width times.
                            ctx->SetU64(4,(ctx->GetU64(17) < ctx->GetU64(23) ? 1ul : 0ul));
                            // When the averaged top byte is at least the threshold, the averaged
                            // pixel replaces the replacement word; otherwise the replacement word
                            // is written. A threshold of 0 therefore always keeps the averaged
                            // pixel.
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(14,ctx->GetU64(3));
                            }
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(25)), ctx->GetU32(14));
                            cond_0008d9 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(25,(ctx->GetS32(25) + 4));
                        } while (cond_0008d9);
                    }
                    // The outer loop repeats while y+1 is below the small height, covering rows 0
                    // to height-1 once each.
                    ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 28u)));
                    ctx->SetU64(3,(ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(2,(ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                    cond_000e19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                } while (cond_000e19);
            }
            // After the copy each object, the small one first, gets a call through its table entry
            // at +112/+116 and then sub_00464350 with its earlier sub_004642F8 result from frame
            // +20 or +16.
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 36u)));
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 112u))));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 116u)));
            uint callTarget_000f54 = ctx->GetU32(3);
            ctx->SetU64(31,4584936ul);
            ctx->SetS32(4,((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_000f54, ctx, ram);
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            ctx->SetU64(31,4584948ul);
            ctx->SetU64(4,(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00464350(ctx, ram);
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36u)));
            ctx->SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 112u))));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 116u)));
            uint callTarget_000f98 = ctx->GetU32(3);
            ctx->SetU64(31,4584968ul);
            ctx->SetS32(4,((int)(ctx->GetS32(20) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_000f98, ctx, ram);
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31,4584980ul);
            ctx->SetU64(4,(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00464350(ctx, ram);
            // 1 marks that the downsample ran.
            ctx->SetS32(2,1);
        }
        // Both outcomes restore the saved registers from the same offsets they were written to,
        // then release the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetS32(29,(ctx->GetS32(29) + 208));
        // Control returns through the dispatcher using the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
