/*
 * Recompiled routine for an emulated PS2 CPU that takes an object address in register 4 and moves
 * a set of float fields by a shared step, clamping each result into the range 0 to 1. It reads a
 * global object pointer from a wrapped negative offset below 0x510000, calls sub_0018A7D8 when
 * that object's float at offset 196 is nonzero, and then reads the step from offset 172. When the
 * step is greater than zero, it lowers the float arrays addressed at +4 and +68 and the fields +8
 * and +72 by the step, and it raises the arrays at +36 and +60 and the fields +40, +12 and +64 by
 * the step. It then copies the global object's floats at +176 and +180 into +28 and +32. Registers
 * 16, 17, 31 and F[20] are saved in an 80-byte stack frame and restored on both paths before
 * control returns through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

#pragma warning disable CS0162

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // SubRoutine_0018AA48
    public static unsafe void sub_0018AA48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the frame is allocated, so the
        // stack pointer and the saved registers are left untouched and OnReturn is not called on
        // this path.
        if (RuntimeDispatcher.CheckEntry(0x18AA48U, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -80));
        (*ctx).SetS32(2, (int)5308416); // lui 0x0051
        // Registers 16 and 17 are saved as full 128-bit vectors at sp+48 and sp+32, because the
        // routine overwrites both. Both of them are reloaded from these slots before sp is raised
        // by 80 again.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48U), (*ctx).GetVec(16));
        // Register 17 is later set to the 0x510000 base held in register 2 and kept across the
        // call to sub_0018A7D8. Register 2 itself is reused as a scratch pointer, so the base must
        // survive elsewhere.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32U), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (ulong)(((*ctx).GetU64(4) + (*ctx).GetU64(0))));
        // typed: sw32
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 64U), (*ctx).GetFpuBits(20));
        // typed: sd
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16U), (*ctx).GetU64(31));
        // typed: lw
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294944420U)));
        (*ctx).SetFpuBits(20, (*ctx).GetU32(0)); // Mtc1
        // typed: lwc1
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 196U)));
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[20]); // c.eq.s
        // The c.eq.s result is latched here, before register 17 is written, so the branch tests
        // only whether the float at offset 196 of the global object equals F[20]. F[20] was just
        // zeroed from register 0.
        bool fpucond0;
        fpucond0 = (*ctx).Cop1Condition; // Cop1TrueCondition
        (*ctx).SetU64(17, (ulong)(((*ctx).GetU64(2) + (*ctx).GetU64(0))));
        // The call runs only when that float is nonzero, and F[12] still holds it at that point.
        // 1616520 is 0x18AA88, which is 64 bytes past this routine's entry. The caller's register
        // 31 was already stored at sp+16, so overwriting it here loses nothing.
        if (!fpucond0) { (*ctx).SetU64(31, (ulong)1616520); sub_0018A7D8(ctx, ram); }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 4294944420U)));
        // typed: lwc1
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 172U)));
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[3]); // c.lt.s
        // The global pointer is reloaded through register 17 after the call, and the step read
        // from offset 172 into F[3] is never changed afterwards. When 0 < step fails, for example
        // when the step is 0 or negative, only register 16 is restored and no field is written.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48U)));
        }
        else
        {
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2)))); // lwc1 $f0,0(v0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[20], (*ctx).F[1]); // c.le.s
        // Every field below uses this clamp: F[1] becomes the field minus or plus the step, and if
        // 0 <= F[1] it becomes min(F[1], 1.0), since 1065353216 is the IEEE 754 bit pattern of
        // 1.0f. Otherwise F[1] takes the zero lower bound. For example, with a step of 0.25, a
        // field of 0.6 gives 0.35, and a field of 0.1 gives -0.15, which becomes 0.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(20)); // mov.s $f1,$f20
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        // This writes element 0 of the float array whose address is stored at s0+4. Register 2
        // still holds that address because only FPU registers changed since the load.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4U))); // lwc1 $f0,4(v0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // From here on, F[2] is re-zeroed through Mtc1 before each compare and acts as the lower
        // bound. F[20] serves as the bound only for the first element.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        // The array address is read again from s0+4 before each element instead of being kept in a
        // register. Each write therefore goes through whatever address the field holds at that
        // moment.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 4U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8U))); // lwc1 $f0,8(v0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        // This completes the third element, at byte offset 8, of the first lowered array.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 8U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 8U))); // lwc1 $f0,8(s0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // The field at s0+8 is clamped in place with no pointer indirection, using the same
        // subtract-and-clamp steps.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8U), (*ctx).GetFpuBits(1));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36U)));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // The raised group starts here with the array addressed at s0+36: the step is added, not
        // subtracted. For example, 0.9 + 0.25 = 1.15, which min.s cuts to 1.0, while a sum below 0
        // becomes 0.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4U))); // lwc1 $f0,4(v0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        // This is the second element of the s0+36 array, and its address is again reloaded from
        // s0+36.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 4U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8U))); // lwc1 $f0,8(v0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 8U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 40U))); // lwc1 $f0,40(s0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // This clamps the field at s0+40, but its store is delayed until after the s0+12 compare
        // below.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12U))); // lwc1 $f0,12(s0)
        (*ctx).SetFpuBits(4, (*ctx).GetU32(0)); // Mtc1
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[4], (*ctx).F[2]); // c.le.s
        // The s0+12 sum goes into F[2] rather than F[1], so F[1] still holds the s0+40 result for
        // the store that follows. F[4] is zero and acts as the lower bound.
        bool fpucond1;
        // The compare result is latched before the s0+40 store, so the branch depends only on the
        // s0+12 sum.
        fpucond1 = (*ctx).Cop1Condition; // Cop1TrueCondition
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 40U), (*ctx).GetFpuBits(1));
        // When the sum is at least 0, F[2] is copied into F[1] and capped at 1.0. Otherwise F[1]
        // takes the zero in F[4].
        if (fpucond1) {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        else
        {
        (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(4)); // mov.s $f1,$f4
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 12U), (*ctx).GetFpuBits(1));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 68U)));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // The second lowered group covers the array addressed at s0+68, elements 0, 4 and 8, and
        // then the field at s0+72. It uses the same subtraction as the first group.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 68U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4U))); // lwc1 $f0,4(v0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 4U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        // typed: lw
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 68U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8U))); // lwc1 $f0,8(v0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 8U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 72U))); // lwc1 $f0,72(s0)
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]); // sub.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // This clamps the field at s0+72 directly, with no pointer load.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 72U), (*ctx).GetFpuBits(1));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 60U)));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // The second raised group covers the array addressed at s0+60, elements 0, 4 and 8, and
        // then the field at s0+64. The step is added to each.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 60U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4U))); // lwc1 $f0,4(v0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 4U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 60U)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8U))); // lwc1 $f0,8(v0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 8U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0)); // Mtc1
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 64U))); // lwc1 $f0,64(s0)
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]); // add.s
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[1]); // c.le.s
        // This clamps the field at s0+64. Its store is placed after register 2 is reloaded with
        // the global pointer, which is fine because the store address uses register 16.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2)); // mov.s $f1,$f2
        }
        else
        {
        (*ctx).SetS32(1, (int)1065353216); // lui 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // mtc1 $at,$f0
        (*ctx).F[1] = Ps2Float.Min((*ctx).F[1], (*ctx).F[0]); // min.s
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 4294944420U)));
        // Register 2 now holds the global object pointer again, reloaded through register 17, so
        // the reads at +176 and +180 come from that object.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 64U), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 176U)));
        // The float from offset 176 is stored both at sp+0 in this frame and at s0+28. Like
        // everything in this branch, this copy happens only when the step is greater than zero.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 180U)));
        // typed: sw
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 28U), (*ctx).GetFpuBits(0));
        // The float from offset 180 goes to s0+32 and also to sp+4, next to the copy at sp+0.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 32U), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4U), (*ctx).GetFpuBits(1));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48U)));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32U)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16U)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 64U)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 80));
        // Registers 17, 31 and F[20] have been reloaded and sp raised by 80, so the return goes to
        // the caller's restored register 31 on both paths through the step check.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
