/*
 * Every routine takes the shared register context and the flat memory buffer, reads its arguments
 * from registers 4 to 6, leaves its result in register 2, and ends by passing register 31 to the
 * runtime dispatcher. Routines that call others first lower register 29 by a fixed frame size.
 * They save register 31, and any of registers 16 to 22 they use, into that frame and restore them
 * before returning, so those values outlive nested calls. Before each direct or indirect call,
 * register 31 is loaded with the address that follows the call site, and the callee later hands it
 * to OnReturn. Several routines walk object lists or dispatch through a table that the object's
 * first word points to. sub_002E8DA0 calls sub_002E8E60 and acts on its result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Entry: 002E8CD0
    public static unsafe void sub_002E8CD0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the routine returns at once, before the
        // stack or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002E8CD0, ctx, ram)) return;
        // Register 29 serves as the stack pointer. A 32-byte frame holds register 31 at offset 0
        // and the 128-bit register 16 at offset 16, and both are restored at the end.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E8CE4UL);
        sub_00177FC8(ctx, ram);
        // Register 16 keeps the first lookup's result. It is the argument to sub_00177EC8 here and
        // later to sub_00177F18, so it has to outlive this call.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E8CF4UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00177EC8(ctx, ram);
        // The returned value goes to register 6, which also serves as the third argument if
        // sub_00177F18 is reached.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(6) < unchecked((long)(ulong)(3L))) ? 1UL : 0UL));
        // The below-three flag is captured before register 2 is reused for the below-eight test.
        // Both comparisons are signed, so negative values count as below three and skip the call.
        bool belowThree = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(6) < unchecked((long)(ulong)(8L))) ? 1UL : 0UL));
        // sub_00177F18 runs only for values 3 through 7 and for exactly 9. For 5, the test 5<3
        // fails and 5<8 holds. For 8, the test 8<8 fails and 8 differs from 9, so control jumps to
        // L0.
        if (!belowThree)
        {
            bool belowEight = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!belowEight)
            {
                ctx->SetS32(2, unchecked((int)(9u)));
                if (!(ctx->GetU64(6) == ctx->GetU64(2))) goto L0;
            }
            ctx->SetU64(31, 0x002E8D20UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00177F18(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 4784128 is 0x490000, so the word read below sits at 0x49208C. When that word is
            // nonzero, sub_0016D6F8 is called with sub_00177F18's result in register 4.
            ctx->SetS32(2, unchecked((int)(4784128u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x208cu))));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002E8D3CUL);
                sub_0016D6F8(ctx, ram);
            }
        }
    // Every path reaches this tail, including the skipped cases. The first lookup is repeated and
    // its result is passed, with zero as the second argument, to sub_00177E38.
    L0:
        ctx->SetU64(31, 0x002E8D44UL);
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E8D50UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00177E38(ctx, ram);
        // Register 2 is left as sub_00177E38 returned it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8D60
    public static unsafe void sub_002E8D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8D60, ctx, ram)) return;
        // A 16-byte frame holds only register 31, because no callee-saved register is used.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E8D70UL);
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E8D80UL);
        // sub_00177F18 receives sub_00177FC8's result, 0 and 3 in registers 4 to 6.
        ctx->SetS32(6, unchecked((int)(3u)));
        sub_00177F18(ctx, ram);
        // A zero result skips sub_0015C0C8 and is returned as is. Otherwise that result and the
        // constant 1 are passed on, and register 2 ends with whatever sub_0015C0C8 returns.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E8D90UL);
            ctx->SetS32(5, unchecked((int)(1u)));
            sub_0015C0C8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8DA0
    public static unsafe void sub_002E8DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8DA0, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // The incoming register 4 is kept in register 16, both for the zero test and to pass later
        // as the second argument. A zero argument skips both calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E8DBCUL);
            // sub_002E8E60 takes its inputs from memory and does not read register 4. Its result
            // becomes the first argument of sub_0024E650, and a zero result skips that call.
            sub_002E8E60(ctx, ram);
            bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!resultZero)
            {
                ctx->SetU64(31, 0x002E8DCCUL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024E650(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8DE0
    public static unsafe void sub_002E8DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8DE0, ctx, ram)) return;
        // The 48-byte frame saves register 31 at 0, register 17 at 16 and register 16 at 32.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(3, unchecked((int)(5308416u)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(2, unchecked((int)(5308416u)));
        // Shifting left 16 here and arithmetic right 16 after the loads sign-extends the
        // argument's low half into register 17. An argument of 0x0001FFFF becomes -1.
        ctx->SetS32(17, unchecked((int)((uint)((int)ctx->GetU32(4)) << 16)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0x4c5cu))));
        // With base 0x510000, adding 0xFFFFA6AC wraps modulo 2^32 to address 0x50A6AC, below the
        // base. The word at 0x514C5C goes in register 5 as the second argument to sub_002517A8.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xffffa6acu))));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E8E0CUL);
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) >> 16)));
        sub_002517A8(ctx, ram);
        // Register 16 holds the object returned by sub_002517A8 for both indirect calls. The
        // object's first word points to a table. Its entry at 0x180 is a signed 16-bit offset
        // added to the object pointer, and its entry at 0x184 is the call target. The value 21 is
        // passed as the second argument.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)(21u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
        ctx->SetS32(4, unchecked((int)Ps2Cpu.SignExtend16(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0x180u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0x184u))));
        uint jr_300 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E8E28UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jr_300, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
        // The first call's result plus the sign-extended argument is cut to 16 bits and
        // sign-extended again into register 6. For example, 0x7FFF plus 1 gives 0x8000, which
        // becomes -32768.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(2, unchecked((int)((uint)((int)ctx->GetU32(2)) << 16)));
        ctx->SetS32(5, unchecked((int)(21u)));
        // The second call re-reads the table from the object and uses its entries at 0x1A0 for the
        // pointer offset and 0x1A4 for the target. It again passes 21 as the second argument, with
        // the adjusted value as the third.
        ctx->SetS32(4, unchecked((int)Ps2Cpu.SignExtend16(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0x1a0u)))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(2) >> 16)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0x1a4u))));
        uint jr_304 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E8E4CUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jr_304, ctx, ram);
        // Register 2 still holds the second indirect call's result when the routine returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8E60
    public static unsafe void sub_002E8E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8E60, ctx, ram)) return;
        // The word at 0x514EA4 (0x510000 plus 0x4EA4) controls the routine. When it is zero, the
        // routine returns 0 without any call. Register 3 carries the result into register 2 on
        // both paths.
        ctx->SetS32(2, unchecked((int)(5308416u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x4ea4u))));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E8E80UL);
            // The word at offset 0x590 of that object is the only argument to sub_00250DE8, and
            // the caller's register 4 is overwritten without being read.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x590u))));
            sub_00250DE8(ctx, ram);
            // The returned object is dispatched through its table. The signed halfword at 0x178
            // adjusts the object pointer, the word at 0x17C is the target, and that call's result
            // is returned.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u))));
            ctx->SetS32(4, unchecked((int)Ps2Cpu.SignExtend16(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0x178u)))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0x17cu))));
            uint jr_260 = ctx->GetU32(5);
            ctx->SetU64(31, 0x002E8E94UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jr_260, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8EB8
    public static unsafe void sub_002E8EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8EB8, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // Register 16 counts visited nodes from 0 and is passed to the step routine in register 6.
        // Register 17 keeps the word at offset 0x80 of the argument as the step routine's first
        // argument. sub_001D9E48 gets the argument unchanged in register 4.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(31, 0x002E8ED4UL);
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x80u))));
        sub_001D9E48(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero first node also leaves register 2 at zero, so the routine returns 0 without
        // entering the loop.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                // A node qualifies when its word at 0x38 is nonzero and the word at 0xC0 of the
                // object it points to is also nonzero. The first such node is carried to L0 in
                // register 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0x38u))));
                bool noLink = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                if (!noLink)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xc0u))));
                    bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    if (found)
                    {
                        goto L0;
                    }
                }
                // Otherwise sub_00254638 is asked for the node after register 5, with the current
                // count in register 6. A zero reply ends the loop.
                ctx->SetU64(31, 0x002E8F00UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00254638(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(16) + 1u)));
            } while (!(ctx->GetU64(5) == ctx->GetU64(0)));
            // Running out of nodes clears register 2 so the tail returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    // For a found node, the 0xC0 word is fetched again through the 0x38 link and returned.
    L0:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x38u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xc0u))));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8F38
    public static unsafe void sub_002E8F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8F38, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // A zero argument returns 0 with no calls. Otherwise the same node search as in
        // sub_002E8EB8 runs, using the word at 0x80 of the argument and a count in register 16.
        bool hasObject = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        if (hasObject)
        {
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x80u))));
            ctx->SetU64(31, 0x002E8F60UL);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001D9E48(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                do
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0x38u))));
                    bool noLink = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!noLink)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xc0u))));
                        bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                        if (found)
                        {
                            goto L0;
                        }
                    }
                    ctx->SetU64(31, 0x002E8F90UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00254638(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(16) + 1u)));
                } while (!(ctx->GetU64(5) == ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        // From the found node, the chain 0x38, then 0xC0, then 0x1C is followed, and the word at
        // 0x1C is returned. A search that found nothing jumps to L1 with zero and returns 0.
        L0:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x38u))));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L1;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xc0u))));
        // The zero test at L1 keeps the 0x1C load from going through a zero pointer.
        L1:
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0x1cu))));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E8FD8
    public static unsafe void sub_002E8FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E8FD8, ctx, ram)) return;
        // The 128-byte frame saves registers 16 through 22 at offsets 112 down to 16, and register
        // 31 at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        ctx->SetS32(2, unchecked((int)(5308416u)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // Registers 18, 19 and 20 start at zero as index, count and buffer. If the source word is
        // zero, both outputs therefore receive 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // Register 21 keeps the second argument as the address for the count, and register 22
        // keeps the first argument as the address for the buffer pointer.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x510000 plus 0xFFFFA69C wraps to 0x50A69C. The word there is the handle passed as the
        // first argument to every helper below.
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xffffa69cu))));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        bool isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E9024UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00254538 gives the element count. The count shifted left by 2 is passed to
            // sub_003C0418 as four bytes per entry, so a count of 3 passes 12.
            sub_00254538(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E9030UL);
            ctx->SetS32(4, unchecked((int)((uint)((int)ctx->GetU32(19)) << 2)));
            sub_003C0418(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 5 starts at zero and afterwards holds the last element. Each sub_0021B880
            // call therefore gets the handle and the previous element and returns the next one.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
            goto L1;
        L0:
            ctx->SetS32(18, unchecked((int)((uint)ctx->GetS32(18) + 1u)));
            ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(16) + 4u)));
        L1:
            ctx->SetU64(31, 0x002E9050UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0021B880(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool endOfList = ctx->GetU64(5) == ctx->GetU64(0);
            // An unsigned compare of index against count bounds the writes. With count 3, entries
            // go to offsets 0, 4 and 8, and the fourth pass stops even if more elements exist. A
            // zero element also stops early and leaves later slots unwritten.
            ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(19)) ? 1UL : 0UL));
            if (!endOfList && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), unchecked((uint)(ctx->GetU32(5))));
                goto L0;
            }
        }
        // Both outputs are written on every path. The count is the one from sub_00254538, not the
        // number of slots filled.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 0u), unchecked((uint)(ctx->GetU32(19))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22) + 0u), unchecked((uint)(ctx->GetU32(20))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E9098
    public static unsafe void sub_002E9098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9098, ctx, ram)) return;
        // This leaf routine has no frame. It writes halfword 0 at offset 0, 0xFFFF (the low half
        // of -1) at 2, 0 at 4, word 0 at 8 and 1 at 12 of the record at register 4. Bytes 6 and 7
        // are left alone, and the record's address is returned in register 2.
        ctx->SetS32(2, unchecked((int)(0xffffffffu)));
        ctx->SetS32(3, unchecked((int)(1u)));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 2u), unchecked((ushort)(ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), unchecked((uint)(ctx->GetU32(3))));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 0u), unchecked((ushort)(ctx->GetU32(0))));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 4u), unchecked((ushort)(ctx->GetU32(0))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), unchecked((uint)(ctx->GetU32(0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 002E90C0
    public static unsafe void sub_002E90C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E90C0, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Register 16 keeps the base 0x490000 across calls, so the cached word at 0x49292C can be
        // read, stored and read again.
        ctx->SetS32(16, unchecked((int)(4784128u)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x292cu))));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        bool exists = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // On first use the cache is empty. sub_003C03B0 is called with 140, its result goes to
        // sub_00273678, and that second result is stored in the cache.
        if (!exists)
        {
            ctx->SetU64(31, 0x002E90E8UL);
            ctx->SetS32(4, unchecked((int)(140u)));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002E90F0UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x292cu), unchecked((uint)(ctx->GetU32(2))));
        }
        // The cache is re-read after any store, so a zero result from the creation step makes the
        // routine return 0 and leaves the cache empty for the next call to try again.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x292cu))));
        bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // With a nonzero cache, sub_002737C8 gets the cached word and the original argument kept
        // in register 17. The routine then returns 1 whatever that call returns.
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E9108UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, unchecked((int)(1u)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
