/*
 * Advances a periodic update for the object whose address arrives in r4, working on the emulated
 * register file in ctx and guest memory in ram. Each call first bumps a tick count at r19+312;
 * until it reaches 8 the method just restores registers and returns. After that it runs a chain of
 * stages: a pending-transition stage (+320/+324/+328), a slot-selection stage over the pointer
 * array at r19+140, a stage every fourth tick that scans up to 27 slots, a stage that measures two
 * floats and compares the result with +352, and finally an action on certain ticks below 300. The
 * stages share state only through words of the object and through callee-saved registers r16–r21
 * and f20–f22, which the prologue spills and the epilogue reloads before
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments follow the MIPS register convention: r4 carries the object pointer, r29 is the
    /// stack pointer, r0 always reads as zero, and r31 holds the value that the epilogue passes to
    /// RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_002F41D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry value, the body is skipped before any frame
        // is pushed or register is changed here, so nothing below runs for that call.
        if (RuntimeDispatcher.CheckEntry(3097048, ctx, ram))
        {
            return;
        }
        // Opens a 1296-byte frame by moving r29 down; every stack offset below is relative to this
        // new r29, and the same amount is added back just before OnReturn, so every exit path has
        // to pass through the shared epilogue to keep the stack balanced.
        ctx->SetS32(29, ctx->GetS32(29) + -1296);
        // Callee-saved r16–r21 are spilled as full 128-bit values, r31 as 64 bits and f20–f22 as
        // 32-bit words into the top of the frame (offsets 1152 to 1280); lower offsets serve as
        // scratch buffers for the calls further down.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1200, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1248, ctx->GetVec(16));
        // r19 keeps the object pointer from r4 for the whole call; adding r0 is the register-copy
        // idiom used throughout, because r0 always reads as zero.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1232, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1216, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1184, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1168, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1152, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1280, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1272, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1264, ctx->GetFpuBits(20));
        // The tick count at r19+312 is loaded, incremented and written back before any decision,
        // so it advances on every call, including the calls that skip the body.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // r3 becomes 1 while the new count is still below 8. Example: a stored 6 becomes 7, r3 =
        // 1, and the call goes straight to the epilogue; a stored 7 becomes 8, r3 = 0, and the
        // full update runs.
        ctx->SetU64(3, ctx->GetS64(2) < 8 ? 1U : 0UL);
        var __branch0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 312, ctx->GetU32(2));
        // Everything up to the epilogue only runs from the eighth call onward.
        if (!__branch0)
        {
            // A nonzero word at +328 skips both the transition stage and the slot-selection stage,
            // carrying the tick count in r2 to the every-fourth-tick test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 328));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                goto L_001f4590;
            }
            // +320 and +324 are compared: equal values mean no transition is pending. r2 records
            // whether the value at +324 is below 3, because that value becomes a column index into
            // a table three words wide.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 324));
            var __branch1 = ctx->GetU64(9) == ctx->GetU64(3);
            ctx->SetU64(2, ctx->GetS64(3) < 3 ? 1U : 0UL);
            if (!__branch1)
            {
                // The transition work only runs when +320 differs from +324 and +324 is less than
                // 3; a value of 3 or more falls through to the +316 check without updating +320 or
                // +328.
                var __branch2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (!__branch2)
                {
                    ctx->SetS32(10, 12);
                    // Signed divide of the previous value (+320) by 3: LO gets the quotient and HI
                    // the remainder, while the preset LO/HI values cover a zero divisor and the
                    // int.MinValue / -1 case that C# division would throw on. Only HI is used
                    // afterward.
                    ctx->LO = (ulong)((ctx->GetS32(9) < 0 ? 1L : -1L)); ctx->HI = (ulong)(ctx->GetS32(9)); if (ctx->GetS32(2) != 0 && !(ctx->GetS32(9) == int.MinValue && ctx->GetS32(2) == -1)) { ctx->LO = (ulong)(ctx->GetS32(9) / ctx->GetS32(2)); ctx->HI = (ulong)(ctx->GetS32(9) % ctx->GetS32(2)); } else if (ctx->GetS32(9) == int.MinValue && ctx->GetS32(2) == -1) { ctx->LO = 0xffffffff80000000UL; ctx->HI = 0UL; }
                    ctx->SetS32(6, 4849664);
                    // r2 was set to 3 just above, so this division-by-zero break is not taken on
                    // this path.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7);
                    }
                    // r6 becomes the base of a word table. r16 holds the sub-object at r19+248,
                    // which most later calls receive in r4, and r5, r7 = 1 and r8 are further
                    // arguments for sub_00275C98.
                    ctx->SetS32(6, ctx->GetS32(6) + -23304);
                    ctx->SetS32(16, ctx->GetS32(19) + 248);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetS32(8, ctx->GetS32(8) + 21832);
                    ctx->SetS32(7, 1);
                    ctx->SetS32(5, ctx->GetS32(5) + 22192);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // r9 takes the remainder of the previous value before the next divide
                    // overwrites HI.
                    ctx->SetU64(9, ctx->HI);
                    // Same divide for the target value (+324) by 3; its remainder becomes the
                    // column index.
                    ctx->LO = (ulong)((ctx->GetS32(3) < 0 ? 1L : -1L)); ctx->HI = (ulong)(ctx->GetS32(3)); if (ctx->GetS32(2) != 0 && !(ctx->GetS32(3) == int.MinValue && ctx->GetS32(2) == -1)) { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(2)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(2)); } else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(2) == -1) { ctx->LO = 0xffffffff80000000UL; ctx->HI = 0UL; }
                    ctx->SetU64(3, ctx->HI);
                    {
                        // The row offset is the previous value's remainder times 12 bytes (three
                        // 4-byte words per row). The 32-bit product also updates LO and HI.
                        // Example: previous 1 and target 2 give 1*12 + 2*4 = 20 bytes past the
                        // table base.
                        var prod = (long)ctx->GetS32(9) * (long)ctx->GetS32(10);
                        ctx->LO = (ulong)(int)prod;
                        ctx->HI = (ulong)(int)(prod >> 32);
                        ctx->SetS32(9, (int)prod);
                    }
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(9));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                    // The selected table word is doubled and passed in r6 to sub_00275C98. r31 is
                    // loaded with a fixed value before each call, matching what this method's own
                    // epilogue hands to OnReturn.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 3097244);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                    sub_00275C98(ctx, ram);
                    // A second table is indexed by the target value times 8, and the two words of
                    // that entry are stored at +300 and +304. With target 2, the entry starts 16
                    // bytes past its base.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 324));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(3, ctx->GetS32(3) + -23328);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 300, ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetU64(31, 3097292);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304, ctx->GetU32(2));
                    // sub_0027D268 gets the sub-object and the first entry word. sub_0027D3D8 gets
                    // the second word, reloaded from +304 because r5 is an argument register that
                    // a call may change. sub_0027D190 then gets only the sub-object.
                    sub_0027D268(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 304));
                    ctx->SetU64(31, 3097304);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D3D8(ctx, ram);
                    ctx->SetU64(31, 3097312);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D190(ctx, ram);
                    // Marks the transition done. +328 is set to 1, which makes later calls take
                    // the early branch at the top, and +320 takes the target value so the two
                    // compare equal.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 324));
                    ctx->SetS32(2, 1);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 328, ctx->GetU32(2));
                    ctx->SetU64(31, 3097336);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 320, ctx->GetU32(3));
                    // After sub_002F4C60 runs on the object, each r2 result of the two
                    // sub_002800F0 calls is passed as r4 to sub_00280510 and sub_00280538
                    // respectively, each with r5 = 0. This pair sequence recurs below with other
                    // r5 values.
                    sub_002F4C60(ctx, ram);
                    ctx->SetU64(31, 3097344);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097356);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00280510(ctx, ram);
                    ctx->SetU64(31, 3097364);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097376);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00280538(ctx, ram);
                }
            }
            // A nonzero +316 skips slot selection as well and goes to the every-fourth-tick test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                goto L_001f4590;
            }
            // sub_002FABF0 runs on the object, then r17 is cleared. r17 becomes 1 whenever a slot
            // entry is modified below, and it decides whether sub_002F4C60 runs again.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3097400);
            ctx->SetS32(16, ctx->GetS32(19) + 412);
            sub_002FABF0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // Two floats from +424 and +428 are copied to scratch at sp+16 and sp+20, and the pair
            // at sp+32 is zeroed. sub_00177170 then gets r4 = r19+360, r5 = sp+16, r6 = r19+412
            // (kept in r16), r7 = sp and r8 = 0, with r9 pointing at the zeroed pair.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424));
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 428));
            ctx->SetS32(9, ctx->GetS32(29) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
            ctx->SetS32(4, ctx->GetS32(19) + 360);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            ctx->SetU64(31, 3097456);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00177170(ctx, ram);
            // sub_002FACE8 receives the object and r19+412. Its r2 result is stored at +292 and
            // compared against the current slot index at +288.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3097468);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_002FACE8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 288));
            var __branch3 = !(ctx->GetU64(5) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 292, ctx->GetU32(2));
            // When the result matches +288 and +420 is nonzero, the rest of this stage is skipped;
            // +420 is only consulted when the index is unchanged.
            if (!__branch3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 420));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    goto L_001f4590;
                }
            }
            // r16 is reused as the constant 1 and stays 1 across the following calls as a
            // callee-saved register. It is written to +420 here and into slot entries later.
            ctx->SetS32(16, 1);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3097508);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 420, ctx->GetU32(16));
            // If sub_002FADF0 returns nonzero, the entry for the old index (+288) is the pointer
            // at r19+140+index*4. Its word at +8 is cleared, r17 is set, and the
            // sub_00280510/sub_00280538 pair runs with r5 = 0. Example: index 3 reads the pointer
            // at r19+152.
            sub_002FADF0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 288));
                ctx->SetS32(17, 1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                ctx->SetU64(31, 3097544);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                sub_002800F0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3097556);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00280510(ctx, ram);
                ctx->SetU64(31, 3097564);
                sub_002800F0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3097576);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00280538(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
            }
            // sub_002FADF0 is called again. A nonzero result activates the entry for the new index
            // at +292: words +8 and +12 of that entry are set to 1 from r16, and r17 is set.
            ctx->SetU64(31, 3097588);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_002FADF0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
                ctx->SetS32(17, 1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(16));
                // The entry's word at +4 chooses the r5 passed to sub_00280510: 12 when it is
                // nonzero, 0 when it is zero. sub_00280538 gets r5 = 1 in both cases.
                var __branch4 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
                if (!__branch4)
                {
                    ctx->SetU64(31, 3097640);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097652);
                    ctx->SetS32(5, 12);
                    sub_00280510(ctx, ram);
                    ctx->SetU64(31, 3097660);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097672);
                    ctx->SetS32(5, 1);
                    sub_00280538(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 3097688);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097700);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00280510(ctx, ram);
                    ctx->SetU64(31, 3097708);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3097720);
                    ctx->SetS32(5, 1);
                    sub_00280538(ctx, ram);
                }
            }
            // sub_002F4C60 runs again only if an entry was changed in this stage. Either way, the
            // new index at +292 is then copied to +288 and sub_002F4E88 runs on the object.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
            }
            else
            {
                ctx->SetU64(31, 3097736);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002F4C60(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3097752);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 288, ctx->GetU32(2));
            sub_002F4E88(ctx, ram);
            // r2 carries the tick count into the next test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
        // Every fourth tick (count & 3 == 0) runs the value-driven stage; other ticks only load
        // +332 for the following test.
        L_001f4590:
            ctx->SetU64(2, ctx->GetU64(2) & 3);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332));
            }
            else
            {
                ctx->SetU64(31, 3097776);
                // The r2 result of sub_00262AF0 is cut to its low 8 bits, giving 0..255.
                sub_00262AF0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) & 255);
                ctx->SetS32(6, -1);
                // r3 = r2 + 3 would only be kept for a negative value. Since r2 is at least 0
                // after masking, r3 becomes r2, and masking with 508 clears its low two bits, so
                // r16 = r2 mod 4. Example: 201 gives r3 = 200 and r16 = 1.
                ctx->SetS32(3, ctx->GetS32(2) + 3);
                ctx->SetU64(4, ctx->GetS64(6) < ctx->GetS64(2) ? 1U : 0UL);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
                // +436 is read only for comparison. When r16 equals it, r16 is stepped to (r16 +
                // 1) mod 4 by the same rounding idiom, so the value used differs from +436.
                // Example: 3 and 3 give 4 − 4 = 0. r4 takes the tick count for the next
                // computation.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 436));
                ctx->SetU64(3, ctx->GetU64(3) & 508);
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(3));
                var __branch5 = !(ctx->GetU64(16) == ctx->GetU64(5));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                if (!__branch5)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(16) + 3);
                    ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(16) ? 1U : 0UL);
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(2, ctx->GetU64(16));
                    }
                    ctx->SetS32(2, (int)ctx->GetS32(2) >> 2);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                }
                // r4 = tick count shifted right arithmetically by 3, and r3 = r4 minus r4 rounded
                // toward zero to a multiple of 4, the signed remainder r4 mod 4. Example: count 40
                // gives r4 = 5 and r3 = 1. r5 holds +316 for the branch.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316));
                ctx->SetS32(4, (int)ctx->GetS32(4) >> 3);
                ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(4) ? 1U : 0UL);
                ctx->SetS32(2, ctx->GetS32(4) + 3);
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetU64(2, ctx->GetU64(4));
                }
                ctx->SetS32(3, (int)ctx->GetS32(2) >> 2);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                var __branch6 = !(ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(4) - ctx->GetS32(3));
                // The tick-derived r3 picks a word from one table and the value-derived r16 picks
                // a word from a second table. With +316 clear, a slot scan follows; with +316 set,
                // the same two tables are used with different r5 values and no scan.
                if (!__branch6)
                {
                    // r3 becomes the address of entry r3 in the first word table, r5 a fixed
                    // address, and r6 the table word.
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -23360);
                    ctx->SetS32(4, 5046272);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(4) + 22064);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    var __branch7 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // sub_0027A1D0 is only called when both the object's first word and its word
                    // at +28 are nonzero. It receives the +28 word in r4, then r5 and r6, the +124
                    // word in r7, and r8 = 0. A zero +28 word jumps to the same continuation.
                    if (!__branch7)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                        var __branch8 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, 4849664);
                        if (__branch8)
                        {
                            goto L_001f7098;
                        }
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                        ctx->SetU64(31, 3097940);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(2, 4849664);
                // r18 becomes the address of entry r16 in the second word table. It is read afresh
                // for each matching slot in the scan.
                L_001f7098:
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -23344);
                    // Scan state: r4 = 0 means no match yet, r17 is the slot index starting at 0,
                    // r20 = 2 is the status to match, and r16 walks the pointer array at r19+140
                    // four bytes per slot.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(20, 2);
                    ctx->SetS32(16, ctx->GetS32(19) + 140);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true)
                    {
                        // A slot whose pointed-to first word is zero, whose word at +16 is zero,
                        // or whose word at +16 differs from 2 only advances the index.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                            else if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                            {
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                            else
                            {
                                // For a slot whose +16 word equals 2, sub_002E8688 gets r19+280
                                // and the slot index. Its result becomes r5 for sub_0027A1D0 under
                                // the same first-word and +28 conditions as above. r4 is set to 1
                                // on every path, recording a match.
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098020);
                                ctx->SetS32(4, ctx->GetS32(19) + 280);
                                sub_002E8688(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                var __branch9 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                if (!__branch9)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                    if (ctx->GetU64(4) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, 1);
                                        goto L_020193ac;
                                    }
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                                    ctx->SetU64(31, 3098060);
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_0027A1D0(ctx, ram);
                                }
                                ctx->SetS32(4, 1);
                            L_020193ac:
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                        }
                        // The limit is 27 slots (0 to 26); reaching it exits to the +332 load.
                        // Otherwise the loop stops right after the first matching slot, so at most
                        // one slot is handled per call.
                        ctx->SetU64(2, ctx->GetS64(17) < 27 ? 1U : 0UL);
                        var __branch10 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (__branch10)
                        {
                            goto L_001f7558;
                        }
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    {
                        // __lc0 is always 1, so this block loads +332 into r2 and always continues
                        // at L_001f7588.
                        int __lc0 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332));
                        if (__lc0 != 0)
                        {
                            goto L_001f7588;
                        }
                    }
                }
                // Path for a nonzero +316: two sub_0027A1D0 calls, first with the r3-indexed word
                // of the first table and then with the r16-indexed word of the second table. Each
                // call has its own fixed r5 and is guarded by a nonzero first word and a nonzero
                // +28 word.
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -23360);
                ctx->SetS32(4, 5046272);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(4) + 22160);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                var __branch11 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (!__branch11)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                    var __branch12 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (__branch12)
                    {
                        goto L_001f7534;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                    ctx->SetU64(31, 3098156);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
                ctx->SetS32(2, 4849664);
            L_001f7534:
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -23344);
                ctx->SetS32(4, 5046272);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(4) + 22128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                var __branch13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (!__branch13)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                    // A zero +28 word jumps on with +332 already loaded, the same result as
                    // falling through to L_001f7558.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332));
                        goto L_001f7588;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                    ctx->SetU64(31, 3098216);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            // Both scan exits and the +316 path meet here with r2 = +332.
            L_001f7558:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332));
            }
        // A nonzero +332, a nonzero +336, or equal words at +340 and +344 each skip this stage
        // with only the tick count loaded into r3.
        L_001f7588:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 336));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 340));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 344));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    }
                    else
                    {
                        // A nonzero result from sub_002FADF0 selects the measurement branch; zero
                        // leads to the +348 repeat check further down.
                        ctx->SetU64(31, 3098264);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002FADF0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 348));
                        }
                        else
                        {
                            // f20, f22 and f21 are loaded from fixed bit patterns through r1.
                            // Because they are callee-saved float registers, they survive the
                            // calls below, and the prologue spilled them for that reason.
                            ctx->SetS32(1, 1142947840);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetU64(31, 3098288);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // sub_00261588 receives the scratch area at sp, then sub_002F5210
                            // receives the object and the same area. sub_00261C50 later receives
                            // it too, and its result is used as r6.
                            sub_00261588(ctx, ram);
                            ctx->SetS32(1, 1138753536);
                            ctx->SetFpuBits(22, ctx->GetU32(1));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098308);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002F5210(ctx, ram);
                            ctx->SetS32(1, 1094713344);
                            ctx->SetFpuBits(21, ctx->GetU32(1));
                            // Builds inputs for sub_002F50C8: the pair at sp+64 is zeroed and the
                            // pair at sp+80 is set to f20, f22. The call gets r4 = sp+48, r5 =
                            // object, r6 = sub_00261C50's result, r7 = sp+64, r8 = sp+80 and f12 =
                            // f21.
                            ctx->SetS32(16, ctx->GetS32(29) + 80);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
                            ctx->SetS32(17, ctx->GetS32(29) + 48);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098348);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(22));
                            sub_00261C50(ctx, ram);
                            ctx->SetS32(18, ctx->GetS32(29) + 64);
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098380);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002F50C8(ctx, ram);
                            // The second sub_002F50C8 call uses sub_002FAF20's result for the
                            // current slot index (+288) as r6, with r4 = sp+64, a zeroed pair at
                            // sp+96 as r7, the f20/f22 pair at sp+112 as r8, and again f12 = f21.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 288));
                            ctx->SetU64(31, 3098392);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002FAF20(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
                            ctx->SetS32(8, ctx->GetS32(29) + 112);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(22));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098436);
                            ctx->SetS32(7, ctx->GetS32(29) + 96);
                            sub_002F50C8(ctx, ram);
                            // r21 becomes the larger of the floats at sp+48 and sp+64, converted
                            // to an integer by Ps2Float.CvtWS; when they are equal, the first one
                            // is used. Example: 3.0 and 5.0 give r21 = 5.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            ctx->SetS32(21, (int)ctx->GetFpuBits(2));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 348));
                            }
                            else
                            {
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                ctx->SetS32(21, (int)ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 348));
                            }
                            // +352 holds the r21 stored by an earlier measurement. If +348 is set
                            // and the new r21 equals +352, the fixed sequence on the sub-object at
                            // r19+248 runs, +340 is copied to +344, and the remaining updates are
                            // skipped.
                            var __branch14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 352));
                            if (!__branch14)
                            {
                                var __branch15 = !(ctx->GetU64(21) == ctx->GetU64(3));
                                ctx->SetS32(16, ctx->GetS32(19) + 248);
                                if (!__branch15)
                                {
                                    // The sequence pattern used several times: sub_0027D850 first,
                                    // then sub_0027DA00 with a fixed address, then sub_0027E458
                                    // and sub_00276758 with numbers, repeated for a second
                                    // address, and sub_0027D910 last. Here the numbers are 12 and
                                    // 1.
                                    ctx->SetU64(31, 3098504);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0027D850(ctx, ram);
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3098520);
                                    ctx->SetS32(5, ctx->GetS32(5) + 22000);
                                    sub_0027DA00(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3098532);
                                    ctx->SetS32(5, 12);
                                    sub_0027E458(ctx, ram);
                                    ctx->SetS32(5, 1);
                                    ctx->SetU64(31, 3098544);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00276758(ctx, ram);
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3098560);
                                    ctx->SetS32(5, ctx->GetS32(5) + 22016);
                                    sub_0027DA00(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3098572);
                                    ctx->SetS32(5, 12);
                                    sub_0027E458(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3098584);
                                    ctx->SetS32(5, 1);
                                    sub_00276758(ctx, ram);
                                    ctx->SetU64(31, 3098592);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0027D910(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 340));
                                    {
                                        // __lc1 is always 1. +344 takes +340, and control always
                                        // jumps to L_001f7ca0, which skips the +352 store.
                                        int __lc1 = 1;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 344, ctx->GetU32(2));
                                        if (__lc1 != 0)
                                        {
                                            goto L_001f7ca0;
                                        }
                                    }
                                }
                            }
                            // Reached when +348 is zero or r21 differs from +352. With +352 still
                            // zero, r21+108 and r21+96 are each passed as r6 to sub_003D6990 with
                            // the buffer at sp+128 and a shared fixed address r17, and with 62 and
                            // 50 as r7. Each buffer then goes to sub_0027E2C0 on the sub-object.
                            var __branch16 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(19) + 248);
                            if (!__branch16)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098624);
                                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D850(ctx, ram);
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098640);
                                ctx->SetS32(5, ctx->GetS32(5) + 22368);
                                sub_0027DA00(ctx, ram);
                                ctx->SetS32(17, 5046272);
                                ctx->SetS32(18, ctx->GetS32(29) + 128);
                                ctx->SetS32(17, ctx->GetS32(17) + 22392);
                                ctx->SetS32(6, ctx->GetS32(21) + 108);
                                ctx->SetS32(7, 62);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098672);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003D6990(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098684);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027E2C0(ctx, ram);
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098700);
                                ctx->SetS32(5, ctx->GetS32(5) + 22408);
                                sub_0027DA00(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(21) + 96);
                                ctx->SetS32(7, 50);
                                ctx->SetU64(31, 3098720);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_003D6990(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098732);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0027E2C0(ctx, ram);
                                ctx->SetU64(31, 3098740);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D910(ctx, ram);
                            }
                            else
                            {
                                // With +352 nonzero, sub_00275C98 is called twice with r6 = 100
                                // and r7 = 1, each time followed by sub_0027D6C0 with r21+108 or
                                // r21+96 and then sub_0027D190. +336 and +332 are set to 1 from
                                // r17, so later calls skip this stage at L_001f7588.
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(6, 100);
                                ctx->SetS32(8, ctx->GetS32(8) + 21856);
                                ctx->SetS32(7, 1);
                                ctx->SetS32(5, ctx->GetS32(5) + 22368);
                                ctx->SetU64(31, 3098780);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);
                                ctx->SetS32(17, 1);
                                ctx->SetS32(5, ctx->GetS32(21) + 108);
                                ctx->SetU64(31, 3098796);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D6C0(ctx, ram);
                                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098808);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 336, ctx->GetU32(17));
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(6, 100);
                                ctx->SetS32(8, ctx->GetS32(8) + 21936);
                                ctx->SetS32(7, 1);
                                ctx->SetS32(5, ctx->GetS32(5) + 22408);
                                ctx->SetU64(31, 3098844);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3098856);
                                ctx->SetS32(5, ctx->GetS32(21) + 96);
                                sub_0027D6C0(ctx, ram);
                                ctx->SetU64(31, 3098864);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332, ctx->GetU32(17));
                            }
                            // Both branches leave r20 = r19+248. This closing sequence passes 0 to
                            // sub_00276758 where the matching-value sequence passed 1. The new r21
                            // is then saved at +352 for the next comparison.
                            ctx->SetU64(31, 3098876);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_0027D850(ctx, ram);
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098892);
                            ctx->SetS32(5, ctx->GetS32(5) + 22000);
                            sub_0027DA00(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098904);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00276758(ctx, ram);
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098920);
                            ctx->SetS32(5, ctx->GetS32(5) + 22016);
                            sub_0027DA00(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098932);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00276758(ctx, ram);
                            ctx->SetU64(31, 3098940);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_0027D910(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 352, ctx->GetU32(21));
                        // +356 is cleared after each measurement, restarting the repeat count used
                        // when sub_002FADF0 returns zero. sub_00261698 then gets the scratch area
                        // at sp and 2.
                        L_001f7ca0:
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 356, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3098960);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            {
                                // __lc2 is always 1, so with the tick count in r3, control always
                                // goes on to the final stage.
                                int __lc2 = 1;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                if (__lc2 != 0)
                                {
                                    goto L_001f6164;
                                }
                            }
                        }
                        // Reached when sub_002FADF0 returned zero, with r2 = +348. A zero +348
                        // does nothing here beyond loading the tick count.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        }
                        else
                        {
                            // +356 counts such calls while +348 is set. When the incremented value
                            // is 7 or more, the reset below runs. Example: a stored 6 becomes 7
                            // and triggers it; the stored 7 remains, because only a measurement
                            // clears +356.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 356));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            ctx->SetU64(3, ctx->GetS64(2) < 7 ? 1U : 0UL);
                            var __branch17 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 356, ctx->GetU32(2));
                            if (!__branch17)
                            {
                                // Reset: the fixed sequence runs with 0 for sub_00276758, and +340
                                // is copied to +344. sub_00275C98 then runs twice with r6 = 125
                                // and r7 = 0, followed by sub_0027D6C0 with 14 and then 2. Finally
                                // +336 and +332 are set to 1 and +348 is cleared.
                                ctx->SetS32(16, ctx->GetS32(19) + 248);
                                ctx->SetS32(17, 1);
                                ctx->SetU64(31, 3099012);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D850(ctx, ram);
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3099028);
                                ctx->SetS32(5, ctx->GetS32(5) + 22000);
                                sub_0027DA00(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 3099040);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00276758(ctx, ram);
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3099056);
                                ctx->SetS32(5, ctx->GetS32(5) + 22016);
                                sub_0027DA00(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 3099068);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00276758(ctx, ram);
                                ctx->SetU64(31, 3099076);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D910(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 340));
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(6, 125);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 344, ctx->GetU32(2));
                                ctx->SetS32(8, ctx->GetS32(8) + 21896);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 22368);
                                ctx->SetU64(31, 3099116);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);
                                ctx->SetS32(5, 14);
                                ctx->SetU64(31, 3099128);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D6C0(ctx, ram);
                                ctx->SetU64(31, 3099136);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 336, ctx->GetU32(17));
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(6, 125);
                                ctx->SetS32(8, ctx->GetS32(8) + 21968);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 22408);
                                ctx->SetU64(31, 3099172);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00275C98(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3099184);
                                ctx->SetS32(5, 2);
                                sub_0027D6C0(ctx, ram);
                                ctx->SetU64(31, 3099192);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0027D190(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332, ctx->GetU32(17));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 348, ctx->GetU32(0));
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        }
                    }
                }
            }
        // Final stage, only while the tick count is below 300 and only when count mod 30 equals 4.
        // Example: 34 and 64 qualify; 4 never reaches here because counts below 8 return early,
        // and 304 fails the limit.
        L_001f6164:
            ctx->SetU64(2, ctx->GetS64(3) < 300 ? 1U : 0UL);
            var __branch18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 30);
            if (!__branch18)
            {
                ctx->SetS32(4, 4);
                // Same divide pattern with divisor 30 in r2. The break is not taken because r2 is
                // 30, and HI holds the remainder.
                ctx->LO = (ulong)((ctx->GetS32(3) < 0 ? 1L : -1L)); ctx->HI = (ulong)(ctx->GetS32(3)); if (ctx->GetS32(2) != 0 && !(ctx->GetS32(3) == int.MinValue && ctx->GetS32(2) == -1)) { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(2)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(2)); } else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(2) == -1) { ctx->LO = 0xffffffff80000000UL; ctx->HI = 0UL; }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7);
                }
                ctx->SetU64(3, ctx->HI);
                var __branch19 = !(ctx->GetU64(3) == ctx->GetU64(4));
                // r16 is reloaded from the frame before the test, because the jump to L_001f6af0
                // bypasses the shared r16 reload placed just before that label.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1248));
                if (__branch19)
                {
                    goto L_001f6af0;
                }
                // On remainder 4, inside sub_0027D850 and sub_0027D910 on the sub-object:
                // sub_0027DA00 gets a fixed address, sub_0027BD20 is called on another fixed
                // address, its result goes as r6 to sub_003D6990 with the scratch at sp and a
                // third fixed address, and sub_0027E5C8 then gets that scratch.
                ctx->SetS32(16, ctx->GetS32(19) + 248);
                ctx->SetU64(31, 3099256);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3099272);
                ctx->SetS32(5, ctx->GetS32(5) + 22424);
                sub_0027DA00(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 3099284);
                ctx->SetS32(4, ctx->GetS32(4) + 22432);
                sub_0027BD20(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3099304);
                ctx->SetS32(5, ctx->GetS32(5) + 22448);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3099316);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027E5C8(ctx, ram);
                ctx->SetU64(31, 3099324);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D910(ctx, ram);
            }
        }
        // Reloads r16 for every path that did not already reload it before jumping to the label.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1248));
    // Reloads the spilled registers in the layout the prologue used, pops the 1296-byte frame, and
    // hands the restored r31 to RuntimeDispatcher.OnReturn, so r31 must not be changed between its
    // reload and that call.
    L_001f6af0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1232));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1216));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1200));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1184));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1168));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1152));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1280));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1272));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1264));
        ctx->SetS32(29, ctx->GetS32(29) + 1296);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
