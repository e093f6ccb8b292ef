/*
 * Updates one object whose address arrives in register 4 and is kept in register 16, but only when
 * the word at offset 40 is nonzero. It steps the float at 52 and keeps it within two constant
 * bounds, rebuilds the float at 28 from 24 plus optional additions, copies three words from 12
 * into 112, and hands these values to five helpers. Register 17 holds the object address plus 64,
 * which is passed in register 4 to every helper. Registers 16, 17 and 31 live in a 64-byte frame
 * whose lowest 12 bytes also carry a three-float block to sub_001757D0.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Ctx = Castaway.Core.CpuContext;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0033B060(Ctx* ctx, byte* ram)
    {
        // If the dispatcher claims this entry address, the function returns at once, before the
        // frame is built, so nothing is restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x33B060u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -64));
        // The full 128-bit registers 16 and 17 are saved, then the 64-bit return address; the
        // epilogue reloads them from these same offsets 48, 32 and 16.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29)) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29)) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29)) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 40u));
        // Offset 40 gates all the work. Later it is reloaded as a pointer into a record whose
        // floats at 136, 148 and 152 are read.
        bool t0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(16) + 64));
        if (!t0)
        {
            (*ctx).SetU64(31, 3387528UL);
            (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // Before each helper call, register 31 is set to the address after the call site. Here
            // registers 4 and 17 both hold the object address plus 64.
            sub_003DB680(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 36u));
            // A nonzero word at offset 36 enables stepping the float at 52 by the product of two
            // global floats.
            bool t1 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)0x520000);
            if (!t1)
            {
                (*ctx).SetS32(3, (int)0x4a0000);
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 21376u));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3)) + unchecked((uint)-572)));
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 52u));
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                (*ctx).SetS32(1, (int)unchecked((int)0x40af0000));
                (*ctx).SetU64(1, ((*ctx).GetU64(1) | 60896UL));
                (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[0]);
                (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[12], (*ctx).F[2]);
                // Let v be the stepped value, A the constant in FPU register 12 and B the constant
                // built next. The stored result is B when v < A, v when A <= v <= B, and A when v
                // > B.
                bool t2 = !(*ctx).Cop1Condition;
                // This provisional store is overwritten at 65 once the bounds are applied, so only
                // the branch result persists.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 52u, (*ctx).GetFpuBits(2));
                if (t2)
                {
                    (*ctx).SetS32(1, (int)unchecked((int)0x40c90000));
                    (*ctx).SetU64(1, ((*ctx).GetU64(1) | 4059UL));
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                }
                else
                {
                    (*ctx).SetS32(1, (int)unchecked((int)0x40c90000));
                    (*ctx).SetU64(1, ((*ctx).GetU64(1) | 4059UL));
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[2], (*ctx).F[0]);
                    bool t4 = !(*ctx).Cop1Condition;
                    (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(12));
                    // Inside the bounds v is kept; above them FPU register 1 still holds A, copied
                    // from register 12.
                    if (!t4)
                    {
                        (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2));
                    }
                }
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(1));
                // FPU register 12 also carries the stored value into sub_003DB990.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 52u, (*ctx).GetFpuBits(1));
                (*ctx).SetU64(31, 3387664UL);
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                sub_003DB990(ctx, ram);
            }
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 24u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 32u));
            bool t9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // The float at 28 is reset from 24 on every pass. Any later addition is therefore
            // relative to 24 and does not pile up across calls.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u, (*ctx).GetFpuBits(0));
            if (!t9)
            {
                (*ctx).SetS32(3, (int)0x4a0000);
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 48u));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3)) + unchecked((uint)-572)));
                (*ctx).SetS32(2, (int)0x520000);
                (*ctx).SetS32(4, (int)((*ctx).GetS32(2) + 21344));
                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                // Offset 48 adds the same global step on each call. When it exceeds twice the
                // float at 28 of the table at 0x520000 + 21344, it is reset to 0 and the index at
                // 56 becomes 1 minus itself, so 0 and 1 alternate.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 48u, (*ctx).GetFpuBits(1));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)) + 28u));
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[0]);
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
                bool t10 = !(*ctx).Cop1Condition;
                (*ctx).SetS32(2, (int)1);
                if (!t10)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 56u));
                    // The reset to zero happens before the interpolation below, so that step uses
                    // a fraction of 0 and yields the entry at the new index.
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 48u, (*ctx).GetU32(0));
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 56u, (*ctx).GetU32(2));
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 56u));
                (*ctx).SetS32(2, (int)1);
                (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)) + 80u));
                (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                (*ctx).SetS32(1, (int)unchecked((int)0x3f000000));
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + 12));
                (*ctx).SetS32(2, (int)((uint)((*ctx).GetU32(2)) << 2));
                (*ctx).SetS32(3, (int)((uint)((*ctx).GetU32(3)) << 2));
                (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[0]);
                (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3))));
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2))));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 48u));
                (*ctx).F[3] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[2]);
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u));
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[4]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
                (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[0]);
                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
                // Two floats e sit at the table plus 12. With i as the index at 56 and t = [48] *
                // 0.5 * [table+80], the code adds e[i] + t*(e[1-i] - e[i]) to 28. Example: i = 0,
                // e = {2, 4}, t = 0.25 gives 2 + 0.25*2 = 2.5.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u, (*ctx).GetFpuBits(1));
            }
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 8u));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[0]);
            // FPU register 0 holds the zero register's bits, so sub_003DBA40 runs only when the
            // float at 8 does not equal 0.0. That float is still in FPU register 12 during the
            // call.
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 12u));
            }
            else
            {
                (*ctx).SetU64(31, 3387872UL);
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                // The float at 12 is read after the call, so it reflects anything the helper wrote
                // there.
                sub_003DBA40(ctx, ram);
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 12u));
            }
            (*ctx).SetS32(2, (int)((*ctx).GetS32(16) + 12));
            (*ctx).SetS32(3, (int)((*ctx).GetS32(16) + 112));
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 112u, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 4u));
            // Offsets 12, 16 and 20 are copied to 112, 116 and 120. Offset 120 is raised further
            // by 28 at the end.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3)) + 4u, (*ctx).GetFpuBits(0));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 8u));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3)) + 8u, (*ctx).GetFpuBits(1));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16))));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 4u));
            // A three-float stack block {[0], [0], [0]*[4]} is built and its address passed in
            // register 5, set to the stack pointer above.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29)) + 4u, (*ctx).GetFpuBits(0));
            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29)), (*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 3387940UL);
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29)) + 8u, (*ctx).GetFpuBits(1));
            // The float at 0 is reloaded after this call, so the helper may change it before the
            // test below.
            sub_001757D0(ctx, ram);
            (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16))));
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[5]);
            bool t19 = (*ctx).Cop1Condition;
            // Only when the float at 0 exceeds 1.0 does 28 grow by ([148] - [136]) * [152] * 0.5 *
            // ([0] - 1.0), using the record at offset 40. Example: [0] = 3, a difference of 2 and
            // [152] = 1 give 2*1*0.5*2 = 2.
            if (!t19)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 120u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 40u));
                (*ctx).F[5] = Ps2Float.Sub((*ctx).F[5], (*ctx).F[0]);
                (*ctx).SetS32(1, (int)unchecked((int)0x3f000000));
                (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 148u));
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 136u));
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 152u));
                (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u));
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[4]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[5]);
                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                // This addition lands on top of whatever 28 already holds, including any
                // interpolated term.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u, (*ctx).GetFpuBits(1));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 120u));
            }
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 28u));
            (*ctx).SetU64(5, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)) + 40u));
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            // Offset 120 becomes the word copied from 20 plus the final value at 28.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16)) + 120u, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 3388064UL);
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)) + 152u));
            // sub_003DB1D8 receives the object plus 64 in both registers 4 and 5, and the record's
            // float at 152 in FPU register 12.
            sub_003DB1D8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29)) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29)) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29)) + 16u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 64));
        // Register 31 now holds the caller's return address reloaded from the frame, not the
        // call-site values set above.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
