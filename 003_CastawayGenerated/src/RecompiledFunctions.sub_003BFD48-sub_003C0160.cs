/*
 * Runs a group of guest routines against a CpuContext register file and a raw RAM block: register
 * 29 serves as the stack pointer, 31 holds the return address, 0 reads as zero, 2 carries the
 * result and 4 to 8 carry arguments. Each method first lets RuntimeDispatcher.CheckEntry intercept
 * the entry. It then builds a stack frame, saves the registers 16 to 21 it uses plus register 31,
 * and ends by restoring them and handing register 31 to OnReturn. Three routines walk a structure
 * recursively through the pointer words at offsets 1388 and 1392 of each object, trying a
 * per-object call first and stopping at the first nonzero result. sub_003BFE00 and sub_003BFF60
 * sit above these walks, trying another routine first and falling back to a walk. Values needed
 * after a call are parked in saved registers or stack slots, since callees may overwrite the
 * others.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// With the object in register 4 and four more arguments in 5 to 8, calls sub_003D87F0 with
    /// them unchanged and returns its result if nonzero. Otherwise it recurses into the child at
    /// offset 1388, then the one at 1392, and returns the first nonzero result. At each object
    /// where its own call and both children miss, it calls sub_003BDF20 with that object and the
    /// register-5 argument and returns zero.
    /// </summary>
    public static void sub_003BFD48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the whole body is
        // skipped, including the epilogue's OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003BFD48u, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16 to 20 go to offsets 80 down to 16 as 128-bit slots,
        // and the return address goes to offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Adding register 0 (always zero) makes these plain copies: 16 keeps argument 6, 17 keeps
        // 7, 18 keeps 8, 19 keeps the object from 4 and 20 keeps argument 5, so all survive the
        // calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address just after this call site so the callee's OnReturn
        // comes back here; every call below repeats this.
        ctx->SetU64(31, 0x003BFD7Cu);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // Registers 4 to 8 still hold the incoming arguments, so sub_003D87F0 sees exactly what
        // this routine received.
        sub_003D87F0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Hit: the nonzero value stays in register 2, and only register 16 needs restoring
            // before the shared epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // Loads the pointer at offset 1388 of the object; a zero word means there is nothing
            // to search there.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1388));
            bool __b_1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (!__b_1)
            {
                // The recursive call passes the child as the object, with the other four arguments
                // taken from the saved registers, since sub_003D87F0 may have changed 5 to 8.
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003BFDA0u);
                ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003BFD48(ctx, ram);
            }
            // If the 1388 word was zero, no call was made and register 2 still holds the zero from
            // sub_003D87F0, so the search moves on to the second child.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            else
            {
                // Same step for the pointer at offset 1392.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1392));
                bool __b_2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                if (!__b_2)
                {
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BFDC4u);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003BFD48(ctx, ram);
                }
                // A zero 1392 word again leaves register 2 at zero. Register 16 is restored on
                // both outcomes, so its reload sits before the branch.
                bool __b_3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                if (!__b_3)
                {
                    // Miss at this object: sub_003BDF20 gets the object and argument 5, and the
                    // result is then forced to zero, whatever that call returned.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BFDD8u);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003BDF20(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                }
            }
        }
        // Shared epilogue for every path. It restores registers 17 to 20 and the return address,
        // pops the 96-byte frame and returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a first argument in 4, two values in 5 and 6 and flags in 7, and returns zero if the
    /// low 32 bits of 5 × 6 are zero. With mask 0x10 of the flags clear, it calls sub_003C08B8 with
    /// a word from a fixed address, the product and 8. A nonzero result from that call is passed to
    /// sub_0047C480 with zero and the product, then returned. If the flag is set, or sub_003C08B8
    /// gives zero, the result comes from sub_003BFEB8 with the original four arguments.
    /// </summary>
    public static void sub_003BFE00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFE00u, ctx, ram)) return;
        // 112-byte frame: registers 16 to 21 at offsets 96 down to 16, and the return address at
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // The 64-bit signed product fills LO and HI, and its low 32 bits go to register 17.
        // Example: 3 × 4 gives 12. With 65536 × 65536 the product is 2^32, whose low 32 bits are
        // 0, so that input takes the zero-product exit.
        ctx->LO = (ulong)(int)((long)ctx->GetS32(19) * (long)ctx->GetS32(20));
        ctx->HI = (ulong)(int)(((long)ctx->GetS32(19) * (long)ctx->GetS32(20)) >> 32);
        ctx->SetS32(17, (int)((long)ctx->GetS32(19) * (long)ctx->GetS32(20)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool __b_4 = ctx->GetU64(17) == ctx->GetU64(0);
        // The result is preset to zero so the zero-product case returns it with no further work.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__b_4)
        {
            // Mask 16 of the flags picks the path. Register 4 is set to the first argument before
            // the branch because the flag path needs it unchanged.
            ctx->SetU64(2, ctx->GetU64(18) & 16);
            bool __b_5 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            bool handled = false;
            if (!__b_5)
            {
                // The address is 5308416 plus a large unsigned offset; the uint addition wraps, so
                // the word is read from below that base.
                ctx->SetS32(2, (int)5308416);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944596u));
                ctx->SetU64(31, 0x003BFE5Cu);
                ctx->SetS32(6, 8);
                sub_003C08B8(ctx, ram);
                // The result is kept in register 16 because it becomes the return value after
                // sub_0047C480, which may overwrite register 2.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool __b_6 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                if (!__b_6)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BFE74u);
                    // sub_0047C480 receives the new result, zero, and the product that was placed
                    // in register 6 just above.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    handled = true;
                }
                else
                {
                    // Register 4 was overwritten by the load above, so the first argument is
                    // restored before falling into the sub_003BFEB8 path.
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                }
            }
            // Reached when the flag is set or sub_003C08B8 returned zero; whatever sub_003BFEB8
            // leaves in register 2 becomes this routine's result.
            if (!handled)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003BFE90u);
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003BFEB8(ctx, ram);
            }
        }
        // Epilogue restores registers 16 to 21 and the return address, then pops the 112-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same search shape as sub_003BFD48 over the 1388 and 1392 children, but with three extra
    /// arguments in 5 to 7 and sub_003D8890 as the per-object check. On a miss it passes the low 32
    /// bits of argument 5 × argument 6 to sub_003BDF20 instead of argument 5.
    /// </summary>
    public static void sub_003BFEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFEB8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 16 keeps argument 5, 17 keeps 6, 18 keeps the object from 4 and 19 keeps 7.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003BFEE8u);
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        sub_003D8890(ctx, ram);
        bool __b_7 = ctx->GetU64(2) != ctx->GetU64(0);
        // The product is taken from the saved copies after the call and held in register 20 for
        // the miss path; LO and HI are filled the same way as in sub_003BFE00.
        ctx->LO = (ulong)(int)((long)ctx->GetS32(16) * (long)ctx->GetS32(17));
        ctx->HI = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(17)) >> 32);
        ctx->SetS32(20, (int)((long)ctx->GetS32(16) * (long)ctx->GetS32(17)));
        if (!__b_7)
        {
            // sub_003D8890 gave zero, so the child at offset 1388 is tried with the same three
            // arguments.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1388));
            bool __b_8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!__b_8)
            {
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003BFF08u);
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003BFEB8(ctx, ram);
            }
            // If the 1388 word was zero, register 2 still holds the zero from sub_003D8890, so the
            // search continues at offset 1392.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1392));
                bool __b_9 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!__b_9)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BFF28u);
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003BFEB8(ctx, ram);
                }
                bool __b_10 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                if (!__b_10)
                {
                    // Miss at this object: sub_003BDF20 gets the object and the product, then the
                    // result is forced to zero. Example: arguments 5 and 6 of 3 and 4 pass 12.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BFF3Cu);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003BDF20(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                }
            }
        }
        else
        {
            // Early hit from sub_003D8890: its nonzero value stays in register 2.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once if argument 5 is zero, leaving register 2 as it was. Otherwise it calls
    /// sub_003C09A8 with a word from the same fixed address as sub_003BFE00 and argument 5. A
    /// nonzero result gets two calls through a table reached from its offset 28, with sub_003DDC70
    /// between them. A zero result falls back to sub_003C00E0 from the object in register 4, and
    /// any object found is passed to sub_003D8790.
    /// </summary>
    public static void sub_003BFF60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFF60u, ctx, ram)) return;
        // 80-byte frame: registers 16 to 18 at offsets 64 to 32, the return address at 16, and
        // offset 0 left as a scratch slot.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        bool __b_11 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!__b_11)
        {
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(31, 0x003BFF8Cu);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944596u));
            sub_003C09A8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool __b_12 = ctx->GetU64(16) == ctx->GetU64(0);
            // Address of offset 28 of the result, the base for both table calls below.
            ctx->SetS32(6, (int)ctx->GetS32(16) + 28);
            if (!__b_12)
            {
                ctx->SetS32(5, (int)-65536);
                // Kept at stack offset 0 because register 6 does not survive the calls that
                // follow, and the second table call needs it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
                // Register 5 becomes all ones: -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR
                // with 65535 fills the low half, giving -1 as the second argument.
                ctx->SetU64(5, ctx->GetU64(5) | 65535);
                // The word at offset 28 points to a table. The table's signed halfword at 16 is
                // added to the offset-28 address to form the first argument, and its word at 20 is
                // the call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint __t0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003BFFB8u);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
                // Between the two table calls, sub_003DDC70 gets the result object and argument 5.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003BFFC4u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DDC70(ctx, ram);
                // Reloads the offset-28 address from the scratch slot. It is the base for the
                // lookup and stays in register 5 as the second argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // The second table call uses the halfword at 24 as the adjustment and the word at
                // 28 as the target.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint __t1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003BFFDCu);
                ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003BFFF0u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C00E0(ctx, ram);
                bool __b_13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // Only a nonzero result from sub_003C00E0 is passed to sub_003D8790, together with
                // argument 5.
                if (!__b_13)
                {
                    ctx->SetU64(31, 0x003C0000u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        // The return address is read from offset 16, since offset 0 held the scratch value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003DC908 with an address of 5439488 minus 5824 and the value 2, in a 16-byte frame
    /// that only holds the return address. Register 2 is left as that call set it.
    /// </summary>
    public static void sub_003C0018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C0018u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (int)5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x003C0030u);
        ctx->SetS32(4, (int)ctx->GetS32(4) + -5824);
        sub_003DC908(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 1340 of the object once and calls sub_003D8428 on it if nonzero. It
    /// then calls sub_003C2AA0 on the object when bit 0 of the word at offset 4 is set, and finally
    /// calls sub_003D8510 on the same 1340 value. Because that value is reread from the stack copy,
    /// any change the middle call makes to offset 1340 is not seen.
    /// </summary>
    public static void sub_003C0040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C0040u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340));
        bool __b_14 = ctx->GetU64(4) == ctx->GetU64(0);
        // Stored because register 4 does not survive the calls; every later use reloads it from
        // here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (!__b_14)
        {
            ctx->SetU64(31, 0x003C0064u);
            sub_003D8428(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        bool __b_15 = ctx->GetU64(2) == ctx->GetU64(0);
        // Loaded before the branch so the no-flag path already has it; the flag path reuses
        // register 4 for the object and reloads the value after its call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!__b_15)
        {
            ctx->SetU64(31, 0x003C007Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C2AA0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        bool __b_16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!__b_16)
        {
            ctx->SetU64(31, 0x003C0090u);
            sub_003D8510(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at offset 1396 of the object, then calls sub_003C10B8 on the object twice,
    /// first with 3 and then with 10, each time with zero as the third argument.
    /// </summary>
    public static void sub_003C00A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C00A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C00C0u);
        // The clear comes before the first call, so sub_003C10B8 already sees offset 1396 as zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1396, ctx->GetU32(0));
        sub_003C10B8(ctx, ram);
        // Register 4 is set again from the saved object because the first call may have changed
        // it.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 10);
        ctx->SetU64(31, 0x003C00D0u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C10B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the first object, in preorder, for which sub_003D8A70 with argument 5 gives nonzero:
    /// the object itself, then its 1388 subtree, then its 1392 subtree, or zero if none matches.
    /// Example: if the object and its 1388 subtree miss and the 1392 child matches, that child is
    /// returned.
    /// </summary>
    public static void sub_003C00E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C00E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003C00FCu);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003D8A70(ctx, ram);
        bool __b_17 = ctx->GetU64(2) != ctx->GetU64(0);
        // The object is preset as the result so a hit from sub_003D8A70 returns it; the miss path
        // replaces register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // restored marks that register 16 was already reloaded and register 2 holds the final
        // result, so the shared reload below is skipped.
        bool restored = false;
        if (!__b_17)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1388));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // No 1388 child: go straight to the 1392 child.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1392));
            }
            else
            {
                ctx->SetU64(31, 0x003C0118u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C00E0(ctx, ram);
                // A hit in the 1388 subtree is returned unchanged.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    restored = true;
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1392));
                }
            }
            if (!restored)
            {
                bool __b_18 = ctx->GetU64(4) == ctx->GetU64(0);
                // Preset to zero so a missing 1392 child yields zero.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__b_18)
                {
                    ctx->SetU64(31, 0x003C0134u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003C00E0(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // A hit in the 1392 subtree stays in register 2; a miss resets it to zero.
                    bool __b_19 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    if (__b_19)
                    {
                        restored = true;
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
        }
        if (!restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does no work: after the entry check it hands register 31 to OnReturn without touching any
    /// other register.
    /// </summary>
    public static void sub_003C0160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C0160u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
