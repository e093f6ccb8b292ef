/*
 * Runs one routine on a CpuContext register file over flat RAM, using the MIPS register roles:
 * register 29 is the stack pointer, 31 the return address, 2 the result and 4 to 8 the call
 * arguments, and register 0 reads as zero, so "x + register 0" is a plain copy. The routine walks
 * consecutive 8-byte integer points from an array named by its third argument, sampling each
 * segment in float steps to find where the path first passes a four-bound test and where it next
 * fails it. The start and end points chosen this way give a delta whose dominant direction becomes
 * an index from 0 to 7. That index and the delta shape a 60-byte stack block through several
 * helpers, and the block is then copied into an object reached through table calls. Register 2
 * holds 1 only when sub_001AE2E0 reports success, and every other exit leaves it at 0; all exits
 * share one epilogue that restores saved registers and reports the return to RuntimeDispatcher.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The only C# parameters are the register file and the RAM base; the three real inputs arrive
    /// in registers 4, 5 and 6, and the result leaves in register 2, so a caller must load those
    /// registers before the call and read register 2 afterwards.
    /// </summary>
    public static unsafe void sub_001AC2A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the method returns at once, before the
        // stack pointer moves, so nothing is saved, nothing is restored and the epilogue does not
        // run.
        if (RuntimeDispatcher.CheckEntry(0x001AC2A0u, ctx, ram)) return;
        // Reserves a 496-byte frame; all stack offsets used below, from 0 to 480, fall inside it,
        // and the epilogue adds the same 496 back, so the two constants have to change together.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -496));
        // Registers 16 to 23 are saved as full 128-bit values and register 31 as 64 bits near the
        // top of the frame; the epilogue reads each one back from the same offset, so the slot
        // offsets on both sides must match.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 448), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 480), ctx->GetVec(16));
        // Register 18 keeps the first argument for the whole routine; its fields at offsets 180,
        // 196, 208 to 223, 224 and 1398 are read below, and it is passed to several helpers.
        ctx->SetU64(18, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(23));
        // Register 16 starts as the third argument, a two-word record whose first word is the
        // start and whose second word is the end of an array of 8-byte elements; it is later
        // repointed at offset 196 of the first argument and then at stack areas.
        ctx->SetU64(16, (ulong)((ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 464), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 432), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 416), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 400), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384), ctx->GetVec(22));
        // Register 31 is saved before it is overwritten, because each call site below stores its
        // own return address in register 31 just before the call.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(0x001AC2D8u));
        // Register 23 keeps the second argument; the object pointer at its offset 80 is used for a
        // table call, and on success its offsets 132, 136 and 152 are written.
        ctx->SetU64(23, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // Registers 4 to 6 still hold the three arguments, so this helper receives them unchanged;
        // a non-zero result makes the routine return 0 without further work.
        sub_001ABF80(ctx, ram);
        {
            // The test result is captured before register 2 is cleared because the clear belongs
            // to the branch and runs in both directions; when the helper returned non-zero,
            // control leaves every nested block and reaches the epilogue with register 2 at 0.
            var cse = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            if (cse == 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 4) & 0xFFFFFFFF))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 0) & 0xFFFFFFFF))));
                // The element count is (end - start) >> 3 as a signed 32-bit shift, since each
                // element is 8 bytes; for start 0x1000 and end 0x1018 the count is 3.
                ctx->SetS32(2, (int)((uint)((ctx->GetU64(2) - ctx->GetU64(3)) & 0xFFFFFFFF)));
                ctx->SetS32(2, (int)((uint)((int)ctx->GetS32(2) >> (int)((ulong)0x3 & 0x1F))));
                // A count below 2 means there is no segment to walk, and this branch returns 0;
                // for example a single element gives 1 here and the routine ends.
                ctx->SetU64(2, (ulong)((((ulong)(ctx->GetU64(2))) < 0x2) ? 1 : 0));
                var cse2 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (cse2 == 0)
                {
                    ctx->SetU64(31, (ulong)(0x001AC304u));
                    // sub_001DCA20 is asked about the first argument; a zero result goes straight
                    // on, while a non-zero result is treated as a pointer whose word at offset 132
                    // must be zero for work to continue.
                    ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    sub_001DCA20(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Both continuing cases load register 4 with the stack pointer, the
                        // destination of the following helper call.
                        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                    }
                    else
                    {
                        // A non-zero word at offset 132 of the returned pointer jumps to the
                        // epilogue with register 2 cleared, so the routine returns 0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + (int)(132)) & 0xFFFFFFFF)));
                        var cse3 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (cse3 != 0)
                        {
                            goto L8;
                        }
                        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                    }
                    // sub_00175800 is called twice with zero second and third arguments, first on
                    // stack offset 0 and then on stack offset 16; these two 8-byte slots later
                    // hold the chosen start point and end point.
                    ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC328u));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_00175800(ctx, ram);
                    ctx->SetS32(4, (int)((uint)((ctx->GetU64(29) + 16) & 0xFFFFFFFF)));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC338u));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_00175800(ctx, ram);
                    // Register 9 tracks the previous element and register 8 the current one,
                    // starting with the first and second elements; register 2 holds the array end
                    // for the exit test.
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 0) & 0xFFFFFFFF))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 4) & 0xFFFFFFFF))));
                    ctx->SetS32(8, (int)(ctx->GetS32(9) + 8));
                    // Copies the 16 bytes at offsets 208 to 223 of the first argument to stack
                    // offsets 32 to 47 with left/right load and store pairs, which work without
                    // 8-byte alignment; the four words at 32, 36, 40 and 44 are the bounds the
                    // samples are tested against.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)((ctx->GetU64(18) + 215) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)((ctx->GetU64(18) + 208) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(18) + 223) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(18) + 216) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((ctx->GetU64(29) + 39) & 0xFFFFFFFF));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 47) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 40) & 0xFFFFFFFF)));
                    {
                        // Register 10 is the search state shared by all segments: 0 until a sample
                        // passes the bound tests, 1 once that first passing sample is stored at
                        // stack offset 0, and 2 once a later sample fails and is stored at stack
                        // offset 16; it is cleared only here, before the first segment.
                        var cse4 = (ctx->GetU64(8) == ctx->GetU64(2)) ? 1 : 0;
                        ctx->SetU64(10, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (cse4 == 0)
                        {
                            // Register 1 only moves fixed bit patterns into float registers; F6
                            // receives the numerator used for each segment's step size.
                            ctx->SetS32(1, (int)1065353216);
                            ctx->SetFpuBits(6, (uint)(ctx->GetU32(1)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 0) & 0xFFFFFFFF)));
                            // Each pass of this loop handles one segment, from the element in
                            // register 9 to the element in register 8.
                            while (true)
                            {
                                ctx->SetS32(4, (int)-1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(8) + 0) & 0xFFFFFFFF))));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(8) + 4) & 0xFFFFFFFF))));
                                // Register 2 becomes dx = current word 0 minus previous word 0,
                                // and register 6 later becomes dy from the words at offset 4.
                                ctx->SetS32(2, (int)((uint)((ctx->GetU64(2) - ctx->GetU64(3)) & 0xFFFFFFFF)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(9) + 4) & 0xFFFFFFFF))));
                                // Absolute values use a select rather than a branch: -1 < d keeps
                                // d, otherwise 0 - d is kept; for dx = -3 the test fails and
                                // register 7 holds 3.
                                ctx->SetU64(3, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                                ctx->SetS32(7, (int)((uint)((ctx->GetU64(0) - ctx->GetU64(2)) & 0xFFFFFFFF)));
                                ctx->SetS32(6, (int)((uint)((ctx->GetU64(6) - ctx->GetU64(5)) & 0xFFFFFFFF)));
                                if (ctx->GetU64(3) != 0) { ctx->SetU64(7, (ulong)((ctx->GetU64(2)))); }
                                ctx->SetU64(4, (ulong)((ctx->GetS64(4) < ctx->GetS64(6)) ? 1 : 0));
                                ctx->SetS32(2, (int)((uint)((ctx->GetU64(0) - ctx->GetU64(6)) & 0xFFFFFFFF)));
                                // For dy the test is inverted, so the negated value is taken when
                                // -1 < dy is false; register 6 then holds |dy|.
                                if (ctx->GetU64(4) == 0) { ctx->SetU64(6, (ulong)((ctx->GetU64(2)))); }
                                // The next steps choose the larger of |dx| and |dy| and add one,
                                // giving the number of samples in the segment; dx = 3 and dy = -1
                                // give 4, and a zero-length segment gives 1.
                                ctx->SetU64(3, (ulong)((ctx->GetS64(6) < ctx->GetS64(7)) ? 1 : 0));
                                {
                                    var cse5 = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0;
                                    ctx->SetS32(2, (int)((uint)((ctx->GetU64(7) + 1) & 0xFFFFFFFF)));
                                    if (cse5 == 0)
                                    {
                                        ctx->SetS32(2, (int)((uint)((ctx->GetU64(6) + 1) & 0xFFFFFFFF)));
                                    }
                                }
                                // F3 = F6 / sample count is the step added to the fraction F2,
                                // which restarts from register 0's bits for each segment.
                                ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[3] = Ps2Float.Div(ctx->F[6], ctx->F[0]);
                                ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
                                // Register 7 is fixed at 1 so that it can be compared with the
                                // state in register 10 and copied into register 6 as the passing
                                // flag.
                                ctx->SetS32(7, (int)0x1);
                                // F4 receives a constant bias added to every interpolated
                                // coordinate before conversion, and F5 receives the same bit
                                // pattern as F6, so in exact arithmetic the inner loop runs once
                                // per sample, for example four times with fractions 0, 1/4, 2/4
                                // and 3/4 of that bound when the count is 4.
                                ctx->SetS32(1, (int)1056964608);
                                ctx->SetFpuBits(4, (uint)(ctx->GetU32(1)));
                                ctx->SetS32(1, (int)1065353216);
                                ctx->SetFpuBits(5, (uint)(ctx->GetU32(1)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 0) & 0xFFFFFFFF)));
                                // Each pass of this loop produces one sample point on the current
                                // segment and applies the bound tests to it.
                                while (true)
                                {
                                    // Register 6 is this sample's passing flag; it starts at 0 and
                                    // becomes 1 only if all four bound tests succeed.
                                    ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(8) + 0) & 0xFFFFFFFF))));
                                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 36) & 0xFFFFFFFF))));
                                    ctx->SetS32(2, (int)((uint)((ctx->GetU64(2) - ctx->GetU64(3)) & 0xFFFFFFFF)));
                                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                                    // Component 0 of the sample is prev word 0 + F2 * dx + F4,
                                    // converted back with CvtWS and kept in register 5; when F2 is
                                    // zero the sample is the previous point plus the bias before
                                    // conversion.
                                    ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[1])));
                                    ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                                    // Stack offsets 48 to 55 hold the current sample as an 8-byte
                                    // point, component 0 here and component 1 at offset 52, so
                                    // either slot copy below can move it as one unit.
                                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 48) & 0xFFFFFFFF)), (uint)(ctx->GetU64(5)));
                                    // Component 0 is compared with the word at stack offset 36
                                    // now, while register 4 is free, and the result is used after
                                    // component 1 has been computed.
                                    ctx->SetU64(4, (ulong)((ctx->GetS64(5) < ctx->GetS64(4)) ? 1 : 0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(9) + 4) & 0xFFFFFFFF))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(8) + 4) & 0xFFFFFFFF))));
                                    ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(2, (int)((uint)((ctx->GetU64(2) - ctx->GetU64(3)) & 0xFFFFFFFF)));
                                    ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                                    // Component 1 is computed the same way from the words at
                                    // offset 4 of both elements and kept in register 3.
                                    ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[1])));
                                    ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                                    {
                                        // Register 6 becomes 1 only when component 0 is below the
                                        // word at offset 36 and not below the word at offset 44,
                                        // and component 1 is below the word at offset 32 and not
                                        // below the word at offset 40; all four comparisons are
                                        // signed and any failure leaves register 6 at 0.
                                        var cse6 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                                        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 52) & 0xFFFFFFFF)), (uint)(ctx->GetU64(3)));
                                        if (cse6 == 0)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 44) & 0xFFFFFFFF))));
                                            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
                                            {
                                                var cse7 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF))));
                                                if (cse7 == 0)
                                                {
                                                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                                    {
                                                        var cse8 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 40) & 0xFFFFFFFF))));
                                                        if (cse8 == 0)
                                                        {
                                                            // Register 6 is set to 1 and then cleared again if
                                                            // component 1 is below the word at offset 40, a
                                                            // conditional move that stands in for one more
                                                            // branch.
                                                            ctx->SetU64(6, (ulong)((ctx->GetU64(7) + ctx->GetU64(0))));
                                                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                                            if (ctx->GetU64(2) != 0) { ctx->SetU64(6, (ulong)((ctx->GetU64(0)))); }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    {
                                        // A failing sample with state 0 only advances F2 and goes
                                        // to the loop test; with state 1 the path has just left
                                        // the bounds, so the sample is copied to stack offset 16
                                        // as the end point, the state becomes 2 and the inner loop
                                        // ends early.
                                        var cse9 = (ctx->GetU64(6) == ctx->GetU64(0)) ? 1 : 0;
                                        if (cse9 != 0)
                                        {
                                            {
                                                var cse10 = (ctx->GetU64(10) == ctx->GetU64(7)) ? 1 : 0;
                                                if (cse10 == 0)
                                                {
                                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                                                    goto L0;
                                                }
                                            }
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 55) & 0xFFFFFFFF)));
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 48) & 0xFFFFFFFF)));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 23) & 0xFFFFFFFF)));
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 16) & 0xFFFFFFFF)));
                                            // label is always 1, so the state update on the next
                                            // line still runs before the jump; each block that
                                            // sets a variable named label to 1 works this way.
                                            int label = 1;
                                            ctx->SetS32(10, (int)2);
                                            if (label != 0) { break; }
                                        }
                                    }
                                    {
                                        // A passing sample always advances F2, and only while the
                                        // state is 0 is it copied to stack offset 0 as the start
                                        // point with the state set to 1; later passing samples
                                        // change nothing else.
                                        var cse11 = (ctx->GetU64(10) == ctx->GetU64(0)) ? 1 : 0;
                                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                                        if (cse11 != 0)
                                        {
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)((ctx->GetU64(29) + 55) & 0xFFFFFFFF)));
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)((ctx->GetU64(29) + 48) & 0xFFFFFFFF)));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)((ctx->GetU64(29) + 7) & 0xFFFFFFFF)));
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU64(29)));
                                            ctx->SetS32(10, (int)0x1);
                                        }
                                    }
                                // The sample loop continues while F2 is below F5; register 3 is
                                // reloaded with the previous element's word 0 because the sample
                                // code used it for component 1.
                                L0:
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[5]);
                                    if (!ctx->Cop1Condition) break;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 0) & 0xFFFFFFFF)));
                                }
                                // Moves to the next segment by making the current element the
                                // previous one; because the state is not reset, a path can pass
                                // the tests in one segment and fail them in a later one.
                                ctx->SetU64(9, (ulong)((ctx->GetU64(8) + ctx->GetU64(0))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 4) & 0xFFFFFFFF))));
                                ctx->SetS32(8, (int)((uint)((ctx->GetU64(9) + 8) & 0xFFFFFFFF)));
                                {
                                    var cse12 = (ctx->GetU64(8) == ctx->GetU64(2)) ? 1 : 0;
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(10) < 0x2) ? 1 : 0));
                                    // The segment loop stops at the array end or as soon as the
                                    // state reaches 2, whichever comes first.
                                    if (cse12 != 0 || ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 0) & 0xFFFFFFFF)));
                            }
                        }
                    }
                    {
                        // State 0 means no sample passed the tests: the first array element
                        // becomes the start point and the 8 bytes at offset 196 of the first
                        // argument become the end point, and control then skips the next block.
                        var cse13 = (ctx->GetS64(10) > 0x0) ? 1 : 0;
                        ctx->SetU64(2, (ulong)((ctx->GetS64(10) < 0x2) ? 1 : 0));
                        if (cse13 == 0)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16) + 0) & 0xFFFFFFFF))));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(2) + 7) & 0xFFFFFFFF)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(2) + 0) & 0xFFFFFFFF)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 7) & 0xFFFFFFFF)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 0) & 0xFFFFFFFF)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(18) + 203) & 0xFFFFFFFF)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(18) + 196) & 0xFFFFFFFF)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 23) & 0xFFFFFFFF)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 16) & 0xFFFFFFFF)));
                            int label = 1;
                            // Register 2 is given the same upper constant on every path into L1
                            // because the load after L1 uses it as a base address.
                            ctx->SetS32(2, (int)5308416);
                            if (label != 0) { goto L1; }
                        }
                    }
                    {
                        // State 1 means the path passed the tests and never failed them
                        // afterwards, so the end point is the last element, which register 9 holds
                        // once the segment loop reaches the array end; state 2 keeps the failing
                        // sample already at offset 16.
                        var cse14 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(2, (int)5308416);
                        if (cse14 == 0)
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((ctx->GetU32(9) + 7) & 0xFFFFFFFF));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU64(9)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 23) & 0xFFFFFFFF)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 16) & 0xFFFFFFFF)));
                            ctx->SetS32(2, (int)5308416);
                        }
                    }
                L1:;
                    ctx->SetS32(5, (int)1988);
                    ctx->SetU64(31, (ulong)(0x001AC560u));
                    // Adding 4294944412 and masking to 32 bits subtracts 22884 from the base, so
                    // this reads a word at a fixed global address; with 1988 as the second
                    // argument it goes to sub_00254590, and a zero result returns 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(2) + 4294944412) & 0xFFFFFFFF))));
                    sub_00254590(ctx, ram);
                    {
                        // A non-zero result is passed with the word at offset 180 of the first
                        // argument to sub_002215D0; its result is kept in register 22, and a zero
                        // result returns 0.
                        var cse15 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetU64(5, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        if (cse15 == 0)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 180) & 0xFFFFFFFF))));
                            ctx->SetU64(31, (ulong)(0x001AC574u));
                            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                            sub_002215D0(ctx, ram);
                            // Register 22 survives the calls that follow, and on the failure path
                            // after sub_001AE2E0 it is handed to sub_00221E70 along with the same
                            // word at offset 180.
                            ctx->SetU64(22, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                            ctx->SetU64(5, (ulong)((ctx->GetU64(22) + ctx->GetU64(0))));
                            {
                                var cse16 = (ctx->GetU64(22) != ctx->GetU64(0)) ? 1 : 0;
                                if (cse16 != 0)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 180) & 0xFFFFFFFF))));
                                    ctx->SetU64(31, (ulong)(0x001AC58Cu));
                                    // Register 16 is repointed at offset 196 of the first argument
                                    // before the call, and it is passed as the second argument of
                                    // both table calls below.
                                    ctx->SetS32(16, (int)((uint)((ctx->GetU64(18) + 196) & 0xFFFFFFFF)));
                                    sub_00255750(ctx, ram);
                                    // The object returned by sub_00255750 is kept in register 19;
                                    // its word at offset 80 points to a table whose 8-byte entries
                                    // hold a signed 16-bit adjustment followed 4 bytes later by a
                                    // function address.
                                    ctx->SetU64(19, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 224) & 0xFFFFFFFF))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(19) + 80) & 0xFFFFFFFF))));
                                    ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                                    ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                    ctx->SetU64(8, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 304) & 0xFFFFFFFF)))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 308) & 0xFFFFFFFF))));
                                    {
                                        // The target address is captured before register 4
                                        // changes; the call receives register 19 plus the signed
                                        // adjustment, register 16, the word at offset 224 of the
                                        // first argument, and zero in registers 7 and 8.
                                        var r = (uint)(ctx->GetU64(2));
                                        ctx->SetU64(31, (ulong)(0x001AC5B4u));
                                        ctx->SetS32(4, (int)((uint)((ctx->GetU64(19) + ctx->GetU64(4)) & 0xFFFFFFFF)));
                                        RuntimeDispatcher.CallIndirect(r, ctx, ram);
                                    }
                                    // A non-zero result continues at L2 with the table pointer
                                    // reloaded into register 3; a zero result falls into the block
                                    // that returns 0.
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(19) + 80) & 0xFFFFFFFF))));
                                        goto L2;
                                    }
                                }
                            }
                        }
                    }
                    {
                        // All failures after sub_00254590 end here: register 2 is cleared and
                        // control goes to the epilogue.
                        var label = 1;
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (label != 0)
                            goto L8;
                    }
                L2:;
                    // The second table call uses the next entry, at table offsets 312 and 316,
                    // with the same other arguments, and its result is not tested.
                    ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 224) & 0xFFFFFFFF))));
                    ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 312) & 0xFFFFFFFF)))));
                    ctx->SetU64(8, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 316) & 0xFFFFFFFF))));
                    {
                        var r = (uint)(ctx->GetU64(2));
                        ctx->SetU64(31, (ulong)(0x001AC5E4u));
                        ctx->SetS32(4, (int)((uint)((ctx->GetU64(19) + ctx->GetU64(4)) & 0xFFFFFFFF)));
                        RuntimeDispatcher.CallIndirect(r, ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)((ctx->GetU64(29) + 64) & 0xFFFFFFFF)));
                    ctx->SetU64(31, (ulong)(0x001AC5F0u));
                    // Register 20 keeps stack offset 64, the start of a local block prepared by
                    // sub_001E15F0; the 60 bytes from stack offset 64 to 123 are copied out near
                    // the end.
                    ctx->SetU64(20, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
                    sub_001E15F0(ctx, ram);
                    // The end point is copied over the first 8 bytes of the bounds copy at offset
                    // 32 and then the start point at offset 0 is subtracted word by word, so
                    // offsets 32 and 36 hold the delta; start (2, 5) and end (7, 1) give (5, -4).
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)((ctx->GetU64(29) + 23) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)((ctx->GetU64(29) + 16) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)((ctx->GetU64(29) + 39) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF)));
                    ctx->SetS32(4, (int)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF)));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF))));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 36) & 0xFFFFFFFF))));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29) + 0) & 0xFFFFFFFF)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 4) & 0xFFFFFFFF))));
                    ctx->SetS32(2, (int)((uint)((ctx->GetS32(2) - ctx->GetS32(7)) & 0xFFFFFFFF)));
                    ctx->SetS32(3, (int)((uint)((ctx->GetS32(3) - ctx->GetS32(8)) & 0xFFFFFFFF)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF)), (uint)(ctx->GetU64(2)));
                    ctx->SetU64(31, (ulong)(0x001AC630u));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 36) & 0xFFFFFFFF)), (uint)(ctx->GetU64(3)));
                    // sub_00175800 with zero arguments fills stack offsets 128 and 132 with a
                    // reference value for the comparison that follows.
                    sub_00175800(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF))));
                    {
                        // Register 4 becomes 1 only when the delta equals the two reference words:
                        // the first words are compared directly, and the second pair is XORed and
                        // tested for zero.
                        var cse18 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 0;
                        ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (cse18 != 0)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 36) & 0xFFFFFFFF))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 132) & 0xFFFFFFFF))));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) ^ ctx->GetU64(3))));
                            ctx->SetU64(4, (ulong)((ctx->GetU64(2) < 0x1) ? 1 : 0));
                        }
                    }
                    {
                        // A delta equal to the reference skips all direction work: register 2 is
                        // cleared for a 0 result and register 3 receives the value L7 stores at
                        // stack offset 64.
                        var cse19 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(3, (int)4980736);
                        if (cse19 == 0)
                        {
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                            {
                                var label = 1;
                                ctx->SetS32(3, (int)((uint)((ctx->GetS32(3) + -32736) & 0xFFFFFFFF)));
                                if (label != 0)
                                    goto L7;
                            }
                        }
                    }
                    // A second reference value is prepared at stack offsets 144 and 148 by the
                    // same helper, and the delta is measured relative to it.
                    ctx->SetS32(4, (int)((uint)((ctx->GetU64(29) + 144) & 0xFFFFFFFF)));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC674u));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_00175800(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 144) & 0xFFFFFFFF))));
                    ctx->SetS32(3, -1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 148) & 0xFFFFFFFF))));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 36) & 0xFFFFFFFF))));
                    // Register 5 becomes ax = delta word 0 minus word 144 and register 6 becomes
                    // ay = delta word 1 minus word 148; |ax| goes to register 7 and |ay| to
                    // register 4 with the same -1 < v select used in the segment loop.
                    ctx->SetS32(5, (int)((uint)((ctx->GetU64(5) - ctx->GetU64(2)) & 0xFFFFFFFF)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
                    ctx->SetS32(7, (int)((uint)((ctx->GetU64(0) - ctx->GetU64(5)) & 0xFFFFFFFF)));
                    ctx->SetS32(6, (int)((uint)((ctx->GetU64(6) - ctx->GetU64(4)) & 0xFFFFFFFF)));
                    if (ctx->GetU64(2) != 0) { ctx->SetU64(7, (ulong)((ctx->GetU64(5)))); }
                    ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(6)) ? 1 : 0));
                    ctx->SetS32(4, (int)((uint)((ctx->GetU64(0) - ctx->GetU64(6)) & 0xFFFFFFFF)));
                    if (ctx->GetU64(3) != 0) { ctx->SetU64(4, (ulong)((ctx->GetU64(6)))); }
                    // Register 17 receives the dominant-axis class: 4 when 2|ax| < |ay|, otherwise
                    // 2 when 2|ay| < |ax|, otherwise 3; |ax| 10 and |ay| 3 give 2, |ax| 3 and |ay|
                    // 10 give 4, and 5 and 4 give 3.
                    ctx->SetS32(2, (int)(ctx->GetU32(7) << ((int)((ulong)0x1 & 0x1F))));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0));
                    {
                        var cse20 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(17, (int)0x4);
                        if (cse20 == 0)
                        {
                            ctx->SetS32(2, (int)((uint)(ctx->GetU32(4) << ((int)((ulong)0x1 & 0x1F)))));
                            ctx->SetS32(17, (int)0x3);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(7)) ? 1 : 0));
                            ctx->SetS32(3, (int)0x2);
                            if (ctx->GetU64(2) != 0) { ctx->SetU64(17, (ulong)((ctx->GetU64(3)))); }
                        }
                    }
                    {
                        // A negative ax changes the class from 2 to 6 and from 3 to 5 and leaves 4
                        // alone; the second test compares with 3 because register 2 is reloaded
                        // with 3 before it.
                        var cse21 = (ctx->GetS64(5) >= 0x0) ? 1 : 0;
                        ctx->SetS32(2, (int)0x2);
                        if (cse21 == 0)
                        {
                            {
                                var cse22 = (ctx->GetU64(17) == ctx->GetU64(2)) ? 1 : 0;
                                ctx->SetS32(2, (int)0x3);
                                if (cse22 == 0)
                                {
                                    if (ctx->GetU64(17) == ctx->GetU64(2)) { ctx->SetS32(17, (int)0x5); }
                                }
                                else { ctx->SetS32(17, (int)0x6); }
                            }
                        }
                    }
                    {
                        // A negative ay changes 4 to 0, 3 to 1 and 5 to 7 and leaves 2 and 6
                        // alone, so the final class is 0 or 4 for mostly negative or positive ay,
                        // 2 or 6 for mostly positive or negative ax, and 3, 1, 5, 7 for the
                        // diagonal cases ordered by ax sign then ay sign.
                        var cse23 = (ctx->GetS64(6) >= 0x0) ? 1 : 0;
                        ctx->SetS32(2, (int)((uint)((ctx->GetS32(17) + 2) & 0xFFFFFFFF)));
                        if (cse23 == 0)
                        {
                            ctx->SetS32(2, (int)0x4);
                            {
                                var cse24 = (ctx->GetU64(17) == ctx->GetU64(2)) ? 1 : 0;
                                ctx->SetU64(2, (ulong)((ctx->GetS64(17) < 0x5) ? 1 : 0));
                                if (cse24 == 0)
                                {
                                    {
                                        var cse25 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                                        ctx->SetS32(2, (int)0x3);
                                        if (cse25 == 0)
                                        {
                                            {
                                                var cse26 = (ctx->GetU64(17) == ctx->GetU64(2)) ? 1 : 0;
                                                ctx->SetS32(2, (int)((uint)((ctx->GetS32(17) + 2) & 0xFFFFFFFF)));
                                                // A class of 3 with negative ay jumps to L3 and
                                                // becomes 1; a class of 2 or below jumps straight to
                                                // L6 with register 2 already at class plus 2.
                                                if (cse26 != 0) { goto L3; }
                                            }
                                            {
                                                var label = 1;
                                                ctx->SetS32(21, (int)-1);
                                                if (label != 0) { goto L6; }
                                            }
                                        }
                                    }
                                    ctx->SetS32(2, (int)0x5);
                                    {
                                        var cse27 = (ctx->GetU64(17) == ctx->GetU64(2)) ? 1 : 0;
                                        ctx->SetS32(2, (int)((uint)((ctx->GetS32(17) + 2) & 0xFFFFFFFF)));
                                        // A class of 5 with negative ay jumps to L4 and becomes 7;
                                        // a class of 6 keeps its value and goes to L6.
                                        if (cse27 != 0) { goto L4; }
                                    }
                                    {
                                        var label = 1;
                                        ctx->SetS32(21, (int)-1);
                                        if (label != 0) { goto L6; }
                                    }
                                L3:
                                    {
                                        var label = 1;
                                        ctx->SetS32(17, (int)0x1);
                                        if (label != 0) { goto L5; }
                                    }
                                }
                                {
                                    var label = 1;
                                    // A class of 4 with negative ay is replaced by 0.
                                    ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                    if (label != 0) { goto L5; }
                                }
                            L4:
                                ctx->SetS32(17, (int)0x7);
                            // Every path into L6 leaves register 2 at class plus 2 and register 21
                            // at -1.
                            L5:
                                ctx->SetS32(2, (int)((uint)((ctx->GetS32(17) + 2) & 0xFFFFFFFF)));
                            }
                        }
                    }
                    ctx->SetS32(21, (int)-1);
                L6:
                    ctx->SetU64(3, (ulong)((ctx->GetS64(21) < ctx->GetS64(2)) ? 1 : 0));
                    ctx->SetS32(5, (int)((uint)((ctx->GetS32(17) + 9) & 0xFFFFFFFF)));
                    if (ctx->GetU64(3) != 0) { ctx->SetU64(5, (ulong)((ctx->GetU64(2)))); }
                    ctx->SetU64(4, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(5) & 24)));
                    ctx->SetU64(31, (ulong)(0x001AC768u));
                    ctx->SetS32(5, (int)((uint)((ctx->GetS32(2) - ctx->GetS32(5)) & 0xFFFFFFFF)));
                    // sub_001E16D8 receives the local block and the class shifted by 2; the next
                    // call passes the class shifted by 6 the same way, so class 3 gives 5 and then
                    // 1.
                    sub_001E16D8(ctx, ram);
                    ctx->SetS32(2, (int)((uint)((ctx->GetS32(17) + 6) & 0xFFFFFFFF)));
                    ctx->SetS32(5, (int)((uint)((ctx->GetS32(17) + 13) & 0xFFFFFFFF)));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(21) < ctx->GetS64(2)) ? 1 : 0));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                    if (ctx->GetU64(3) != 0) { ctx->SetU64(5, (ulong)((ctx->GetU64(2)))); }
                    ctx->SetU64(5, (ulong)((ctx->GetU64(5) & 24)));
                    ctx->SetU64(31, (ulong)(0x001AC788u));
                    ctx->SetS32(5, (int)((uint)((ctx->GetS32(2) - ctx->GetS32(5)) & 0xFFFFFFFF)));
                    sub_001E16D8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 92) & 0xFFFFFFFF))));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                    ctx->SetS32(5, (int)0x10);
                    ctx->SetS32(6, (int)0x50);
                    // Bit 256 is set in the word at stack offset 92, which lies 28 bytes into the
                    // local block, before sub_001E1718 is called with 16, 80 and 16 in registers 5
                    // to 7.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) | 256)));
                    ctx->SetS32(7, (int)0x10);
                    ctx->SetU64(31, (ulong)(0x001AC7A8u));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 92) & 0xFFFFFFFF)), (uint)(ctx->GetU64(2)));
                    sub_001E1718(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 92) & 0xFFFFFFFF))));
                    ctx->SetS32(2, (int)0x1);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 80) & 0xFFFFFFFF)), (uint)(ctx->GetU64(2)));
                    ctx->SetS32(4, (int)0x8);
                    // Bit 8192 is then set in the same word, and the block receives 1 at its
                    // offset 16 (stack offset 80), 8 at offset 56 and -3 at offset 52.
                    ctx->SetU64(3, (ulong)((ctx->GetU64(3) | 8192)));
                    ctx->SetS32(16, (int)((uint)((ctx->GetU64(29) + 160) & 0xFFFFFFFF)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 92) & 0xFFFFFFFF)), (uint)(ctx->GetU64(3)));
                    ctx->SetS32(8, (int)-3);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(20) + 56) & 0xFFFFFFFF)), (uint)(ctx->GetU64(4)));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(7, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC7E4u));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(20) + 52) & 0xFFFFFFFF)), (uint)(ctx->GetU64(8)));
                    // sub_001E4E20 receives stack offset 160, the first argument, the table object
                    // in register 19 and the local block, and sub_001CC218 then runs on stack
                    // offset 160.
                    sub_001E4E20(ctx, ram);
                    ctx->SetU64(31, (ulong)(0x001AC7ECu));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_001CC218(ctx, ram);
                    ctx->SetS32(5, (int)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF)));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(16, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
                    // The three words at stack offsets 128 to 136 are zeroed before sub_001CC350
                    // is called with stack offset 160, stack offset 128 and 500; from here
                    // register 16 holds stack offset 128.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF)), (uint)(ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 132) & 0xFFFFFFFF)), (uint)(ctx->GetU64(0)));
                    ctx->SetS32(6, (int)0x1F4);
                    ctx->SetU64(31, (ulong)(0x001AC80Cu));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 136) & 0xFFFFFFFF)), (uint)(ctx->GetU64(0)));
                    sub_001CC350(ctx, ram);
                    {
                        var cse28 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF))));
                        if (cse28 == 0)
                        {
                            // A zero result from sub_001CC350 passes the unshifted class to
                            // sub_001E16D8, reduced mod 8 the same way, which leaves it unchanged
                            // because it is already 0 to 7, and then calls sub_001E1718 with 16,
                            // 80 and 80.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(17)) ? 1 : 0));
                            ctx->SetS32(5, (int)((uint)((ctx->GetS32(17) + 7) & 0xFFFFFFFF)));
                            if (ctx->GetU64(2) != 0) { ctx->SetU64(5, (ulong)((ctx->GetU64(17)))); }
                            ctx->SetU64(4, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetU64(5, (ulong)((ctx->GetU64(5) & 8)));
                            ctx->SetU64(31, (ulong)(0x001AC830u));
                            ctx->SetS32(5, (int)((uint)((ctx->GetS32(17) - ctx->GetS32(5)) & 0xFFFFFFFF)));
                            sub_001E16D8(ctx, ram);
                            ctx->SetU64(4, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetS32(5, (int)0x10);
                            ctx->SetS32(6, (int)0x50);
                            ctx->SetU64(31, (ulong)(0x001AC844u));
                            ctx->SetS32(7, (int)0x50);
                            sub_001E1718(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 128) & 0xFFFFFFFF))));
                        }
                    }
                    // Register 17 now holds a base constant; adding -32736 to it gives the value
                    // stored at stack offset 176 and, at L7, at stack offset 64.
                    ctx->SetS32(17, (int)4980736);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 132) & 0xFFFFFFFF))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    {
                        var cse29 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetU64(4, (ulong)((ctx->GetU64(3) + ctx->GetU64(0))));
                        // An 8-byte cursor is stepped from the word at stack offset 128 toward the
                        // word at offset 132 without any memory access, while register 4 keeps the
                        // original word at 128 for the following test.
                        if (cse29 == 0)
                        {
                            ctx->SetS32(3, (int)((uint)((ctx->GetU64(3) + 8) & 0xFFFFFFFF)));
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                                var more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)((uint)((ctx->GetU64(3) + 8) & 0xFFFFFFFF)));
                                if (!more) break;
                            }
                        }
                    }
                    {
                        // A non-zero word at stack offset 128 is handed to sub_003C0540, and a
                        // zero word skips the call; the same pattern follows for the word at
                        // offset 160 with 16-byte steps.
                        var cse30 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                        if (cse30 != 0)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 160) & 0xFFFFFFFF))));
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)(0x001AC888u));
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 160) & 0xFFFFFFFF))));
                        }
                    }
                    ctx->SetS32(3, (int)((uint)((ctx->GetS32(17) + -32736) & 0xFFFFFFFF)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 164) & 0xFFFFFFFF))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(5)) ? 1 : 0));
                    {
                        var cse31 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        // The derived value is stored at stack offset 176, from which the success
                        // path copies it into offset 152 of the second argument.
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 176) & 0xFFFFFFFF)), (uint)(ctx->GetU64(3)));
                        if (cse31 == 0)
                        {
                            ctx->SetS32(4, (int)((uint)((ctx->GetS32(4) + 16) & 0xFFFFFFFF)));
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(5)) ? 1 : 0));
                                var more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(4, (int)((uint)((ctx->GetS32(4) + 16) & 0xFFFFFFFF)));
                                if (!more) break;
                            }
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 160) & 0xFFFFFFFF))));
                    {
                        var cse32 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                        if (cse32 != 0)
                        {
                            // Register 3 becomes the pointer at offset 256 of the table object;
                            // its first word is saved at stack offset 32 before the copy
                            // overwrites it.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(19) + 256) & 0xFFFFFFFF))));
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)(0x001AC8D4u));
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(19) + 256) & 0xFFFFFFFF))));
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU64(3) & 0xFFFFFFFF))));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF)), (uint)(ctx->GetU64(2)));
                    // The 60-byte local block is copied into that object, 56 bytes through
                    // unaligned 8-byte pairs and the last 4 as a word, and then the saved first
                    // word is written back, so the object keeps its own first word and takes the
                    // rest from the block.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 71) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 64) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 79) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 72) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 87) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 80) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)((ctx->GetU64(29) + 95) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)((ctx->GetU64(29) + 88) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(3) + 7) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU64(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(3) + 15) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(3) + 8) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(3) + 23) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(3) + 16) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)((ctx->GetU64(3) + 31) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((uint)((ctx->GetU64(3) + 24) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 103) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)((ctx->GetU64(29) + 96) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 111) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(29) + 104) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 119) & 0xFFFFFFFF)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(29) + 112) & 0xFFFFFFFF)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 120) & 0xFFFFFFFF))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)((ctx->GetU64(3) + 39) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)((ctx->GetU64(3) + 32) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)((ctx->GetU64(3) + 47) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)((ctx->GetU64(3) + 40) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)((ctx->GetU64(3) + 55) & 0xFFFFFFFF)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)((ctx->GetU64(3) + 48) & 0xFFFFFFFF)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 56) & 0xFFFFFFFF)), (uint)(ctx->GetU64(6)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 32) & 0xFFFFFFFF))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(3)), (uint)(ctx->GetU64(2)));
                    // The object at offset 80 of the second argument is called through its own
                    // table entry at offsets 16 and 20, with the object plus the signed adjustment
                    // as register 4.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(23) + 80) & 0xFFFFFFFF))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(5) + 80) & 0xFFFFFFFF))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 16) & 0xFFFFFFFF)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3) + 20) & 0xFFFFFFFF))));
                    {
                        var r = (uint)(ctx->GetU64(2));
                        ctx->SetU64(31, (ulong)(0x001AC978u));
                        ctx->SetS32(4, (int)((uint)((ctx->GetU64(5) + ctx->GetU64(4)) & 0xFFFFFFFF)));
                        RuntimeDispatcher.CallIndirect(r, ctx, ram);
                    }
                    // The result of that call is used as a pointer, and its signed 16-bit field at
                    // offset 1380 becomes the fifth argument, in register 8, of sub_001F8FD8
                    // alongside stack offset 128, the first argument, the table object and 3.
                    ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(2) + 1380) & 0xFFFFFFFF)))));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC990u));
                    ctx->SetS32(7, (int)0x3);
                    sub_001F8FD8(ctx, ram);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC99Cu));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    // sub_001AE2E0 decides the outcome: a non-zero result takes the success branch
                    // that returns 1, and zero takes the branch that returns 0.
                    sub_001AE2E0(ctx, ram);
                    {
                        var cse33 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                        if (cse33 == 0)
                        {
                            // On success sub_001DD9B8 is called on the first argument with 23 and
                            // the signed 16-bit field at offset 1398 with its lowest bit set.
                            ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 1398) & 0xFFFFFFFF)))));
                            ctx->SetS32(5, (int)0x17);
                            ctx->SetU64(31, (ulong)(0x001AC9B4u));
                            ctx->SetU64(6, (ulong)((ctx->GetU64(6) | 1)));
                            sub_001DD9B8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 176) & 0xFFFFFFFF))));
                            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                            // Offsets 132, 136 and 152 of the second argument receive the first
                            // argument, zero and the value kept at stack offset 176, and then
                            // sub_0024D488 runs on stack offset 128 with 2.
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(23) + 132) & 0xFFFFFFFF)), (uint)(ctx->GetU64(18)));
                            ctx->SetS32(5, (int)0x2);
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(23) + 136) & 0xFFFFFFFF)), (uint)(ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)(0x001AC9D0u));
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(23) + 152) & 0xFFFFFFFF)), (uint)(ctx->GetU64(2)));
                            sub_0024D488(ctx, ram);
                            // Register 3 receives the value L7 stores, and register 2 is set to 1
                            // as the result before the jump.
                            ctx->SetS32(3, (int)((uint)((ctx->GetS32(17) + -32736) & 0xFFFFFFFF)));
                            {
                                var label = 1;
                                ctx->SetS32(2, (int)0x1);
                                if (label != 0)
                                    goto L7;
                            }
                        }
                    }
                    // On failure the register 22 value is passed with the word at offset 180 of
                    // the first argument to sub_00221E70, the same sub_0024D488 call runs on stack
                    // offset 128, and register 2 is cleared so the result is 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(18) + 180) & 0xFFFFFFFF))));
                    ctx->SetU64(31, (ulong)(0x001AC9E8u));
                    ctx->SetU64(5, (ulong)((ctx->GetU64(22) + ctx->GetU64(0))));
                    sub_00221E70(ctx, ram);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)(0x001AC9F4u));
                    ctx->SetS32(5, (int)0x2);
                    sub_0024D488(ctx, ram);
                    ctx->SetS32(3, (int)((uint)((ctx->GetS32(17) + -32736) & 0xFFFFFFFF)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                // Each path through L7 writes register 3 into the first word of the local block at
                // stack offset 64 before leaving.
                L7:
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 64) & 0xFFFFFFFF)), (uint)(ctx->GetU64(3)));
                }
            }
        }
    // The epilogue restores registers 16 to 23 and 31 from the slots written on entry, releases
    // the 496-byte frame and reports the return address in register 31 to the dispatcher; the
    // result stays in register 2, and paths that skip L7 arrive here with register 2 already at 0.
    L8:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 480) & 0xFFFFFFFF))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 464) & 0xFFFFFFFF))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 448) & 0xFFFFFFFF))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 432) & 0xFFFFFFFF))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 416) & 0xFFFFFFFF))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 400) & 0xFFFFFFFF))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 384) & 0xFFFFFFFF))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 368) & 0xFFFFFFFF))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)((ctx->GetU64(29) + 352) & 0xFFFFFFFF)))));
        ctx->SetS32(29, (int)((uint)((ctx->GetU64(29) + 496) & 0xFFFFFFFF)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
