/*
 * A set of routines that read and test float fields of an object passed in register 4 and write
 * results back to it. They work on a shared CpuContext register file and the emulated PS2 memory
 * image. They also read constants from a table addressed as 4849664 plus a wrapped unsigned
 * offset; the addition wraps, so 4294946588u means 20708 bytes below that base. Results come back
 * in register 2 or F0. Every routine starts with RuntimeDispatcher.CheckEntry on its own address,
 * which can end the call before the body runs, and every path ends with OnReturn on register 31.
 * sub_00345B28 stores a float at offset 1816 that sub_00345B00 tests, and sub_00345978 calls
 * sub_00345C58 to decide its path.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CS0162
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Snaps the float at offset 1804 to the lower bound of the band it falls in, then wraps the
    /// result by a constant and stores it back. F2 starts from register 0, the zero source in these
    /// register copies, and stays 0 when no band matches.
    /// </summary>
    public static unsafe void sub_00345838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345838u, ctx, ram)) return;
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 1804u));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[2],(*ctx).F[1]);
        // First band: its lower bound is 0 and its upper bound is the constant in register 1. A
        // hit jumps to the store with F2 still 0.
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetS32(1, 1118961664);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[1],(*ctx).F[0]);
            if ((*ctx).Cop1Condition) goto L_00345908;
        }
        (*ctx).SetS32(1, 1119092736);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[2],(*ctx).F[1]);
        // F2 is set to this band's lower bound before the test, so a hit carries that bound to the
        // store. A miss falls through to the next band, which overwrites F2.
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetS32(1, 1127415808);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[1],(*ctx).F[0]);
            if ((*ctx).Cop1Condition) goto L_00345908;
        }
        (*ctx).SetS32(1, 1127481344);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[2],(*ctx).F[1]);
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetS32(1, 1132855296);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 32768ul);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[1],(*ctx).F[0]);
            if ((*ctx).Cop1Condition) goto L_00345908;
        }
        (*ctx).SetS32(1, 1132920832);
        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[3],(*ctx).F[1]);
        // F2 is reset to 0 and takes the lower bound in F3 only when both comparisons hold. Either
        // way control falls through to the store.
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetS32(1, 1135869952);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[1],(*ctx).F[0]);
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(3));
            }
        }
        // The constant loaded here has the same bits as the last band's upper bound. F2 is stored
        // first; if F2 is above that constant, F2 minus it overwrites the field, and if F2 is
        // below zero, F2 plus it does.
        L_00345908:;
        (*ctx).SetS32(1, 1135869952);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[1],(*ctx).F[2]);
        bool _0034591C = (!(*ctx).Cop1Condition);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4) + 1804u, (*ctx).GetFpuBits(2));
        if (!_0034591C)
        {
            (*ctx).F[0] =Castaway.Core.Ps2Float.Sub((*ctx).F[2],(*ctx).F[1]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4) + 1804u, (*ctx).GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[2],(*ctx).F[0]);
        // The test is strict, so a value of exactly zero keeps the store already made.
        if ((*ctx).Cop1Condition)
        {
            (*ctx).F[0] =Castaway.Core.Ps2Float.Add((*ctx).F[2],(*ctx).F[1]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4) + 1804u, (*ctx).GetFpuBits(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Builds a 112-byte frame, saves registers 16 to 19, 31 and F20, and keeps its arguments from
    /// registers 4 to 7 in 16 to 19 across the calls. Register 2 returns 1 after sub_0030A898 runs
    /// and 0 otherwise.
    /// </summary>
    public static unsafe void sub_00345978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345978u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetS32(1, 1148846080);
        (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 80u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // Register 31 must be saved because each call below is preceded by loading it with an
        // address inside this function's own range.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(18, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 96u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3430844ul);
        (*ctx).SetS32(6, (*ctx).GetS32(16) + 104);
        // sub_0018C4E8 gets the second argument, the frame base and the object address plus 104. A
        // zero register 2 from it skips to the register 18 test near the end.
        sub_0018C4E8(ctx, ram);
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetS32(16) + 132u));
            (*ctx).SetU64(31, 3430864ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_00345C58 receives the 16-bit field at offset 132 and yields 1 only when that
            // field's top three bits are 001.
            sub_00345C58(ctx, ram);
            bool _003459A8 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 4849664);
            // When that test passed, a zero register 18 returns 0; otherwise control joins the
            // sub_0030A898 call with registers 5 and 6 copied from 17 and 19. The constant-1 flags
            // make these jumps unconditional.
            if (!_003459A8)
            {
                bool _003459A0 = ((*ctx).GetU64(18) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if (_003459A0) goto L_00345A70;
                int _003459B0 = 1;
                (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                if (_003459B0 != 0) goto L_003479A4;
            }
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            (*ctx).SetFpuBits(13, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294966724u));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0],(*ctx).F[13]);
            // Clamps the table float 572 bytes below 4849664 into F13. A value that is not at
            // least 0 becomes 0, and any other value is capped by Min against a constant, so a
            // stored -3 becomes 0.
            if (!(*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(13, (*ctx).GetFpuBits(0));
            }
            else
            {
                (*ctx).SetS32(1, 1048576000);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).F[13] =Castaway.Core.Ps2Float.Min((*ctx).F[13],(*ctx).F[0]);
            }
            (*ctx).SetS32(1, 1089470464);
            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16) + 1640u));
            (*ctx).SetU64(31, 3430952ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 1632);
            // sub_0033FE00 receives the object plus 1632 and the second argument. F20 is loaded
            // from offset 1640 before the call and written back there after it.
            sub_0033FE00(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16) + 1640u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            int _00345A58 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16) + 1896u, (*ctx).GetU32(0));
            // This path records 0 at offset 1896 and returns 0.
            if (_00345A58 != 0) goto L_003479C0;
        }
        // Reached when sub_0018C4E8 returned zero. A nonzero fourth argument leads to the
        // sub_0030A898 call; a zero one returns 0 and leaves offset 1896 untouched.
        bool _00345A68 = !((*ctx).GetU64(18) == (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        if (_00345A68) goto L_00345A74;
        L_00345A70:;
        int _00345A80 = 1;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (_00345A80 != 0) goto L_003479C0;
        L_00345A74:;
        (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        L_003479A4:;
        (*ctx).SetU64(31, 3430996ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_0030A898(ctx, ram);
        (*ctx).SetS32(2, 1);
        // Records 1 at offset 1896 and returns 1, whichever route led here.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16) + 1896u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, 1);
        // Shared exit: each saved register is reloaded from the frame offset it was written to,
        // then the 112 bytes are released.
        L_003479C0:;
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 80u));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29) + 96u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Returns a float in F0 computed from F12, or from offset 1832 of the object when F12 is
    /// exactly zero. Table words 20688 and 20696 below 4849664 give the upper and lower bounds, and
    /// 20692 below gives a scale. Between the bounds the result is scale × (constant − (F12 −
    /// lower) / (upper − lower)).
    /// </summary>
    public static unsafe void sub_00345A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345A80u, ctx, ram)) return;
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareEq((*ctx).F[12],(*ctx).F[0]);
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 1832u));
        }
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946608u));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[3],(*ctx).F[12]);
        // A false test means F12 is not below the upper bound. F0 still holds the zero loaded at
        // entry, and that zero is returned.
        if (!(*ctx).Cop1Condition)
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946600u));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[12],(*ctx).F[1]);
            // This branch requires lower <= F12 < upper, so for ordinary values the divisor is
            // positive. Example: with lower 10, upper 20 and F12 15, (15 − 10) / (20 − 10) = 0.5,
            // so the result is the scale times (constant − 0.5).
            if (!(*ctx).Cop1Condition)
            {
                (*ctx).SetS32(2, 4849664);
                (*ctx).F[3] =Castaway.Core.Ps2Float.Sub((*ctx).F[3],(*ctx).F[1]);
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).F[1] =Castaway.Core.Ps2Float.Sub((*ctx).F[12],(*ctx).F[1]);
                (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946604u));
                (*ctx).F[1] =Castaway.Core.Ps2Float.Div((*ctx).F[1],(*ctx).F[3]);
                (*ctx).F[0] =Castaway.Core.Ps2Float.Sub((*ctx).F[0],(*ctx).F[1]);
                (*ctx).F[0] =Castaway.Core.Ps2Float.Mul((*ctx).F[0],(*ctx).F[2]);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946604u));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in register 2 when the float at offset 1816 of the object is below zero, else 0;
    /// sub_00345B28 also writes that offset.
    /// </summary>
    public static unsafe void sub_00345B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345B00u, ctx, ram)) return;
        (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 1816u));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[1],(*ctx).F[0]);
        bool _00345B58 = ((*ctx).Cop1Condition);
        (*ctx).SetS32(2, 1);
        if (!_00345B58)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Copies the first two floats at register 5 into a frame buffer whose third word is zeroed. It
    /// then calls sub_0018C4E8 with that buffer, an output word at frame offset 16 and the object
    /// plus 8. Register 2 returns 1 or 0 depending on how the output float compares with the third
    /// input float.
    /// </summary>
    public static unsafe void sub_00345B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345B28u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(1, 1148846080);
        (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 80u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetFpuBits(20, (*ctx).GetU32(0));
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
        (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
        (*ctx).SetS32(6, (*ctx).GetS32(17) + 8);
        (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16) + 4u));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetFpuBits(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 4u, (*ctx).GetFpuBits(1));
        // The output word starts at 0 before the call.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(31, 3431288ul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 8u, (*ctx).GetFpuBits(20));
        sub_0018C4E8(ctx, ram);
        bool _00345C00 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        // Only a nonzero call result stores the output at offset 1816 and runs the tests; a zero
        // result returns 0.
        if (!_00345C00)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(17) + 1816u, (*ctx).GetFpuBits(0));
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16) + 8u));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[2],(*ctx).F[0]);
            // Returns 1 straight away when the third input float is below the output.
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetS32(2, 1);
                goto L_003479F8;
            }
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[20],(*ctx).F[0]);
            bool _00345BD4 = (!(*ctx).Cop1Condition);
            (*ctx).SetS32(2, 4849664);
            // For a positive output, returns 1 when |third input − output| is below the table word
            // 20648 below 4849664. Example: input 5, output 4.8 and a table word of 0.5 give 0.2 <
            // 0.5, so 1.
            if (!_00345BD4)
            {
                (*ctx).F[0] =Castaway.Core.Ps2Float.Sub((*ctx).F[2],(*ctx).F[0]);
                (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946648u));
                (*ctx).F[0] =Castaway.Core.Ps2Float.Abs((*ctx).F[0]);
                (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[0],(*ctx).F[1]);
                bool _00345BD0 = (!(*ctx).Cop1Condition);
                (*ctx).SetS32(2, 1);
                if (_00345BD0) goto L_00345C08;
                int _00345BC8 = 1;
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u));
                if (_00345BC8 != 0) goto L_003479F8;
            }
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946648u));
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3) + 4294946588u));
            (*ctx).F[0] =Castaway.Core.Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[2],(*ctx).F[0]);
            bool _00345C00_2 = ((*ctx).Cop1Condition);
            (*ctx).SetS32(2, 1);
            if (_00345C00_2) goto L_003479F8;
        }
        L_00345C08:;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        L_003479F8:;
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 when the low four bits of register 5 are 10, 11 or 12. Otherwise it returns 1 only
    /// if the float at offset 1812 is below the negated table word 20708 below 4849664.
    /// </summary>
    public static unsafe void sub_00345C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345C10u, ctx, ram)) return;
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 15ul);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -10);
        (*ctx).SetU64(5, ((*ctx).GetU64(5) < 3ul) ? 1U : 0);
        if (!((*ctx).GetU64(5) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(2, 1);
        }
        else
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 1812u));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2) + 4294946588u));
            (*ctx).F[0] =Castaway.Core.Ps2Float.Neg((*ctx).F[0]);
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[1],(*ctx).F[0]);
            bool _00345C54 = ((*ctx).Cop1Condition);
            (*ctx).SetS32(2, 1);
            if (!_00345C54)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in register 2 when bits 13 to 15 of register 5 are exactly 001. Masking with 57344
    /// keeps those bits, and XOR with 8192 leaves zero only for that pattern. Example: 0x2345 masks
    /// to 0x2000 and XORs to 0, so 0 &lt; 1 gives 1; 0x6000 leaves 0x4000 and gives 0.
    /// </summary>
    public static unsafe void sub_00345C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00345C58u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(5) & 57344ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 8192ul);
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < 1ul) ? 1U : 0);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
