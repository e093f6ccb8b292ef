/*
 * Carries out routines that work on an object whose address arrives in register 4, using an
 * emulated register file (CpuContext) and a RAM block through Ps2Memory. Each method starts with
 * RuntimeDispatcher.CheckEntry and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 * Methods that make calls first move register 29 down to open a stack frame and save register 31
 * there. Those that keep values across calls also save registers 16 and 17, and all of them
 * restore what they saved before returning. The routines share object offsets: sub_0017A9A0 and
 * sub_0017AAC0 zero the words at 0x34 to 0x40, and sub_0017AA78 fills them from FPU register 12.
 * The word at 0x220 is set, read and cleared by sub_0017A9A0, sub_0017AB68 and sub_0017ABD8.
 * sub_0017ACA0 stores a table address at 0x68, which sub_0017A9A0 and sub_0017ACE8 use for their
 * indirect calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0017A9A0 @ 0x0017A9A0</summary>
    public static unsafe void sub_0017A9A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once: no frame is opened and
        // OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(0x0017A9A0u, ctx, ram)) return;
        // Adding 0xfffffff0 wraps to subtracting 16, which opens a 16-byte frame. Register 6 keeps
        // the object pointer so register 4 can be reused as an argument.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        bool b0 = (ctx->GetU64(5) != ctx->GetU64(0));
        // The return address is saved because the r5 == 0 and r5 == 18 paths make calls that
        // overwrite register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 5 selects the action. A value of 0 takes this block; any other value is
        // compared in turn with 1, 7, 8, 15, 16 and 18 below.
        if (!b0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x220u)));
            ctx->SetS32(2, (int)0x00000002u);
            bool b1 = (ctx->GetU64(3) != ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x30u), ctx->GetU32(0));
            // Only a state word of 2 is changed, becoming 1; values such as 0 or 3 are left as
            // they are. The word at 0x30 is zeroed in either case.
            if (!b1)
            {
                ctx->SetS32(2, (int)0x00000001u);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x220u), ctx->GetU32(2));
            }
            // The table pointer comes from object+0x68. The signed halfword at +0xd8 is added to
            // the object address to form the callee's register 4, and the word at +0xdc is the
            // call target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x68u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (int)0xd8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)0xdcu)));
            uint pc35 = ctx->GetU32(3);
            ctx->SetU64(31, 0x17A9DCu);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(pc35, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            goto L1;
        }
        // Each test uses the constant loaded on the step before, and the next constant is loaded
        // before the branch. So 1 clears 0x194, 7 clears 0x34, 8 clears 0x38, 15 clears 0x3c and
        // 16 clears 0x40, each then leaving through L0.
        ctx->SetS32(2, (int)0x00000001u);
        bool b3 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000007u);
        if (!b3)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x194u), ctx->GetU32(0));
            goto L0;
        }
        bool b5 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000008u);
        if (!b5)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x34u), ctx->GetU32(0));
            goto L0;
        }
        bool b7 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x0000000fu);
        if (!b7)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x38u), ctx->GetU32(0));
            goto L0;
        }
        bool b9 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000010u);
        if (!b9)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x3cu), ctx->GetU32(0));
            goto L0;
        }
        bool b11 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000012u);
        if (!b11)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x40u), ctx->GetU32(0));
            goto L0;
        }
        bool b13 = (ctx->GetU64(5) != ctx->GetU64(2));
        // Register 31 is restored before the test for 18, so the early exits to L1 need no reload.
        // The later call overwrites it again, which is why that path also passes through L0.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (b13)
        {
            goto L1;
        }
        // Only r5 == 18 reaches this point. A zero word at object+0x238 ends the routine.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x238u)));
        bool b15 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)0x00510000u);
        if (b15)
        {
            goto L1;
        }
        // 0x510000 + 0x4bb0 = 0x514BB0, so the word tested here, and later passed to sub_002BBCD8,
        // is at 0x514C04. A zero there ends the routine.
        ctx->SetS32(2, (ctx->GetS32(2) + (int)0x4bb0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)0x54u)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L1;
        }
        // Both 0x23c and 0x238 are zeroed before the call. A repeated r5 == 18 request therefore
        // stops at the 0x238 test until that word is set again.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x23cu), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + (int)0x238u), ctx->GetU32(0));
        ctx->SetU64(31, 0x17AA6Cu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)0x54u)));
        sub_002BBCD8(ctx, ram);
        L0: ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        L1: ;
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000010u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AA78 @ 0x0017AA78</summary>
    public static unsafe void sub_0017AA78(CpuContext* ctx, byte* ram)
    {
        // Leaf routine with no frame, since register 31 is never overwritten.
        if (RuntimeDispatcher.CheckEntry(0x0017AA78u, ctx, ram)) return;
        ctx->SetS32(2, (int)0x00000007u);
        // Register 5 picks where the raw bits of FPU register 12 go: 7 goes to 0x34, 8 to 0x38, 15
        // to 0x3c and 16 to 0x40. Any other value writes nothing.
        bool b0 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000008u);
        if (!b0)
        {
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x34u), ctx->GetFpuBits(12));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool b1 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x0000000fu);
        if (!b1)
        {
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x38u), ctx->GetFpuBits(12));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool b2 = (ctx->GetU64(5) != ctx->GetU64(2));
        ctx->SetS32(2, (int)0x00000010u);
        if (!b2)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x3cu), ctx->GetFpuBits(12));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x40u), ctx->GetFpuBits(12));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AAC0 @ 0x0017AAC0</summary>
    public static unsafe void sub_0017AAC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AAC0u, ctx, ram)) return;
        // The frame is only scratch space. Two zero words at sp and sp+4 form an eight-byte zero,
        // and register 31 is not saved because nothing is called.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        ctx->SetS32(2, (int)0x00000001u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));
        // The left/right load pair reads bytes sp to sp+7 into register 3, leaving it zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + (int)0x7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // The zero is stored to 0x3c..0x43, read back, then stored to 0x34..0x3b. All 16 bytes
        // from 0x34 to 0x43 end up zero.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x43u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x3cu));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x43u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x3cu));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x3bu));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + (int)0x34u));
        // 0x44 and 0x48 get 1 from register 2, and 0x194 and 0x30 are zeroed; sub_0017A9A0 clears
        // those same two words.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x44u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x194u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x48u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x30u), ctx->GetU32(0));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000010u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AB08 @ 0x0017AB08</summary>
    public static unsafe void sub_0017AB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AB08u, ctx, ram)) return;
        // Raises register 29 by 0x30 and continues into sub_0017AB10, which opens and closes its
        // own 16-byte frame and calls OnReturn. The 0x30 stays applied after return.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000030u));
        sub_0017AB10(ctx, ram);
    }

    /// <summary>sub_0017AB10 @ 0x0017AB10</summary>
    public static unsafe void sub_0017AB10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AB10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        ctx->SetS32(2, (int)0x00000001u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Sets object+0x198 to 1, then copies 12 bytes from the address in register 5 to
        // object+0x8..0x13. Eight bytes move through the left/right pair and four through the word
        // at +8.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x198u), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + (int)0x7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (int)0x8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + (int)0xfu));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4) + (int)0x8u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x10u), ctx->GetU32(3));
        ctx->SetU64(31, 0x17AB40u);
        // The callee gets the word at object+0x4 as its register 4. The object pointer is not
        // kept, so nothing after the call touches the object.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x4u)));
        sub_00345CB8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000010u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AB50 @ 0x0017AB50</summary>
    public static unsafe void sub_0017AB50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AB50u, ctx, ram)) return;
        ctx->SetS32(2, (int)0x00510000u);
        // 0x510000 + 0x39cc = 0x5139CC. The word there is copied as raw FPU bits to object+0x190,
        // and object+0x1a4 is zeroed.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)0x39ccu)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x1a4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x190u), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AB68 @ 0x0017AB68</summary>
    public static unsafe void sub_0017AB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AB68u, ctx, ram)) return;
        // Opens a 32-byte frame, saving all 128 bits of register 16 because it carries the object
        // pointer across three calls.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffe0u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0017AB7Cu);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0017AB84u);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00346758(ctx, ram);
        // A nonzero result from sub_00346758 is passed to sub_00308258. Afterwards F0 becomes F0 *
        // F1 + F2, where F1 and F2 hold two constants built in register 1 from an upper-half
        // immediate ORed with a lower half.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0017AB94u);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00308258(ctx, ram);
            ctx->SetS32(1, (int)0x3F260000u);
            ctx->SetU64(1, (ctx->GetU64(1) | (ulong)(0x6666u)));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, (int)0x3EB30000u);
            ctx->SetU64(1, (ctx->GetU64(1) | (ulong)(0x3333u)));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            goto L0;
        }
        // A zero result from sub_00346758 sets F0 to the bits of the zero register.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        L0: ;
        // The 0x220 word must be read through register 16 before the restore below replaces the
        // object pointer with the caller's value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (int)0x220u)));
        bool b0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u)));
        // A zero 0x220 word forces F0 to zero. F0 therefore keeps a computed value only when
        // sub_00346758 returned nonzero and the word is set, for example to 1 by sub_0017A9A0.
        if (!b0)
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000020u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017ABD8 @ 0x0017ABD8</summary>
    public static unsafe void sub_0017ABD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ABD8u, ctx, ram)) return;
        // Clearing 0x220 makes sub_0017AB68 return zero in F0 and keeps the 2-to-1 step in
        // sub_0017A9A0 from applying.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x220u), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017ABE0 @ 0x0017ABE0</summary>
    public static unsafe void sub_0017ABE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ABE0u, ctx, ram)) return;
        ctx->SetS32(2, (int)0x00510000u);
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(0)));
        // 0x510000 plus the signed offset -0x5980 gives 0x50A680. The pointer stored there is
        // followed, and the float at +0x98 is compared with F1, which holds zero bits.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0xffffa680u))));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (int)0x98u)));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        bool b0 = ctx->Cop1Condition;
        // Register 2 is set to 1 first and replaced by 0 when the compare fails. The result is 1
        // exactly when Ps2Float.CompareEq reports equality, and the flag also stays in
        // Cop1Condition.
        ctx->SetS32(2, (int)0x00000001u);
        if (!b0)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AC10 @ 0x0017AC10</summary>
    public static unsafe void sub_0017AC10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AC10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0017AC20u);
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0017AC28u);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00346758(ctx, ram);
        // Register 4 takes the sub_00346758 result on both paths. Only a nonzero result leads to
        // sub_003457E8, which gets register 5 set to zero.
        bool b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!b0)
        {
            ctx->SetU64(31, 0x0017AC38u);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003457E8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000010u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AC48 @ 0x0017AC48</summary>
    public static unsafe void sub_0017AC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AC48u, ctx, ram)) return;
        // Register 16 is saved so it can carry the incoming register 5 across both sub_0024D728
        // calls and into sub_001AE2E0.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffe0u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // A zero register 5 skips every call and returns 0 in register 2.
        bool b0 = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b0)
        {
            ctx->SetU64(31, 0x0017AC64u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0024D728(ctx, ram);
            // A zero from the first sub_0024D728 call also returns 0.
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L0;
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        goto L1;
        L0: ;
        ctx->SetU64(31, 0x0017AC7Cu);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_0024D728 runs again with the same argument, and this second result becomes register
        // 4 for sub_001AE2E0. Register 2 on return is whatever sub_001AE2E0 leaves.
        sub_0024D728(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0017AC88u);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001AE2E0(ctx, ram);
        L1: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000020u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017AC98 @ 0x0017AC98</summary>
    public static unsafe void sub_0017AC98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017AC98u, ctx, ram)) return;
        // Raises register 29 by 0x20 and continues into sub_0017ACA0, which handles its own frame
        // and OnReturn. The 0x20 stays applied after return.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000020u));
        sub_0017ACA0(ctx, ram);
    }

    /// <summary>sub_0017ACA0 @ 0x0017ACA0</summary>
    public static unsafe void sub_0017ACA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ACA0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0u));
        // 0x4B0000 + 0x1600 = 0x4B1600 is stored at object+0x68. This is the table that
        // sub_0017A9A0 and sub_0017ACE8 read their call offset and target from.
        ctx->SetS32(2, (int)0x004b0000u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (ctx->GetS32(2) + (int)0x1600u));
        // Only bit 0 of register 5 counts. For example, 3 gives 1 and calls sub_003C0480 with the
        // object and 1, while 2 gives 0 and skips the call.
        ctx->SetU64(5, (ctx->GetU64(5) & (ulong)(0x1u)));
        bool b0 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x68u), ctx->GetU32(2));
        if (!b0)
        {
            ctx->SetU64(31, 0x0017ACC4u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000010u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017ACD0 @ 0x0017ACD0</summary>
    public static unsafe void sub_0017ACD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ACD0u, ctx, ram)) return;
        // Stores the low 16 bits of -1, which is 0xFFFF, at object+0x6c, and leaves register 2 at
        // -1.
        ctx->SetS32(2, unchecked((int)0xffffffff));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + (int)0x6cu), (ushort)(ctx->GetU32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017ACE0 @ 0x0017ACE0</summary>
    public static unsafe void sub_0017ACE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ACE0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0017ACE8 @ 0x0017ACE8</summary>
    public static unsafe void sub_0017ACE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017ACE8u, ctx, ram)) return;
        // Opens a 48-byte frame, saving registers 16 and 17 in full plus the return address, since
        // both registers carry values across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffd0u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x20u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, (int)0x004a0000u);
        // The first object word is set from the word at register 5 + 4 before sub_0017AF28 runs
        // with the original registers 4 and 5.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (int)0x4u)));
        ctx->SetU64(31, 0x0017AD0Cu);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
        sub_0017AF28(ctx, ram);
        ctx->SetU64(31, 0x0017AD14u);
        // The word at 0x4A0680 is read twice, once each for sub_004111B8 and sub_00411190, because
        // register 4 is not kept across the first call. The second call's result replaces the
        // 0x4A0000 base in register 17 and serves as register 4 for the next four calls.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (int)0x680u)));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (int)0x680u)));
        ctx->SetU64(31, 0x0017AD20u);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411190(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)0x004b0000u);
        // Register 5 becomes 0xFF0F0000 ORed with 0x5FF3, register 6 becomes 0x4B0638, and
        // register 7 becomes 100.
        ctx->SetS32(5, unchecked((int)0xff0f0000u));
        ctx->SetS32(7, 100);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(6) + (int)0x638u));
        ctx->SetU64(31, 0x0017AD40u);
        ctx->SetU64(5, (ctx->GetU64(5) | (ulong)(0x5ff3u)));
        sub_00462CF0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The result is kept at object+0x70 and passed to sub_00462FD0 with register 6 set to
        // 2048.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (int)0x70u), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0017AD54u);
        ctx->SetS32(6, 2048);
        sub_00462FD0(ctx, ram);
        // The value is read back from object+0x70 because the previous call may change register 5.
        // It then goes to sub_00462F38 with register 6 set to 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (int)0x70u)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0017AD64u);
        ctx->SetS32(6, 9);
        sub_00462F38(ctx, ram);
        // This second sub_00462CF0 call uses register 5 zero, register 6 0x4B0690 and register 7
        // 100. Its result is stored at object+0x74.
        ctx->SetS32(6, (int)0x004b0000u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(6) + (int)0x690u));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0017AD7Cu);
        ctx->SetS32(7, 100);
        sub_00462CF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (int)0x74u), ctx->GetU32(2));
        // The indirect call goes through the table at object+0x68, like the one in sub_0017A9A0,
        // but uses the halfword at +0x80 as the offset and the word at +0x84 as the target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (int)0x68u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (int)0x80u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)0x84u)));
        uint pc71 = ctx->GetU32(3);
        ctx->SetU64(31, 0x17AD94u);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(pc71, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x20u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)0x10u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)0x00000030u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
