/*
 * Two routines that operate on emulated registers in ctx and on the ram buffer. Each first asks
 * RuntimeDispatcher.CheckEntry whether to run at all. Each then opens a frame by lowering register
 * 29, saves registers 16–20 and 31 into that frame, and restores them from the same offsets before
 * handing control to RuntimeDispatcher.OnReturn. sub_00306BD8 runs a chain of calls that fills a
 * 16-byte stack buffer, and it may wait in a loop on a word in ram. sub_00306D10 adds to a float
 * accumulator and steps a per-index counter toward a limit.
 */
#pragma warning disable CS0219,CS1591,SYSLIB1054,SYSLIB1045
namespace Castaway.Generated;
using Unsafe = System.Runtime.CompilerServices.Unsafe;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using Castaway.Core;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
public static unsafe partial class RecompiledFunctions
{
    public static void sub_00306BD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before it touches the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x00306BD8u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -112));
        // The 112-byte frame holds five 128-bit saves at offsets +96 down to +32 and register 31
        // at +16. Bytes +0..+15 stay free as a local buffer that later calls receive through
        // register 4.
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 96u), (Vector128<uint>)((*ctx).GetVec(16)));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 80u), (Vector128<uint>)((*ctx).GetVec(17)));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u), (Vector128<uint>)((*ctx).GetVec(18)));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (Vector128<uint>)((*ctx).GetVec(19)));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (Vector128<uint>)((*ctx).GetVec(20)));
        // The zero test is taken before register 31 is saved, but it only decides the branch after
        // the save.
        var t0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        if (!t0)
        {
            (*ctx).SetS32(2, (int)((sbyte)Read8(ctx, ram, (uint)((*ctx).GetU32(16) + 0u))));
            // Work goes on only if register 16 is non-zero and the signed byte it points to is
            // also non-zero.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 848u))));
                var t1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4849664);
                if (!t1)
                {
                    (*ctx).SetU64(31, 3173412ul);
                    RecompiledFunctions.sub_00344C08(ctx, ram);
                    (*ctx).SetS32(2, 4849664);
                }
                (*ctx).SetS32(20, (int)((*ctx).GetS32(17) + 892));
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294966704u))));
                (*ctx).SetS32(3, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 32u))));
                (*ctx).SetS32(4, (int)((short)Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 56u))));
                (*ctx).SetS32(2, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 60u))));
                // The call target comes from the word at +60 of the entry loaded from base − 592;
                // the 2^32 − 592 offset wraps to a subtraction. The signed half-word at +56 is
                // added to the object pointer, and the result is passed as register 4.
                var t2 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 3173444ul);
                (*ctx).SetS32(4, (int)((*ctx).GetS32(5) + (*ctx).GetS32(4)));
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3173456ul);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The indirect call's result in register 2 becomes the second argument. The stack
                // buffer at register 29 is the first argument here and in the calls that follow.
                RecompiledFunctions.sub_003DE540(ctx, ram);
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3173472ul);
                (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 28184));
                // Two fixed addresses, base + 28184 and base + 27528, are passed in turn with the
                // same buffer. The third call passes the byte-string pointer held in register 16.
                RecompiledFunctions.sub_003DE970(ctx, ram);
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3173488ul);
                (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 27528));
                RecompiledFunctions.sub_003DE970(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3173500ul);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                RecompiledFunctions.sub_003DE970(ctx, ram);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u))));
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetU64(31, 3173516ul);
                (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 28192));
                // The word now at the start of the buffer is the first argument, and base + 28192
                // is the second.
                RecompiledFunctions.sub_003618F0(ctx, ram);
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u))));
                (*ctx).SetU64(31, 3173528ul);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                RecompiledFunctions.sub_003DE4A8(ctx, ram);
                // The wait loop runs only when the third argument, saved in register 18, is
                // non-zero.
                var t3 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4849664);
                if (!t3)
                {
                    (*ctx).SetS32(3, 4849664);
                    // The word at base − 22764 is cleared, and the word at base − 22760 receives
                    // the string pointer. The loop below ends only when the word at base − 22764
                    // reads non-zero. Nothing in this method writes that word inside the loop.
                    Write32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944532u), (*ctx).GetU32(0));
                    (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944536u), (*ctx).GetU32(16));
                    (*ctx).SetU64(19, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    do
                    {
                        (*ctx).SetU64(31, 3173568ul);
                        RecompiledFunctions.sub_00301800(ctx, ram);
                        (*ctx).SetU64(31, 3173576ul);
                        (*ctx).SetS32(4, 1);
                        // sub_00362EF0 receives 1 in register 4 on each pass.
                        RecompiledFunctions.sub_00362EF0(ctx, ram);
                        (*ctx).SetS32(2, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 4294944532u))));
                    } while ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    // The pointer slot at base − 22760 is cleared once the wait ends.
                    Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 4294944536u), (*ctx).GetU32(0));
                }
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3173604ul);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The arguments are register 17 + 892, computed earlier into register 20, and the
                // string pointer.
                RecompiledFunctions.sub_0047C954(ctx, ram);
                (*ctx).SetS32(3, 1);
                (*ctx).SetU64(31, 3173616ul);
                // Marks the flag at +848 so later entries take the sub_00344C08 path.
                Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 848u), (*ctx).GetU32(3));
                RecompiledFunctions.sub_003618C8(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 96u)));
        (*ctx).SetVec(17, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 80u)));
        (*ctx).SetVec(18, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(19, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(20, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
        (*ctx).SetU64(31, Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 112));
        // Resumes at the return address that was restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)((*ctx).GetU32(31)));
    }

    public static void sub_00306D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00306D10u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -80));
        (*ctx).SetS32(2, 4849664);
        // The frame is 80 bytes. Registers 16–19 are saved at +64 down to +16 and register 31 at
        // +0.
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (Vector128<uint>)((*ctx).GetVec(18)));
        (*ctx).SetS32(18, 4849664);
        (*ctx).SetFpuBits(2, (Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944608u))));
        (*ctx).SetFpuBits(0, (Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 4294944648u))));
        (*ctx).SetS32(1, 1106182144);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 65535u);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        // The two float words are read from base − 22688 and base − 22648, with wrapping offsets
        // on base 4849664.
        ref var F = ref ctx->F;
        // F0 accumulates the word at base − 22688. The new sum is written back at base − 22648 a
        // few lines later.
        F[0] = Ps2Float.Add(F[0], F[2]);
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u), (Vector128<uint>)((*ctx).GetVec(16)));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (Vector128<uint>)((*ctx).GetVec(17)));
        (*ctx).SetS32(1, 1040187392);
        (*ctx).SetFpuBits(13, (*ctx).GetU32(1));
        // F1 is the sum times the constant that was built in register 1: its upper half is loaded,
        // then the low 16 bits are ORed to all ones.
        F[1] = Ps2Float.Mul(F[0], F[1]);
        (*ctx).SetFpuBits(12, ((*ctx).GetFpuBits(0)));
        Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 4294944648u), (*ctx).GetFpuBits(0));
        Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (Vector128<uint>)((*ctx).GetVec(19)));
        (*ctx).SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        (*ctx).SetS32(16, (int)((*ctx).GetFpuBits(0)));
        Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3173740ul);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 17 holds the fifth argument, used below as an index.
        RecompiledFunctions.sub_0035DC08(ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(17, (int)((*ctx).GetU32(17) << 2));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + -22664));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(17) + (*ctx).GetS32(3)));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + -22680));
        (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + (*ctx).GetS32(2)));
        (*ctx).SetS32(3, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 0u))));
        (*ctx).SetS32(2, 4);
        (*ctx).SetU64(4, (*ctx).GetS64(16) < 5L ? 1ul : 0ul);
        (*ctx).SetS32(6, (int)(Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 0u))));
        // The step is capped at 4: a value of 5 or more becomes 4, and values below 5, negatives
        // included, pass unchanged.
        if ((*ctx).GetU64(4) == 0ul)
        {
            (*ctx).SetU64(16, (*ctx).GetU64(2));
        }
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(16)));
        // Stores F0 as it stands after sub_0035DC08. This replaces the sum written earlier.
        Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 4294944648u), (*ctx).GetFpuBits(0));
        (*ctx).SetU64(2, (*ctx).GetS64(3) < (*ctx).GetS64(6) ? 1ul : 0ul);
        // The counter at base − 22664 + 4·index, plus the step, is compared with the limit at base
        // − 22680 + 4·index. For example, 7 + 3 = 10 is less than a limit of 14, so 10 is stored
        // and the method returns 0.
        var t0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Write32(ctx, ram, (uint)((*ctx).GetU32(5) + 0u), (*ctx).GetU32(3));
        if (!t0)
        {
            (*ctx).SetS32(2, (int)((*ctx).GetS32(6) + -3));
            // When the counter reaches the limit, the counter is reset to 0 and register 19 is set
            // to 1, which becomes the return value in register 2.
            Write32(ctx, ram, (uint)((*ctx).GetU32(5) + 0u), (*ctx).GetU32(0));
            (*ctx).SetU64(3, (*ctx).GetS64(2) < 12L ? 1ul : 0ul);
            (*ctx).SetS32(19, 1);
            var t1 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // The limit drops by 3 but never goes below 12. For example, 20 becomes 17, and 14
            // becomes 11, which is raised to 12.
            Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 0u), (*ctx).GetU32(2));
            if (!t1)
            {
                (*ctx).SetS32(2, 12);
                Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 0u), (*ctx).GetU32(2));
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(17, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(18, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(19, Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 80));
        // Register 2 holds 1 when the limit was reached and 0 otherwise.
        RuntimeDispatcher.OnReturn(ctx, (uint)((*ctx).GetU32(31)));
    }
}
