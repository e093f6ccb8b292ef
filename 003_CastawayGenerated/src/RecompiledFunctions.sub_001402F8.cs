/*
 * Runs one guest routine on the emulated MIPS registers and RAM. It adds the float argument in f12
 * to an accumulator at offset 244 of the object passed in a0, then may run a setup chain, a
 * threshold call and a countdown on a flag word. Registers use MIPS numbering: 29 is the stack
 * pointer, 31 the return address, 4 to 8 the arguments, and 0 reads as zero, so "x + r0" is a
 * plain copy. s0, s1, f20 and ra are saved in a 64-byte frame first and restored last, so the
 * calls made in between may clobber v0, v1 and the argument registers. Control ends in
 * RuntimeDispatcher.OnReturn with the restored ra.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001402F8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001402F8u, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + -64)));
        // The frame holds ra at sp+0, s1 at +16, s0 at +32 and f20 at +48. The epilogue reads the
        // same slots back, so these offsets must stay in step.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), (*ctx).GetFpuBits(20));
        (*ctx).SetU64(17, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // From here s1 holds the object pointer taken from a0, and f20 holds the float from f12.
        // Both stay valid across the calls below.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 244u)));
        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 268u))));
        (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[20]);
        // The test runs before the store, so it still sees the word loaded from offset 268. When
        // that word is zero, the setup block is skipped and offset 268 is left as it was.
        bool first_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // The accumulator is written back on every path; for example, 1.5 with f12 = 0.25 becomes
        // 1.75.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 244u), (*ctx).GetFpuBits(0));
        if (!first_branch)
        {
            (*ctx).SetS32(2, 4784128);
            (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 264u))));
            // a0 carries the word from offset 264 into sub_002FC2E0. If that word is zero, the
            // call is skipped and v0 is forced to 0. s0 receives a word from a fixed global
            // address before the call.
            bool second_branch = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetS32(16, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 8000u))));
            if (!second_branch)
            {
                (*ctx).SetU64(31, 1311552ul);
                // The v0 result decides whether setup goes on; zero sets v0 to 0, so offset 268 is
                // kept.
                sub_002FC2E0(ctx, ram);
                bool third_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, 5308416);
                if (!third_branch)
                {
                    (*ctx).SetU64(5, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 20124u))));
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(7, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 1311584ul);
                    (*ctx).SetU64(8, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    // The call gets a0 = a word from another fixed global address, a1 = the global
                    // word saved in s0, and zero in a2, a3 and register 8.
                    sub_00306610(ctx, ram);
                    (*ctx).SetS32(16, 4784128);
                    (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 10540u))));
                    // The global slot at 4784128 + 10540 is filled lazily. When it is zero,
                    // sub_003C03B0 is called with 140, its result is passed through sub_00273678,
                    // and that result is stored in the slot, so later runs reuse it.
                    bool fourth_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 10540u))));
                    if (fourth_branch)
                    {
                        (*ctx).SetU64(31, 1311608ul);
                        (*ctx).SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        (*ctx).SetU64(31, 1311616ul);
                        (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                        sub_00273678(ctx, ram);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 10540u), (*ctx).GetU32(2));
                        (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 10540u))));
                    }
                    (*ctx).SetS32(5, -1917321216);
                    (*ctx).SetU64(31, 1311636ul);
                    (*ctx).SetU64(5, unchecked((*ctx).GetU64(5) | 57626ul));
                    // a1 is a 32-bit constant built from a high half (-1917321216) with low bits
                    // ORed in. a0 is the word in the lazy slot. Setting v0 = 1 afterwards marks
                    // the chain as completed.
                    sub_002737C8(ctx, ram);
                    (*ctx).SetS32(2, 1);
                }
                else
                {
                    (*ctx).SetU64(2, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                }
            }
            else
            {
                (*ctx).SetU64(2, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }
            // Offset 268 is cleared only when the chain completed, so a failure at any earlier
            // step leaves it set and the chain runs again on the next call.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 268u), (*ctx).GetU32(0));
            }
        }
        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 240u))));
        (*ctx).SetS32(3, 4915200);
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetS32(3) + -20432)));
        (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 244u)));
        (*ctx).SetS32(2, unchecked((int)unchecked((*ctx).GetU32(2) << 2)));
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetS32(2) + (*ctx).GetS32(3))));
        (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2))));
        (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[1]);
        // f0 comes from a float table at 4915200 - 20432, indexed by the word at offset 240 times
        // four; index 3 reads 12 bytes in. When that entry is less than or equal to the
        // accumulator in f1, sub_00140510 runs with the object.
        bool fifth_branch = !(*ctx).Cop1Condition;
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetS32(17) + 248)));
        if (!fifth_branch)
        {
            (*ctx).SetU64(31, 1311708ul);
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_00140510(ctx, ram);
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetS32(17) + 248)));
        }
        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + 12u))));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
        // v1 is rebuilt as s1 + 248 after the call because the callee may change it. s0 then
        // addresses that block: flags at +12 and a countdown float at +8. If flag bit 0 is clear,
        // sub_00149E48 runs first, and the flags are read again afterwards.
        bool sixth_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(16, unchecked((*ctx).GetU64(3) + (*ctx).GetU64(0)));
        if (sixth_branch)
        {
            (*ctx).SetU64(31, 1311736ul);
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_00149E48(ctx, ram);
        }
        (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u))));
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 16ul);
        bool decremented = false;
        // With flag bit 4 (value 16) set and the float at +8 nonzero, f20 is subtracted from that
        // float. f1 holds 0.0 for the comparisons that follow.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u)));
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
            if (!(*ctx).Cop1Condition)
            {
                (*ctx).F[0] = Castaway.Core.Ps2Float.Sub((*ctx).F[0], (*ctx).F[20]);
                decremented = true;
            }
        }
        bool write_status = true;
        // With no decrement, -65536 ORed with 65521 gives a mask whose low word ends in 0xFFF1.
        // The written flags therefore lose bits 1 to 3.
        if (!decremented)
        {
            (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65521ul);
            (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        }
        else
        {
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[1]);
            bool seventh_branch = !(*ctx).Cop1Condition;
            // The decremented value is always stored. If it is still above zero, the flags are not
            // written.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), (*ctx).GetFpuBits(0));
            if (seventh_branch)
            {
                write_status = false;
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3) & 1ul);
                bool eighth_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // At or below zero, the float is clamped to 0.0. If bit 0 is set, it is cleared
                // and bit 2 (value 4) is set, so flags 0x11 become 0x14. Otherwise, if bit 1 is
                // set, it turns into bit 3 (value 8). With neither bit set, the flags stay
                // unwritten.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), (*ctx).GetFpuBits(1));
                if (!eighth_branch)
                {
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65534ul);
                    (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 4ul);
                }
                else
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3) & 2ul);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        write_status = false;
                    }
                    else
                    {
                        (*ctx).SetS32(2, -65536);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65533ul);
                        (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                        (*ctx).SetU64(2, (*ctx).GetU64(2) | 8ul);
                    }
                }
            }
        }
        if (write_status)
        {
            // Every path that leaves write_status true has the new flag word in v0.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u))));
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetS32(2) >> 2)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
        // Bit 2 of the re-read flags starts a reset unless the word at offset 240 equals 5. The
        // shift is arithmetic, but only one bit is kept, so the sign has no effect.
        bool ninth_branch = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 5);
        if (!ninth_branch)
        {
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 240u))));
            if ((*ctx).GetU64(3) != (*ctx).GetU64(2))
            {
                (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                (*ctx).SetS32(3, -65536);
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 65522ul);
                // The reset zeroes the float at +8 and the word at s1 + 248, which is +0 of the
                // same block. The flags lose bits 0, 2 and 3 through the low half 65522 and gain
                // bit 1, and +4 receives Ps2Float.Div of f1 by f0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), (*ctx).GetFpuBits(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 248u), (*ctx).GetFpuBits(0));
                (*ctx).F[1] = Castaway.Core.Ps2Float.Div((*ctx).F[1], (*ctx).F[0]);
                (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u))));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 2ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u), (*ctx).GetU32(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 4u), (*ctx).GetFpuBits(1));
            }
        }
        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + 4u))));
        (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + 32u))));
        // When the word at offset 32 of the object pointed to from offset 4 is nonzero,
        // sub_00292DC8 runs with it in a0. s0 is reloaded from the frame before and after that
        // call, so it is restored either way.
        bool tenth_branch = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u)));
        if (!tenth_branch)
        {
            (*ctx).SetU64(31, 1311992ul);
            sub_00292DC8(ctx, ram);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 32u)));
        }
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + 48u)));
        (*ctx).SetS32(29, unchecked((int)((*ctx).GetS32(29) + 64)));
        // Control goes back through the dispatcher with the restored ra, not through a plain
        // return.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
