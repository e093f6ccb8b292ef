/*
 * Runs a set of routines over structures in emulated PS2 memory, each taking a structure pointer
 * in register 4 and reading or writing fields at fixed offsets. Several pass the field pair at
 * offsets 528 and 532 to sub_00479xxx routines and record their outcome in flag or status words.
 * Each routine first asks RuntimeDispatcher.CheckEntry whether to run its body. It then lowers
 * register 29 to open a stack frame, saves register 31 and the 128-bit registers 16 to 19 it
 * reuses, and restores them from the same slots before passing register 31 to
 * RuntimeDispatcher.OnReturn. Arguments travel in registers 4 to 7 and results come back in
 * register 2. Register 31 is loaded with a fixed value before each direct call, and the callee
 * hands that value to OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Does its work only when the word at offset 584 of the structure is zero; otherwise it
    /// returns with that nonzero word in register 2. On the work path the flag word at offset 4 is
    /// written as 1 before sub_00479B28 runs. Bit 0 is cleared when that call returns 0. Bit 1 is
    /// set when a follow-up sub_00479DE0 call returns 7, and bit 2 when a second sub_00479DE0 call,
    /// made only while bit 1 is set, returns 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_004327E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped; the check sits ahead of the frame
        // setup, so an early exit leaves nothing on the stack to undo.
        if (RuntimeDispatcher.CheckEntry(0x004327E0u, ctx, ram)) return;
        // Opens a 32-byte frame with register 16 at offset 16 and register 31 at offset 0; the
        // exit code restores from these same two slots, so the offsets must stay in step.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 16 keeps the structure pointer across the calls below, because register 4 is
        // overwritten with call arguments.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 584u))));
        if ((!(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            // Only register 16 is restored here; register 31 and the stack pointer are restored on
            // the shared exit path below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        }
        else
        {
            // Register 2 is set to 1 first because the store to offset 4 takes its value from it;
            // the fields at 528 and 532 become the first two arguments.
            ctx->SetS32(2, 1);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
            ctx->SetU64(31, 4401168ul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
            sub_00479B28(ctx, ram);
            // The result is copied into register 3 so register 2 can be reused for the constants
            // it is compared against.
            ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                // -2 has every bit set except bit 0, so the AND clears only bit 0; the re-read
                // leaves the updated flags in register 2 for the bit-1 test below.
                ctx->SetS32(3, unchecked((int)-2));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
            }
            else
            {
                ctx->SetS32(2, 6);
                // The comparison with 6 is taken before register 2 is reloaded with 2, so a result
                // of 6 or 2 takes the else branch; a result of 3, for example, only reloads the
                // flags.
                bool isSix = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if ((!isSix && !(ctx->GetU64(3) == ctx->GetU64(2))))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                }
                else
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
                    // The third argument is 1 and the fourth, set below, is -1.
                    ctx->SetS32(6, 1);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
                    ctx->SetU64(31, 4401232ul);
                    ctx->SetS32(7, unchecked((int)-1));
                    sub_00479DE0(ctx, ram);
                    ctx->SetS32(3, 7);
                    bool isSeven = ctx->GetU64(2) == ctx->GetU64(3);
                    // Register 6 is set to 1 ahead of the branch so sub_00479F18 receives it as
                    // its third argument, with 3 as the fourth.
                    ctx->SetS32(6, 1);
                    if (!isSeven)
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
                        ctx->SetU64(31, 4401260ul);
                        ctx->SetS32(7, 3);
                        sub_00479F18(ctx, ram);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                        // OR 2 sets bit 1 only when sub_00479DE0 returned 7, and that bit triggers
                        // the second sub_00479DE0 call below.
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 2ul));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                    }
                }
            }
            // Every path above leaves the flag word in register 2 (the sub_00479F18 path re-reads
            // it after the call), so this tests bit 1 of the current flags: flags 3 give 2 and the
            // follow-up runs, flags 1 give 0 and it is skipped.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 2ul));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!flagClear)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
                ctx->SetU64(31, 4401312ul);
                // Unlike the earlier sub_00479DE0 call, the fourth argument here is 0, taken from
                // register 0, rather than -1.
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00479DE0(ctx, ram);
                ctx->SetS32(3, 7);
                // A result of 7 sets bit 2 of the flags; any other result is left in register 2 on
                // return.
                if ((ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) | 4ul));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        }
        // Shared exit for both paths: register 31 and the stack pointer are restored, then
        // OnReturn receives the restored register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the result of sub_00479AB0 at offset 576 as a 0/1 flag: zero stays 0 and any nonzero
    /// result, such as 5, is stored as 1. The caller's register 5 is forwarded as the third
    /// argument, behind the 528/532 field pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_004328C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004328C8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // Register 5 is copied into register 6 before it is overwritten with the field at 532, so
        // the caller's second argument reaches sub_00479AB0.
        ctx->SetU64(6, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
        ctx->SetU64(31, 4401384ul);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
        sub_00479AB0(ctx, ram);
        // The zero test is captured before register 2 is overwritten with 1; in the other order it
        // would always test the constant.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (isZero)
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 576u), ctx->GetU32(0));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 576u), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the 528/532 field pair to sub_004798A0, then calls sub_003BD250 and hands its result
    /// in register 4, with the field at offset 524 in register 5, to sub_003BFF60. Nothing here
    /// sets arguments for sub_003BD250, so it sees registers as sub_004798A0 left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00432910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432910u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 528u))));
        ctx->SetU64(31, 4401452ul);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 532u))));
        sub_004798A0(ctx, ram);
        ctx->SetU64(31, 4401460ul);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 524u))));
        ctx->SetU64(31, 4401472ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed value at offset 4 of the structure in register 4 and calls sub_003DC908 on
    /// the member at offset 832 with 2. It then calls sub_003C0480 on the structure only when bit 0
    /// of the caller's register 5 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00432950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432950u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // The stored constant is built in two steps: 5242880 + 13248 = 5256128.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 13248));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Register 16 keeps the caller's register 5 and register 17 keeps the structure pointer,
        // so both survive the call to sub_003DC908.
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(2));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 832));
        ctx->SetU64(31, 4401536ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // Only bit 0 of the second argument counts: 1 or 3 lead to the sub_003C0480 call, 0 or 2
        // do not.
        ctx->SetU64(16, unchecked(ctx->GetU64(16) & 1ul));
        bool flagClear = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored once the bit is tested, since its value is no longer needed; the
        // taken branch restores it again from the same slot after its call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        if (!flagClear)
        {
            ctx->SetU64(31, 4401556ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Stores fixed values at offsets 8 and 44 of the structure in register 4 and drains a linked
    /// chain headed at offset 104. It resets members through sub_003DC558, sub_003DC908 and
    /// sub_003E2148. It then rewrites offset 8 and, as in sub_00432950, calls sub_003C0480 on the
    /// structure when bit 0 of register 5 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_004329A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004329A8u, ctx, ram)) return;
        // An 80-byte frame holds registers 16 to 19 at offsets 64, 48, 32 and 16 and register 31
        // at offset 0; the exit restores them from the same slots.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        ctx->SetS32(3, 5242880);
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // Offset 8 gets 5242880 + 13392 = 5256272 and offset 44 gets 5242880 + 13360 = 5256240;
        // offset 8 is overwritten again near the end.
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 13392));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 13360));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(3));
        // Register 18 points at offset 100, so the chain head read below is at offset 104 and the
        // field cleared after the loop is at offset 108.
        ctx->SetS32(18, unchecked(ctx->GetS32(17) + 100));
        ctx->SetU64(31, 4401640ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 44u), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 48u))));
        ctx->SetU64(31, 4401652ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // Clears the word at the fixed address 4849664 + 1664 = 4851328, which lies outside the
        // structure.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 112));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 1664u), ctx->GetU32(0));
        ctx->SetU64(31, 4401672ul);
        ctx->SetS32(5, 2);
        sub_003DC558(ctx, ram);
        // Register 16 holds the current chain node; a head of 0 means an empty chain and skips the
        // loop.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
        if ((!(ctx->GetU64(16) == ctx->GetU64(0))))
        {
            // Each pass unlinks the node before processing it: the node's first word is taken as
            // the next link and written to offset 104, so the head always points at what remains.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            while (true)
            {
                ctx->SetU64(31, 4401696ul);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), ctx->GetU32(2));
                sub_003BD250(ctx, ram);
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4401708ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_003BFF60 receives the result of sub_003BD250 in register 4 and the detached
                // node in register 5, the same pairing used with the field at offset 48 above.
                sub_003BFF60(ctx, ram);
                // The head is re-read from memory instead of reusing the link just stored, so any
                // change the callees make at offset 104 is followed; the loop ends only when it
                // reads 0.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
                if ((ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            }
        }
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 8u), ctx->GetU32(0));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 76));
        ctx->SetU64(31, 4401736ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 52));
        ctx->SetU64(31, 4401748ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 12));
        ctx->SetU64(31, 4401760ul);
        // The second argument to sub_003E2148 is 0, taken from register 0.
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003E2148(ctx, ram);
        ctx->SetS32(2, 5242880);
        // Register 19 has held the caller's second argument since entry; only its bit 0 decides
        // the final call.
        ctx->SetU64(3, unchecked(ctx->GetU64(19) & 1ul));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 6944));
        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
        // This store happens before the conditional call, so sub_003C0480 sees offset 8 holding
        // 5242880 + 6944 = 5249824.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(2));
        if (!flagClear)
        {
            ctx->SetU64(31, 4401788ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Makes two indirect calls through a table whose pointer is the word at offset 52 of the
    /// structure in register 4. Between them it calls sub_00411110 with the structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00432A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432A98u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // ORing -65536 with 65535 sets all low 32 bits, leaving -1 in register 5 for the indirect
        // calls.
        ctx->SetS32(5, unchecked((int)-65536));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65535ul));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 17 is the address of the offset-52 field itself and serves as the base of each
        // adjusted argument.
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 52));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 52u))));
        // Each table entry pairs a signed 16-bit adjustment with a 32-bit target, at +16/+20 for
        // the first call and +24/+28 for the second. The argument is the field address plus the
        // adjustment, so an adjustment of -52 passes the structure itself.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4401868ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        ctx->SetU64(31, 4401876ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00411110(ctx, ram);
        // The table pointer is read again after the first indirect call and sub_00411110, so if
        // either changed offset 52 the second target comes from the new table.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 52u))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4401896ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003E2200 on the member at offset 12 with 90, 16384 and 0, runs sub_003E23D0 on
    /// that member only when sub_003E2200 returns nonzero, then always calls sub_0035C488 with two
    /// zeros. Register 2 returns 1 when sub_003E23D0 ran and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00432B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432B00u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Register 16 will be the structure plus 12, so the store at its offset 28 writes 5242880
        // + 8768 = 5251648 at offset 40 of the structure.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 8768));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(16, unchecked(ctx->GetS32(4) + 12));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 17 starts at 0 and becomes 1 only inside the branch, which makes it the return
        // value.
        ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 28u), ctx->GetU32(2));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, 90);
        ctx->SetS32(6, 16384);
        ctx->SetU64(31, 4401976ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003E2200(ctx, ram);
        // Register 4 is loaded before the test, so the branch call gets the member pointer without
        // another move.
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if ((!(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetU64(31, 4401992ul);
            ctx->SetS32(17, 1);
            sub_003E23D0(ctx, ram);
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 4402004ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0035C488(ctx, ram);
        // The return value is copied from register 17 after sub_0035C488, so that call's own
        // register 2 result is discarded.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003DC6C0 on the member at offset 112 of the structure in register 4, then
    /// sub_003E2470 and sub_003E0CD0, in that order, on the member at offset 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00432B70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432B70u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4402056ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 112));
        sub_003DC6C0(ctx, ram);
        // Register 16 moves from the structure to its offset-12 member and is copied into register
        // 4 before each of the two following calls, so the second call does not depend on what the
        // first leaves in register 4.
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 12));
        ctx->SetU64(31, 4402068ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003E2470(ctx, ram);
        ctx->SetU64(31, 4402076ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003E0CD0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
