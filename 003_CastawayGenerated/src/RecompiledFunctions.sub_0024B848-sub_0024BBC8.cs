/*
 * Keeps a set of objects on a singly linked list whose head is at 0x8 of a header, reached through
 * the word at 5308416+0x8F8; each object links to the next through its 0x2C word. sub_0024BA38
 * initialises an object and pushes it at the front of the list. sub_0024BA88 unlinks it and clears
 * the header's 0xC slot if that slot names it. sub_0024BB40 raises the count at 0xC and
 * sub_0024BB50 lowers it, calling through the object's table at 0x8 when the count is exactly 1.
 * sub_0024B848, sub_0024BBC0 and sub_0024BBC8 read or clear the words at 0x24 and 0x10, and
 * sub_0024B8B0 turns fields 0x2C to 0x34 of its first argument into a scaled pair of floats.
 * Arguments arrive in registers 4 to 7, results leave in register 2, register 29 is the stack
 * pointer, 31 the return address, and register 0 reads as zero.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Releases two values held by the object in register 4. A nonzero word at 0x24 goes to a
    /// function looked up through a global object's table, and a nonzero word at 0x10 goes to
    /// sub_0040DE70. Each field is zeroed only after its call, and a zero field skips its call.
    /// </summary>
    public static void sub_0024B848(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry at this routine's entry value, the
        // body is skipped entirely; every routine here starts this way.
        if (RuntimeDispatcher.CheckEntry(2406472u, ctx, ram)) return;
        // Reserves 32 bytes of stack and saves register 16 at offset 16 and the return address at
        // offset 0. Register 16 holds the object across the calls below, and both are restored in
        // reverse order before returning.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29) + -32)));
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The 0x24 word stays in register 5, so it becomes the second argument of the indirect
        // call.
        ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x24u)));
        {
            var c1 = (ctx->GetU64(5) == ctx->GetU64(0));
            // Register 3 is loaded before the test, so it is set on both paths, but only the
            // nonzero path uses it.
            ctx->SetS32(3, (int)(int)(int)((4849664)));
            if (!c1)
            {
                // Two-level lookup: the global word at 0x670 points to an object whose first word
                // points to a table. The signed halfword at 0xA0 is added to that object pointer
                // to form the first argument, and the word at 0xA4 is the function that gets
                // called.
                ctx->SetS32(6, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x670u)));
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0xA0u)));
                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0xA4u)));
                ctx->SetU64(31, (ulong)(2406524ul));
                ctx->SetS32(4, (int)(int)((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // Zeroed after the call, so a later call on the same object finds zero here and
                // skips this branch.
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x24u), (uint)(ctx->GetU32(0)));
            }
        }
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x10u)));
        {
            var c2 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Like the first block, the base is loaded before the test and only the nonzero path
            // reads from it.
            ctx->SetS32(2, (int)(int)(int)((5832704)));
            if (!c2)
            {
                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x20u)));
                // sub_0040DE70 receives the global word at 5832704+0x6FF0 in register 4, the 0x10
                // value in register 5 and 1 in register 6.
                ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0x6FF0u)));
                ctx->SetU64(31, (ulong)(2406556ul));
                ctx->SetS32(6, (int)(int)((int)(1)));
                sub_0040DE70(ctx, ram);
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x10u), (uint)(ctx->GetU32(0)));
            }
        }
        // Restores register 16 and the return address from the same slots they were saved to, then
        // releases the 32 bytes.
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u))));
        ctx->SetS32(29, (int)(int)((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, an integer in register 5 and float pointers in registers 6
    /// and 7. It writes a pair of floats through the pointers and copies the unscaled pair into the
    /// object's 0x30 and 0x34. It makes no calls and keeps no stack frame.
    /// </summary>
    public static void sub_0024B8B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2406576u, ctx, ram)) return;
        ctx->SetS32(1, (int)(int)(int)((1065353216)));
        ctx->SetFpuBits(3,ctx->GetU32(1));
        ctx->SetS32(1, (int)(int)(int)((989855744)));
        ctx->SetFpuBits(2,ctx->GetU32(1));
        // Both outputs start at the same constant before any adjustment.
        Write32(ctx, ram, (uint)(ctx->GetU32(7)), (uint)(ctx->GetFpuBits(3)));
        Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetFpuBits(3)));
        ctx->SetS32(1, (int)(int)(int)((-1082130432)));
        ctx->SetFpuBits(1,ctx->GetU32(1));
        // The 0x2C integer is lowered by 512 before conversion: a stored 600 becomes 88, 512
        // becomes 0, and 100 becomes -412.
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x2Cu)));
        ctx->SetS32(2, (int)(int)((int)(ctx->GetS32(2) + -512)));
        ctx->SetFpuBits(0,ctx->GetU32(2));
        ctx->F[0] = (float)(CvtSW((int)(ctx->GetFpuBits(0))));
        ctx->F[2] = Mul(ctx->F[0], ctx->F[2]);
        // The scaled value is checked against two bounds. If it is below the lower bound or above
        // the upper one, it is replaced by a constant minus itself and register 3 becomes 1.
        // Otherwise register 3 keeps the zero written before the test.
        ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
        {
            var c3 = !ctx->Cop1Condition;
            // Written before the branch, so the in-range path leaves register 3 at zero.
            ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!c3)
            {
                ctx->SetS32(1, (int)(int)(int)((-1073741824)));
                ctx->SetFpuBits(0,ctx->GetU32(1));
                ctx->SetS32(3, (int)(int)((int)(1)));
                ctx->F[2] = Sub(ctx->F[0], ctx->F[2]);
            }
            else
            {
                ctx->Cop1Condition = CompareLt(ctx->F[3], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)(int)(int)((1073741824)));
                    ctx->SetFpuBits(0,ctx->GetU32(1));
                    ctx->SetS32(3, (int)(int)((int)(1)));
                    ctx->F[2] = Sub(ctx->F[0], ctx->F[2]);
                }
            }
        }
        // Register 0's bits give zero, so this compares the adjusted value against zero.
        ctx->SetFpuBits(0,ctx->GetU32(0));
        // The test fails only for a negative value, which is then added to the output behind
        // register 7. A zero or positive value is subtracted from the output behind register 6
        // instead.
        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[2]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0,Read32(ctx, ram, (uint)(ctx->GetU32(7))));
            ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
            Write32(ctx, ram, (uint)(ctx->GetU32(7)), (uint)(ctx->GetFpuBits(0)));
        }
        else
        {
            ctx->SetFpuBits(0,Read32(ctx, ram, (uint)(ctx->GetU32(6))));
            ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
            Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetFpuBits(0)));
        }
        // f2 becomes one of two constants depending on whether 0x30 is below zero, and f4 is
        // chosen the same way from 0x34. f1 holds zero for these comparisons.
        ctx->SetFpuBits(0,Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x30u)));
        ctx->SetFpuBits(1,ctx->GetU32(0));
        ctx->SetS32(1, (int)(int)(int)((1065353216)));
        ctx->SetFpuBits(2,ctx->GetU32(1));
        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
        {
            var c4 = !ctx->Cop1Condition;
            // Loaded before the branch, so both paths go on to test the 0x34 value.
            ctx->SetFpuBits(0,Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x34u)));
            if (!c4)
            {
                ctx->SetS32(1, (int)(int)(int)((-1082130432)));
                ctx->SetFpuBits(2,ctx->GetU32(1));
            }
        }
        ctx->SetS32(1, (int)(int)(int)((1065353216)));
        ctx->SetFpuBits(4,ctx->GetU32(1));
        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            ctx->F[0] = Mul(ctx->F[2], ctx->F[4]);
        }
        else
        {
            ctx->SetS32(1, (int)(int)(int)((-1082130432)));
            ctx->SetFpuBits(4,ctx->GetU32(1));
            ctx->F[0] = Mul(ctx->F[2], ctx->F[4]);
        }
        // Register 2 becomes 1 when the product of the two chosen factors is below zero, and 0
        // otherwise.
        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
        {
            var c5 = ctx->Cop1Condition;
            ctx->SetS32(2, (int)(int)((int)(1)));
            if (!c5) ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        {
            // When this flag differs from the register 3 flag, one factor is negated. f4 is
            // negated if the output behind register 6 is greater than the one behind register 7;
            // otherwise f2 is negated.
            var c6 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetFpuBits(1,Read32(ctx, ram, (uint)(ctx->GetU32(6))));
            if (!c6)
            {
                ctx->SetFpuBits(0,Read32(ctx, ram, (uint)(ctx->GetU32(7))));
                ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->F[4] = Neg(ctx->F[4]);
                }
                else
                {
                    ctx->F[2] = Neg(ctx->F[2]);
                }
            }
        }
        // The first output is multiplied by f2 and the second by f4. Register 5's integer times a
        // constant becomes the common scale in f3.
        ctx->F[0] = Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(3,ctx->GetU32(5));
        ctx->F[3] = (float)(CvtSW((int)(ctx->GetFpuBits(3))));
        ctx->SetS32(1, (int)(int)(int)((981467136)));
        ctx->SetFpuBits(1,ctx->GetU32(1));
        Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetFpuBits(0)));
        ctx->F[3] = Mul(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(0,Read32(ctx, ram, (uint)(ctx->GetU32(7))));
        ctx->F[0] = Mul(ctx->F[0], ctx->F[4]);
        Write32(ctx, ram, (uint)(ctx->GetU32(7)), (uint)(ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1,Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        // The sign-adjusted pair is copied into 0x30 and 0x34 before scaling, so those fields keep
        // the unscaled values that set the factor choice when this object is passed again.
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x30u), (uint)(ctx->GetFpuBits(1)));
        ctx->SetFpuBits(2,Read32(ctx, ram, (uint)(ctx->GetU32(7))));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x34u), (uint)(ctx->GetFpuBits(2)));
        ctx->SetFpuBits(0,Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        // Both outputs are then multiplied in place by the same scale.
        ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
        Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1,Read32(ctx, ram, (uint)(ctx->GetU32(7))));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
        Write32(ctx, ram, (uint)(ctx->GetU32(7)), (uint)(ctx->GetFpuBits(1)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the object in register 4. It stores a table address at 0x8, 1024 at 0x1C, 512 at
    /// 0x20, 1 at 0x28 and at the count 0xC, and zero at 0x24 and 0x10. It then pushes the object
    /// at the front of the list and returns it in register 2.
    /// </summary>
    public static void sub_0024BA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2406968u, ctx, ram)) return;
        ctx->SetS32(3, (int)(int)(int)((5308416)));
        ctx->SetS32(2, (int)(int)(int)((4980736)));
        ctx->SetS32(8, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x8F8u)));
        // Builds the same table address that sub_0024BA88 stores, as an upper half plus a negative
        // offset.
        ctx->SetS32(2, (int)(int)((int)(ctx->GetS32(2) + -15168)));
        ctx->SetS32(7, (int)(int)((int)(1)));
        ctx->SetS32(5, (int)(int)((int)(1024)));
        ctx->SetS32(6, (int)(int)((int)(512)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x8u), (uint)(ctx->GetU32(2)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x1Cu), (uint)(ctx->GetU32(5)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x20u), (uint)(ctx->GetU32(6)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x28u), (uint)(ctx->GetU32(7)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0xCu), (uint)(ctx->GetU32(7)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x24u), (uint)(ctx->GetU32(0)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x10u), (uint)(ctx->GetU32(0)));
        // The old head is read before the header's 0x8 is overwritten; doing the stores the other
        // way round would make the object link to itself.
        ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(8)) + 0x8u)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x2Cu), (uint)(ctx->GetU32(3)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(8)) + 0x8u), (uint)(ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unlinks the object in register 4 from the list. When bit 0 of register 5 is set, it also
    /// passes the object to sub_003BFF60 together with the result of sub_003BD250.
    /// </summary>
    public static void sub_0024BA88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407048u, ctx, ram)) return;
        ctx->SetS32(29, (int)(int)((int)(ctx->GetS32(29) + -48)));
        ctx->SetS32(2, (int)(int)(int)((4980736)));
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetS32(2, (int)(int)((int)(ctx->GetS32(2) + -15168)));
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        // Registers 16 and 17 hold the object and the flags across the calls, which is why both
        // are saved at entry.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u), ctx->GetU64(31));
        // The table pointer is stored again before sub_0024BEA8 runs; register 4 still holds the
        // object for that call.
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x8u), (uint)(ctx->GetU32(2)));
        ctx->SetU64(31, (ulong)(2407088ul));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_0024BEA8(ctx, ram);
        ctx->SetS32(2, (int)(int)(int)((5308416)));
        // Register 4 now holds the list header and the argument is overwritten, so from here the
        // object is reached only through register 16.
        ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0x8F8u)));
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x8u)));
        {
            // Predecessor search: register 3 stays zero if the object is the head. Otherwise the
            // code follows 0x2C links until the next link equals the object; for a list A, B, C
            // and object C it ends with register 3 holding B.
            var c8 = (ctx->GetU64(2) == ctx->GetU64(16));
            ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!c8)
            {
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x2Cu)));
                    if (ctx->GetU64(2) == ctx->GetU64(16)) break;
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
            }
        }
        {
            // The object's successor replaces it in the predecessor's link, or becomes the new
            // head when there is no predecessor.
            var c9 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x2Cu)));
            if (!c9)
            {
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x2Cu), (uint)(ctx->GetU32(2)));
            }
            else
            {
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x8u), (uint)(ctx->GetU32(2)));
            }
        }
        // The header's 0xC slot is zeroed only when it names this object.
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0xCu)));
        if (ctx->GetU64(2) == ctx->GetU64(16))
        {
            Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0xCu), (uint)(ctx->GetU32(0)));
        }
        // Only bit 0 of the saved register 5 is tested; other bits have no effect.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) & 1ul));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u))));
        }
        else
        {
            ctx->SetU64(31, (ulong)(2407188ul));
            sub_003BD250(ctx, ram);
            // sub_003BD250's result becomes the first argument of sub_003BFF60 and the object
            // becomes the second.
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(2407200ul));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u))));
        ctx->SetS32(29, (int)(int)((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 and changes nothing else.
    /// </summary>
    public static void sub_0024BB38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407224u, ctx, ram)) return;
        ctx->SetS32(2, (int)(int)((int)(1)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds one to the count at 0xC of the object in register 4; for example, 1 becomes 2.
    /// </summary>
    public static void sub_0024BB40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407232u, ctx, ram)) return;
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0xCu)));
        ctx->SetS32(2, (int)(int)((int)(ctx->GetS32(2) + 1)));
        Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0xCu), (uint)(ctx->GetU32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Lowers the count at 0xC. When the count is not 1, it stores count minus 1 and returns that
    /// value: 3 stores and returns 2, and 0 stores and returns -1. When the count is exactly 1,
    /// nothing is stored: the table entry at 0x30/0x34 is called, then the entry at 0x98/0x9C with
    /// 3 as second argument, and 0 is returned.
    /// </summary>
    public static void sub_0024BB50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407248u, ctx, ram)) return;
        ctx->SetS32(29, (int)(int)((int)(ctx->GetS32(29) + -32)));
        ctx->SetS32(2, (int)(int)((int)(1)));
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0xCu)));
        {
            var c11 = !((ctx->GetU64(3) == ctx->GetU64(2)));
            // The decremented value is computed before the test, so the other path can store and
            // return it directly.
            ctx->SetS32(2, (int)(int)((int)(ctx->GetS32(3) + -1)));
            if (!c11)
            {
                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x8u)));
                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x30u)));
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x34u)));
                ctx->SetU64(31, (ulong)(2407300ul));
                // The signed halfword from the table is added to the object pointer to form the
                // first argument.
                ctx->SetS32(4, (int)(int)((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                {
                    // The second call is skipped when the object pointer is zero; register 5
                    // receives 3 either way.
                    var c12 = (ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)(int)((int)(3)));
                    if (!c12)
                    {
                        // The table pointer at 0x8 is read again after the first call instead of
                        // reusing the earlier value.
                        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0x8u)));
                        ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0x98u)));
                        ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0x9Cu)));
                        ctx->SetU64(31, (ulong)(2407328ul));
                        ctx->SetS32(4, (int)(int)((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    }
                }
                // This path returns zero.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 0xCu), (uint)(ctx->GetU32(2)));
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 0x0u))));
        ctx->SetS32(29, (int)(int)((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at 0x10 of the object in register 4.
    /// </summary>
    public static void sub_0024BBC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407360u, ctx, ram)) return;
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x10u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes 0x10 of the object in register 4 and returns 1 on every path. If the header's 0xC
    /// slot names this object, the header's 0x18 is zeroed. If the object's 0x10 was also nonzero,
    /// the header's 0xC is cleared and its 0x10 and 0x14 are set to 1.
    /// </summary>
    public static void sub_0024BBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2407368u, ctx, ram)) return;
        ctx->SetS32(5, (int)(int)(int)((5308416)));
        ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 0x8F8u)));
        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0xCu)));
        if (!((ctx->GetU64(2) == ctx->GetU64(4))))
        {
            Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x10u), (uint)(ctx->GetU32(0)));
        }
        else
        {
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x10u)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // On both branches register 2 ends up holding the header, so the 0x18 store below
                // targets the header.
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 0x8F8u)));
            }
            else
            {
                ctx->SetS32(2, (int)(int)((int)(1)));
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0xCu), (uint)(ctx->GetU32(0)));
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x14u), (uint)(ctx->GetU32(2)));
                Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 0x10u), (uint)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 0x8F8u)));
            }
            Write32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 0x18u), (uint)(ctx->GetU32(0)));
            Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0x10u), (uint)(ctx->GetU32(0)));
        }
        ctx->SetS32(2, (int)(int)((int)(1)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
