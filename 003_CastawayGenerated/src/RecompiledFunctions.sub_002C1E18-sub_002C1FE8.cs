/*
 * Two routines act on a guest object passed in register 4, working through CpuContext registers
 * and guest RAM. Register 29 serves as the stack pointer, 31 as the return address, 4 to 9 as
 * arguments and 2 as the result, and adding register 0 acts as a plain move. Both read a current
 * index from obj+336, pick a word from the table at obj+240, resolve it through sub_002E0350 and
 * sub_002E0358, and store the resulting handle at obj+136. sub_002C1E18 prepares the current entry
 * through a chain of calls and returns 1 in register 2, or 0 when a lookup or check fails.
 * sub_002C1FE8 decrements the index, restoring obj+140 from a parallel array; at index zero it
 * clears obj+140 and runs a fixed set of calls instead.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_002C1E18 at 0x002C1E18</summary>
    public static unsafe void sub_002C1E18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the method returns at once, before any
        // frame is built or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x2C1E18u, ctx, ram)) return;
        // The 96-byte frame holds the full 128-bit values of registers 16 to 19 at offsets 80 to
        // 32 and the return address at 16. Offsets 0 and 4 stay free as scratch words used later.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // Register 17 keeps the object pointer from register 4 for the whole method. This must
        // follow the save of 17 above, or the caller's value would be lost.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Register 16 points at the word table at obj+240, and the current entry sits at 240 + 4 ×
        // [obj+336]. For example, index 3 reads obj+252.
        ctx->SetS32(16, ctx->GetS32(17) + 240);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // The second argument is held in 19 until it becomes the last argument of sub_002DFB08.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 336)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        // Before each call, register 31 is set to the address following that call site so control
        // can resume at the right point.
        ctx->SetU64(31, 0x2C1E50u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        sub_002E0350(ctx, ram);
        // The zero test on the sub_002E0350 result is taken before register 2 is cleared, so a
        // zero result leaves 0 as the return value when the body is skipped.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
        {
            // The table lookup is repeated because registers 2 and 4 no longer hold the slot value
            // after the call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 336)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(31, 0x2C1E6Cu);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            sub_002E0350(ctx, ram);
            ctx->SetU64(31, 0x2C1E74u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002E0358(ctx, ram);
            // obj+140 is cleared and obj+136 receives the sub_002E0358 result before sub_002C3120
            // runs with the object, obj+144 and 0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 140), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(17) + 144);
            ctx->SetU64(31, 0x2C1E8Cu);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002C3120(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 336)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(31, 0x2C1EA0u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            sub_002E0350(ctx, ram);
            // Register 16 now holds the freshly looked-up entry. Register 2 is preset to 0 so that
            // a zero entry falls through to the return-0 test below.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x2C1EB4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0358(ctx, ram);
                // The sub_002E0358 result is stored at obj+136 whether or not it is zero; only a
                // nonzero handle continues.
                bool handleMissing = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(2));
                if (!handleMissing)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 140)));
                    ctx->SetU64(31, 0x2C1ECCu);
                    // Register 16 becomes a flag set to 1. It is cleared only when sub_002C1D10
                    // runs, and afterwards it chooses between return value 1 and a call to
                    // sub_002C28A0.
                    ctx->SetS32(16, 1);
                    sub_002E01E0(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // A nonzero sub_002E01E0 result is used as a pointer. Its first word
                        // decides whether sub_00255508 is consulted with a global word read from a
                        // fixed address.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetS32(2, 5308416);
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x2C1EE8u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944388u)));
                            sub_00255508(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x2C1EF8u);
                                // Clearing the flag before sub_002C1D10 makes the test below set
                                // register 2 to 1 instead of calling sub_002C28A0.
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002C1D10(ctx, ram);
                            }
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // With the flag clear, the method goes on with register 2 = 1. Otherwise
                    // sub_002C28A0(obj, 0) runs and register 2 = 0, which skips the rest and
                    // returns 0.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x2C1F08u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002C28A0(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(3, 254);
            // A zero in register 2 here means one of the earlier checks failed, and the method
            // returns 0.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Default values 320 and 254 go into the frame words at sp and sp+4. sub_002802E0
                // receives their addresses, and the words are read back as arguments at the end.
                ctx->SetS32(2, 320);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                // Register 18 records whether the sub_002800F0 path ran. It starts at 0 and
                // becomes the second argument of sub_002E0388.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C1F38u);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
                sub_00177FC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C1F44u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00178030(ctx, ram);
                // obj+428 is cleared first and set to 1 only when sub_00178030 and
                // sub_00177F18(handle, 0, 0) both return nonzero.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 428), ctx->GetU32(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2C1F5Cu);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00177F18(ctx, ram);
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!found)
                    {
                        ctx->SetU64(31, 0x2C1F6Cu);
                        ctx->SetS32(18, 1);
                        sub_002800F0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2C1F7Cu);
                        // OR-ing 4 into the stack pointer gives sp+4 whenever bit 2 of sp is
                        // clear, pointing at the second frame word.
                        ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                        sub_002802E0(ctx, ram);
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 428), ctx->GetU32(2));
                    }
                }
                // sub_002DFB08 receives, in registers 4 to 9: the object, 1, the handle from
                // obj+136, the two frame words, and the saved second argument.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 136)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetU64(31, 0x2C1FA4u);
                ctx->SetS32(5, 1);
                sub_002DFB08(ctx, ram);
                ctx->SetS32(2, 1);
                // obj+356 is set to 0 and obj+352 to 1 before the closing calls to
                // sub_002E0388(obj, register 18) and sub_002DFE40(obj, 0).
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 356), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 352), ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C1FBCu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E0388(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C1FC8u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002DFE40(ctx, ram);
                // Every path that reaches this point returns 1 in register 2.
                ctx->SetS32(2, 1);
            }
        }
        // Saved registers are reloaded from the offsets they were stored at. The frame is released
        // before control passes back through the dispatcher with the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>sub_002C1FE8 at 0x002C1FE8</summary>
    public static unsafe void sub_002C1FE8(CpuContext* ctx, byte* ram)
    {
        // As in sub_002C1E18, a claimed entry returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x2C1FE8u, ctx, ram)) return;
        // The 64-byte frame saves registers 16, 17 and 18 at offsets 48, 32 and 16, and the return
        // address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Register 17 points at the table at obj+240, and the current entry is at 240 + 4 ×
        // [obj+336].
        ctx->SetS32(17, ctx->GetS32(16) + 240);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetU64(31, 0x2C2018u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        sub_002E0350(ctx, ram);
        // A zero entry ends the method with register 2 still 0. Only register 16 is restored here;
        // the others are restored in the shared exit below.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(31, 0x2C2034u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            sub_002E0350(ctx, ram);
            ctx->SetU64(31, 0x2C203Cu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002E0358(ctx, ram);
            // The index in register 5 chooses the path: at zero there is nothing to step back,
            // otherwise it is decremented.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(2));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 5308416);
                // At index zero, a global word at a fixed address is passed to sub_00349578 only
                // when nonzero, and obj+140 is cleared either way. Then sub_002C28A0(obj, 0) and
                // sub_001E1200 run.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 19580)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 0x2C2060u);
                    sub_00349578(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(0));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C2070u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002C28A0(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 0x2C207Cu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384u)));
                sub_001E1200(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            else
            {
                // The arrays at obj+272 and obj+304 run parallel to the table at obj+240, each 32
                // bytes (eight words) apart. For index 3: register 18 takes obj+316, obj+336
                // becomes 2, obj+140 takes obj+280, and the new table slot is obj+248.
                ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 304)));
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                // The decremented index is stored at obj+336, and obj+140 is replaced by the word
                // paired with the new index.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(5));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 272)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(2));
                ctx->SetU64(31, 0x2C20B4u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                sub_002E0350(ctx, ram);
                // Register 17 holds the new entry. If it is zero, the handle at obj+136 is left
                // unchanged and only obj+140 is reloaded.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));
                }
                else
                {
                    ctx->SetU64(31, 0x2C20C8u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E0358(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(2));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));
                        ctx->SetU64(31, 0x2C20E0u);
                        // This uses the same flag scheme as sub_002C1E18. Register 17 starts at 1
                        // and is cleared when sub_002C1D10 runs; while it is still set,
                        // sub_002C28A0(obj, 0) is called.
                        ctx->SetS32(17, 1);
                        sub_002E01E0(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            ctx->SetS32(2, 5308416);
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x2C20FCu);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944388u)));
                                sub_00255508(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 0x2C210Cu);
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_002C1D10(ctx, ram);
                                }
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(17) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x2C211Cu);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_002C28A0(ctx, ram);
                        }
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));
                }
                // sub_002DFEF0 gets the object, the current obj+140 value and the word saved in
                // register 18. Then sub_002DFE40 and sub_002C1D10 finish with the object.
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C212Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002DFEF0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));
                ctx->SetU64(31, 0x2C2138u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002DFE40(ctx, ram);
                ctx->SetU64(31, 0x2C2140u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002C1D10(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
        }
        // Registers 17, 18 and the return address are restored on every path; register 16 was
        // already restored inside each branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
