/*
 * Five routines that run on a register context and guest RAM, each opening a stack frame through
 * register 29 and saving the registers from 16 upward that it uses, plus return register 31. Each
 * calls sub_003BD250 and keeps its result, then does further work only when its first argument
 * (or, in sub_003C07C8, a value derived from it) is nonzero, passing a word read from a fixed
 * address as the first argument of the next call. sub_003C0540 and sub_003C0668 run an identical
 * body that ends either in two indirect calls through an object's table or in sub_003C00E0 and
 * sub_003D8790. The other three call sub_003BFBD0 or sub_003BFD48 only when sub_003C08B8 returns
 * zero, unless a flags argument has the bit with value 16 set, which skips that check. Each ends
 * by restoring the saved registers and passing the restored return address to
 * RuntimeDispatcher.OnReturn. When CheckEntry returns true, the routine returns at once without
 * building a frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003C0540(CpuContext* ctx, byte* ram)
    {
        // Returning here, before the stack pointer moves, means no frame is built and nothing has
        // to be restored.
        if (RuntimeDispatcher.CheckEntry(0x3C0540u, ctx, ram)) return;
        // Register 29 is the stack pointer. This opens an 80-byte frame with the return address at
        // offset 16 and registers 18, 17 and 16 at offsets 32, 48 and 64, leaving the word at
        // offset 0 as scratch space for the call sequence below.
        ctx->SetS32(29, ((int)ctx->GetS32(29) + (-80)));
        // Saving whole 128-bit registers keeps their upper halves intact for the caller, not just
        // the 64 bits the code works with.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // Before each call, register 31 is set to the address that follows that call, so the
        // callee's OnReturn reports where this routine resumes.
        ctx->SetU64(31, 0x3C055CUL);
        // Adding register 0, which always reads as zero, is a plain copy. The first argument moves
        // into register 17 so it survives the call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // This tests the saved first argument, not the call's result. A zero argument goes
        // straight to the epilogue.
        bool cond_00400FEC = (ctx->GetU64(17) == ctx->GetU64(0));
        // Register 18 keeps the result of sub_003BD250 for the else branch below.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cond_00400FEC)
        {
            // In 32-bit unsigned arithmetic, adding 4294944596u wraps round and works as
            // subtracting 22700, so the read on the following lines takes the word at 0x50A754.
            ctx->SetS32(2, 0x00510000);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3C0574UL);
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
            // sub_003C09A8 receives that word and the first argument. Its result in register 2 is
            // kept in register 16 and picks the branch.
            sub_003C09A8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_0040101C = (ctx->GetU64(16) == ctx->GetU64(0));
            // This is computed before the branch but used only when the result is nonzero: a
            // pointer 28 bytes into the returned object.
            ctx->SetS32(6, ((int)(((int)ctx->GetS32(16)) + 28)));
            if (!cond_0040101C)
            {
                ctx->SetS32(5, unchecked((int)4294901760));
                // Register 6 is not preserved across calls, so the field pointer is parked in the
                // frame's scratch slot and reloaded after the calls.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29)), (uint)((uint)ctx->GetU32(6)));
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                // The word at object+28 points to a table. The table's signed halfword at offset
                // 16 is added to the field pointer to form the first argument, and its word at
                // offset 20 is the call target. For example, a halfword of -28 passes the object's
                // own address.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)))));
                ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 16u)))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 20u)))));
                // The target is captured before register 4 is rewritten, and the return address is
                // set just ahead of the jump.
                uint call_00401068 = ((uint)((uint)ctx->GetU32(2)));
                ctx->SetU64(31, 0x3C05A0UL);
                ctx->SetS32(4, ((int)(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(call_00401068, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C05ACUL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_003DDC70 receives the object and the original first argument.
                sub_003DDC70(ctx, ram);
                // The field pointer is reloaded from the scratch slot and the table is read afresh
                // through it, since the earlier calls may have changed either.
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5))))));
                // Here the second table entry applies: the halfword at offset 24 adjusts the
                // pointer and the word at offset 28 is the target. Register 5 still holds the
                // unadjusted field pointer when the call is made.
                ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 24u)))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 28u)))));
                uint call_00401128 = ((uint)((uint)ctx->GetU32(2)));
                ctx->SetU64(31, 0x3C05C4UL);
                ctx->SetS32(4, ((int)(((int)ctx->GetS32(5)) + ((int)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(call_00401128, ctx, ram);
            }
            else
            {
                // When sub_003C09A8 returns zero, sub_003C00E0 is called with the sub_003BD250
                // result and the first argument. A nonzero return then goes, with the first
                // argument, to sub_003D8790.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C05D8UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C00E0(ctx, ram);
                bool cond_00401194 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!cond_00401194)
                {
                    ctx->SetU64(31, 0x3C05E8UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        // No value is placed in register 2 before returning, so the caller sees whatever the last
        // callee left there.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003C0600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C0600u, ctx, ram)) return;
        // This is a 48-byte frame with the return address at offset 0 and registers 17 and 16 at
        // offsets 16 and 32.
        ctx->SetS32(29, ((int)ctx->GetS32(29) + (-48)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x3C0618UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_0040174C = (ctx->GetU64(16) == ctx->GetU64(0));
        // Register 2 is zeroed ahead of the test, so a zero first argument returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0040174C)
        {
            ctx->SetS32(2, 0x00510000);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
            ctx->SetU64(31, 0x3C0638UL);
            // The third argument of sub_003C08B8 is fixed at 8 here. sub_003C07C8 passes its own
            // second argument instead when that value exceeds 8.
            ctx->SetS32(6, 8);
            sub_003C08B8(ctx, ram);
            // sub_003BFBD0 runs only when sub_003C08B8 reports zero. It receives the sub_003BD250
            // result, the first argument and 0.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C0650UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFBD0(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// The body matches sub_003C0540 step for step. Only the return addresses loaded into register
    /// 31 differ.
    /// </summary>
    public static unsafe void sub_003C0668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C0668u, ctx, ram)) return;
        ctx->SetS32(29, ((int)ctx->GetS32(29) + (-80)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, 0x3C0684UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        bool cond_00401ED8 = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cond_00401ED8)
        {
            ctx->SetS32(2, 0x00510000);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3C069CUL);
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
            sub_003C09A8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_00401FA8 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(6, ((int)(((int)ctx->GetS32(16)) + 28)));
            if (!cond_00401FA8)
            {
                ctx->SetS32(5, unchecked((int)4294901760));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29)), (uint)((uint)ctx->GetU32(6)));
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)))));
                ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 16u)))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 20u)))));
                uint call_00401FFC = ((uint)((uint)ctx->GetU32(2)));
                ctx->SetU64(31, 0x3C06C8UL);
                ctx->SetS32(4, ((int)(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(call_00401FFC, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C06D4UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DDC70(ctx, ram);
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5))))));
                ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 24u)))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 28u)))));
                uint call_0040208C = ((uint)((uint)ctx->GetU32(2)));
                ctx->SetU64(31, 0x3C06ECUL);
                ctx->SetS32(4, ((int)(((int)ctx->GetS32(5)) + ((int)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(call_0040208C, ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C0700UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C00E0(ctx, ram);
                bool cond_004020F8 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!cond_004020F8)
                {
                    ctx->SetU64(31, 0x3C0710UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003C0748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C0748u, ctx, ram)) return;
        // This is a 64-byte frame. The second argument in register 5 is never kept and is lost to
        // the first call.
        ctx->SetS32(29, ((int)ctx->GetS32(29) + (-64)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x3C0768UL);
        // The third argument acts as a flags word. It is kept in register 17, is tested against
        // the bit with value 16, and is passed on unchanged as the third argument of sub_003BFBD0.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_00402558 = (ctx->GetU64(16) == ctx->GetU64(0));
        // Zeroing register 2 here makes a zero first argument return 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_00402558)
        {
            // With the bit set, for example flags 0x10, the sub_003C08B8 check is skipped and
            // sub_003BFBD0 is called at once. With flags 0x01, the check must return zero first.
            ctx->SetU64(2, ctx->GetU64(17) & 16UL);
            bool cond_0040255C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            bool proceed = true;
            if (!cond_0040255C)
            {
                ctx->SetS32(2, 0x00510000);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
                ctx->SetU64(31, 0x3C0794UL);
                ctx->SetS32(6, 8);
                sub_003C08B8(ctx, ram);
                // A nonzero return from sub_003C08B8 skips sub_003BFBD0, and register 2 is left
                // holding that nonzero value.
                proceed = (ctx->GetU64(2) == ctx->GetU64(0));
                if (proceed)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
            }
            if (proceed)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C07ACUL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFBD0(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003C07C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C07C8u, ctx, ram)) return;
        // This is a 96-byte frame holding registers 16 to 20 and the return address. Registers 16,
        // 17, 20 and 18 take the first, second, third and fourth arguments (the fourth from
        // register 8).
        ctx->SetS32(29, ((int)ctx->GetS32(29) + (-96)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x3C07F8UL);
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, ((int)(((int)ctx->GetS32(16)) + ((int)ctx->GetS32(17)))));
        ctx->SetS32(16, ((int)(((int)ctx->GetS32(16)) + (-1))));
        // A second argument of 0 makes this mask 0, so the rounded value is 0 and the routine
        // returns 0 without further calls.
        ctx->SetS32(2, ((int)(((int)ctx->GetS32(0)) - ((int)ctx->GetS32(17)))));
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
        // A zero rounded value returns 0 through the pre-zeroed register 2.
        bool cond_00402AC0 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_00402AC0)
        {
            // This is an unsigned 64-bit compare. Values up to 8 take the first arm, which calls
            // sub_003C08B8 with a fixed 8 and then sub_003BFBD0. Larger values, such as 16, take
            // the second arm, which calls sub_003C08B8 with that value and then sub_003BFD48.
            ctx->SetU64(2, (ctx->GetU64(17) < 9UL) ? 1UL : 0UL);
            bool cond_00402AC4 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The flag bit with value 16 of the fourth argument is extracted once, before the
            // branch, and both arms test it.
            ctx->SetU64(2, ctx->GetU64(18) & 16UL);
            if (!cond_00402AC4)
            {
                bool cond_00402AD4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                bool proceed = true;
                if (!cond_00402AD4)
                {
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
                    ctx->SetU64(31, 0x3C083CUL);
                    ctx->SetS32(6, 8);
                    // In this arm the rounded value, not the first argument, is passed to
                    // sub_003C08B8 along with the fixed 8.
                    sub_003C08B8(ctx, ram);
                    proceed = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (proceed)
                    {
                        // Register 4 is reloaded with the sub_003BD250 result because the check's
                        // call overwrote it.
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                if (proceed)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C0854UL);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003BFBD0(ctx, ram);
                }
            }
            else
            {
                bool cond_00402860 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                bool proceed = true;
                if (!cond_00402860)
                {
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4294944596u)))));
                    ctx->SetU64(31, 0x3C0878UL);
                    // Unlike the other arm, the second argument itself is passed as the check's
                    // third argument.
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003C08B8(ctx, ram);
                    proceed = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (proceed)
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                if (proceed)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C0898UL);
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_003BFD48 receives the sub_003BD250 result, the rounded value, the second
                    // argument, the third argument and the flags word.
                    sub_003BFD48(ctx, ram);
                }
            }
        }
        // Registers are restored from the same offsets they were saved to, and register 2 keeps
        // whatever value the last call or the zero default left in it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
