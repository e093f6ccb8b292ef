/*
 * Works directly on a CPU register context and an emulated memory image. Register 4 holds the
 * first argument object and register 5 the second. The function builds a 224-byte stack frame,
 * saves callee-saved registers, and calls sub_0034D0D8 twice. Its main work runs only if a global
 * word, a field at +124 of the first argument, and sub_001DB320 allow it. It then fetches a
 * pointer list through sub_0034C148, walks that list twice, and walks a second array. On matching
 * entries it calls table-dispatched functions and sub_0034D498, and sub_0014B8B8 decides which
 * entries match. Every path past the entry check restores the frame before handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in ctx registers under the MIPS convention. Registers 4 to 10
    /// and FPU 12 carry arguments, register 2 carries results, 29 is the stack pointer and 31 the
    /// return link. Register 0 reads as zero, so "x + reg0" is a plain copy.
    /// </summary>
    public static void sub_0014C3B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method leaves before touching the stack pointer, so
        // nothing needs restoring on this path.
        if (RuntimeDispatcher.CheckEntry(0x0014C3B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Saves the full 128-bit values of registers 16 to 23 and 30. This function overwrites
        // them, and they must come back unchanged to the caller.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        // Register 16 keeps the second argument across calls. It is later reused as the loop's
        // current element, once its argument role ends after the second sub_0034D0D8 call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // Register 19 keeps the first argument object for the whole function. Fields +8, +12, +124
        // and +172 are read or written through it, and it is the first argument of every
        // sub_0014B8B8 call.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Each nested call is preceded by a fresh register 31 value. This mirrors how this
        // function ends, where the value in 31 at exit goes to OnReturn.
        ctx->SetU64(31, 1360892);
        // FPU register 20 is callee-saved and is reused below as a scale factor, so its 32 bits
        // are stored at sp+208.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(20));
        sub_0034D0D8(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1360904);
        ctx->SetS32(5, 1);
        sub_0034D0D8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(30, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        }
        else
        {
            // Copies the gate word into field +124 of the first argument, writing only when the
            // value differs.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124)));
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, (uint)ctx->GetU64(3));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124)));
            var cR = (long)ctx->GetU64(2) == 0;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 540));
            var skipBody = false;
            if (!cR)
            {
                // Words at +768 and +772 past that pointer (field value +1308 and +1312) are
                // treated as a start and an end. For example, 0x100 and 0x120 give a difference of
                // 0x20, which is greater than zero, so the body is skipped.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));
                var cS = ctx->GetS64(3) <= 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                // The body runs when field +124 is zero or the end-minus-start difference is zero
                // or negative. A positive difference ends the function.
                if (!cS) skipBody = true;
            }
            if (!skipBody)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 1360984);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)));
                sub_001DB320(ctx, ram);
                // A nonzero result from sub_001DB320 ends the function. Register 16 is restored
                // first, on both outcomes.
                var cT = (long)ctx->GetU64(2) != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                if (!cT)
                {
                    ctx->SetS32(2, 5308416);
                    // Floats at +12 and +8 of the first argument are truncated to integers. The
                    // +12 value becomes the second argument and the +8 value the third, with the
                    // word at +40 of a global object as the first.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(5, (int)(ctx->GetFpuBits(2)));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(6, (int)(ctx->GetFpuBits(1)));
                    ctx->SetU64(31, 1361032);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40)));
                    sub_0034C148(ctx, ram);
                    // Register 20 holds the object returned by sub_0034C148. Its words at +0 and
                    // +4 serve as the begin and end pointers of a 4-byte-entry list. A null result
                    // skips all three walks.
                    ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    var cU = (long)ctx->GetU64(20) != 0;
                    ctx->SetS32(2, 5308416);
                    if (cU)
                    {
                        // Register 22 starts at 0. It becomes sub_002DFAF8's result only when the
                        // word at block+19460 and that object's +144 field are both nonzero.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460)));
                        var hasOwner = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        if (hasOwner)
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144)));
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 1361076);
                                sub_002DFAF8(ctx, ram);
                                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                        }
                        var hasShader = ctx->GetU64(22) != ctx->GetU64(0);
                        ctx->SetS32(23, 5308416);
                        if (hasShader)
                        {
                            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                            // Begin equals end means an empty list. The loop below is
                            // bottom-tested, so it must be skipped rather than entered.
                            var listEmpty = ctx->GetU64(18) == ctx->GetU64(2);
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!listEmpty)
                            {
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                                while (true)
                                {
                                    // Each entry's word at +80 points to a table. That table's
                                    // signed 16-bit value at +176 is added to the entry pointer to
                                    // form the argument, and its word at +180 is the function
                                    // called. Every CallIndirect here follows this pattern with
                                    // different table offsets.
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                                    uint callee1 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1361132);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee1, ctx, ram);
                                    ctx->SetS32(1, 1084227584);
                                    ctx->SetFpuBits(12, ctx->GetU32(1));
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1361156);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    sub_0014B8B8(ctx, ram);
                                    var inRange = ctx->GetU64(2) != ctx->GetU64(0);
                                    // Register 5 is set to 8 ahead of the branch. It only matters
                                    // as the second argument to sub_0034D498 when the entry
                                    // passes.
                                    ctx->SetS32(5, 8);
                                    if (inRange)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(6, 1);
                                        ctx->SetU64(31, 1361180);
                                        ctx->SetS32(21, ctx->GetS32(21) + 1);
                                        sub_0034D498(ctx, ram);
                                    }
                                    // After the optional call, the pointer returned from the
                                    // +176/+180 call is dispatched again through its own table at
                                    // +400/+404.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 400));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 404)));
                                    uint callee2 = ctx->GetU32(3);
                                    ctx->SetU64(31, 1361204);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee2, ctx, ram);
                                    // The end pointer is re-read after the calls, so the end value
                                    // read after each step's calls decides when the walk stops,
                                    // not the one read at entry.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                                    if (ctx->GetU64(18) == ctx->GetU64(2))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                                }
                            }
                            // Register 2 was clobbered by the calls, so the block pointer is
                            // rebuilt from register 30 before re-reading the gate word.
                            ctx->SetS32(2, ctx->GetS32(30) + 19760);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 1361232);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372)));
                            sub_002537D0(ctx, ram);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944388u)));
                            ctx->SetU64(31, 1361244);
                            // The signed 16-bit value at +4 of sub_002537D0's result becomes the
                            // second argument, so that result must be a readable pointer.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                            sub_00255750(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 80)));
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                            uint callee3 = ctx->GetU32(2);
                            ctx->SetU64(31, 1361268);
                            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(callee3, ctx, ram);
                            // Register 16 takes the pointer from register 22's +176/+180 call, and
                            // register 17 holds sub_00255750's result. A null in register 16 skips
                            // the check.
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                var runCheck = true;
                                if (ctx->GetU64(17) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                                    uint callee4 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1361308);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee4, ctx, ram);
                                    // If register 17's own dispatch yields a pointer other than
                                    // register 16, the check runs. If they match, it runs only
                                    // when at least one entry passed in the walk above.
                                    if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                                    {
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                    }
                                    else if (ctx->GetU64(21) == ctx->GetU64(0))
                                    {
                                        runCheck = false;
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                    }
                                }
                                if (runCheck)
                                {
                                    // The check is register 16's table call at +312/+316. A
                                    // nonzero result leads to sub_0034D498 on register 16 with
                                    // arguments 1 and 1.
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316)));
                                    uint callee5 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1361344);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee5, ctx, ram);
                                    var checkPassed = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (checkPassed)
                                    {
                                        ctx->SetS32(5, 1);
                                        ctx->SetU64(31, 1361364);
                                        ctx->SetS32(6, 1);
                                        sub_0034D498(ctx, ram);
                                    }
                                }
                            }
                        }
                        // A second walk over the same list. It runs whenever sub_0034C148 returned
                        // non-null, even when register 22 is zero and the first walk was skipped.
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                        var secondListEmpty = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944388u)));
                        if (!secondListEmpty)
                        {
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            while (true)
                            {
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(1, 1084227584);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                ctx->SetU64(31, 1361404);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0014B8B8(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                                }
                                else
                                {
                                    // For each entry that passes, the counter at +172 of the first
                                    // argument goes up by one. The entry's +176/+180 result then
                                    // gets sub_0034D498 with 8 and 1, followed by its +400/+404
                                    // call.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172)));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 172, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                                    uint callee6 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1361444);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee6, ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(5, 8);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1361464);
                                    ctx->SetS32(6, 1);
                                    sub_0034D498(ctx, ram);
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 400));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 404)));
                                    uint callee7 = ctx->GetU32(3);
                                    ctx->SetU64(31, 1361484);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee7, ctx, ram);
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                                if (ctx->GetU64(17) == ctx->GetU64(2))
                                {
                                    break;
                                }
                                // Register 16 was overwritten inside the branch, so the next entry
                                // is read fresh from the list slot.
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944388u)));
                        }
                        // Words at +8272 and +8276 of the object at the wrapped address are the
                        // begin and end of an array of 4-byte pointers. For example, a 24-byte gap
                        // gives a count of 6.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8272)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8276)));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 2);
                        var noEntries = ctx->GetS64(18) <= 0;
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noEntries)
                        {
                            // FPU 20 is set once before the loop and serves as the multiplier for
                            // all four coordinates built below. That is why its old value was
                            // saved in the prologue.
                            ctx->SetS32(1, 1031798784);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944388u)));
                            bool more;
                            do
                            {
                                // The count in register 18 is fixed before the loop, but the begin
                                // word is re-read on every pass.
                                ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8272)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                // Null slots skip the dispatch. They still reach sub_0014B8B8
                                // below, with register 16 passed as zero.
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                                    uint callee8 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1361588);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(callee8, ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(5, 8);
                                    ctx->SetU64(31, 1361604);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Register 6 is zero here, unlike the other sub_0034D498
                                    // calls, which pass 1. Register 16 still holds the array
                                    // slot's pointer afterwards.
                                    sub_0034D498(ctx, ram);
                                }
                                ctx->SetS32(1, 1069547520);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 1361624);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0014B8B8(ctx, ram);
                                var near = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(30) + 19760);
                                if (near)
                                {
                                    // Integers at +200 and +196 of the entry are converted to
                                    // float, scaled by FPU 20, and stored at sp+0 and sp+4. The
                                    // object found through the gate word fills sp+16 and sp+20 the
                                    // same way.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372)));
                                    // sub_00314D90 receives sp+16 and sp, zeros in registers 6, 7,
                                    // 8 and 10, and sp+32 as scratch. The prologue left stack
                                    // bytes 0 to 47 free for these arguments.
                                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(9, ctx->GetS32(29) + 32);
                                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                    ctx->SetU64(31, 1361736);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                                    sub_00314D90(ctx, ram);
                                    // A zero result repeats the passing-entry steps of the second
                                    // walk: bump +172, dispatch at +176/+180, call sub_0034D498
                                    // with 8 and 1, then dispatch at +400/+404.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172)));
                                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 172, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)));
                                        uint callee9 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1361776);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(callee9, ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(5, 8);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 1361796);
                                        ctx->SetS32(6, 1);
                                        sub_0034D498(ctx, ram);
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 400));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 404)));
                                        uint callee10 = ctx->GetU32(3);
                                        ctx->SetU64(31, 1361816);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(callee10, ctx, ram);
                                    }
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                // A signed compare of the index against the fixed count decides
                                // whether to loop. With a count of 3, indexes 0, 1 and 2 are
                                // visited.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0));
                                more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944388u)));
                            } while (more);
                        }
                    }
                    // Restores register 16 for every path that reached sub_0034C148, whether or
                    // not that call returned null.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                }
            }
        }
        // Restores the callee-saved registers from the same offsets the prologue used. Changing
        // one side without the other corrupts the caller's state.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
