/*
 * Nine methods that work on guest registers through ctx and guest memory through ram. Each one
 * first offers its own entry address to RuntimeDispatcher.CheckEntry. Register 4 and register 5
 * carry the incoming values, register 2 carries a result back, register 29 is the stack pointer
 * and register 31 holds the return address passed to OnReturn. Methods that make calls save
 * registers 16, 17 and 31 in a stack frame and restore them before returning, so those registers
 * keep their values across calls. Several methods take a table pointer from the structure in
 * register 5, then read a signed 16-bit offset and a call target from that table, and pass
 * structure-plus-offset, a destination and a byte count to CallIndirect; sub_00405380 and
 * sub_00405418 call sub_004054B0 first and do this only when a 16-bit value at a fixed address is
 * zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a 16-bit value at a fixed address and, only when it is zero, makes four indirect calls
    /// with destination/count pairs of +4/4, +8/4, +12/2 and +14/2 inside the block at register 4.
    /// </summary>
    public static unsafe void sub_00405218(CpuContext* ctx, byte* ram)
    {
        // 4215320 is 0x00405218, the value in the method's name; when CheckEntry returns true the
        // whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(4215320u, ctx, ram)) return;
        // Prologue: SP -= 48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The large unsigned offset added to this base wraps modulo 2^32, so the halfword is read
        // from 6029312 - 27738 = 6001574.
        ctx->SetS32(2, 6029312);
        // Registers 16 and 17 go to sp+32 and sp+16 and come back from the same slots at the end;
        // a change to the frame size has to move all these offsets together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy: from here on register 16 holds
        // the second argument and register 17 the first.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294939558u));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // bc2 is true when the halfword is non-zero, and that skips all four calls.
        bool bc2 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The return address is saved before the first call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bc2)
        {
            // Each call repeats the lookup: the word at +40 of the register-16 structure points to
            // a table, whose halfword at +24 is the offset and whose word at +28 is the target;
            // because it is re-read each time, a change made by an earlier call is seen by the
            // next.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            // The (short) cast sign-extends, so a stored 0xFFF0 becomes -16 before it is added to
            // register 16.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar2 = ctx->GetU32(2);
            // The address of the instruction after this call site is left in register 31 as the
            // callee's return address.
            ctx->SetU64(31, 4215384ul);
            // The offset is added only after the target has been taken into dispatchVar2, because
            // register 4 held the raw offset until now.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar3 = ctx->GetU32(2);
            ctx->SetU64(31, 4215412ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar3, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 12);
            // The last two calls pass 2 bytes, for the halfwords at +12 and +14.
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar4 = ctx->GetU32(2);
            ctx->SetU64(31, 4215440ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar4, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 14);
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar5 = ctx->GetU32(2);
            ctx->SetU64(31, 4215468ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar5, ctx, ram);
        }
        // Both the skip path and the call path restore registers 16, 17 and 31 and release the 48
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 5242880 + 2224 = 5245104 into the first word of the block at register 4 and zeroes
    /// the words at +4 and +8; it makes no calls, so it builds no frame.
    /// </summary>
    public static unsafe void sub_004052C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4215496u, ctx, ram)) return;
        ctx->SetS32(3, 5242880);
        // Register 2 receives the block address as the result.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 2224);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the words at +4, +12 and +16 of the block at register 4 into stack slots sp, sp+4 and
    /// sp+8. After each copy it makes an indirect 4-byte call whose destination is that slot, using
    /// the table at +24 of the register-5 structure with offset at +56 and target at +60.
    /// </summary>
    public static unsafe void sub_004052E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4215528u, ctx, ram)) return;
        // Prologue: SP -= 64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 5 starts as sp itself, the first slot.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // Each slot is filled before its call, so the callee reads the staged word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        var dispatchVar6 = ctx->GetU32(2);
        ctx->SetU64(31, 4215588ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(dispatchVar6, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // OR with 4 (and with 8 below) equals adding only while the low four bits of sp are clear.
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        var dispatchVar7 = ctx->GetU32(2);
        ctx->SetU64(31, 4215624ul);
        // Register 7 was loaded earlier; the store still lands before the call that reads it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(dispatchVar7, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        var dispatchVar8 = ctx->GetU32(2);
        ctx->SetU64(31, 4215660ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(dispatchVar8, ctx, ram);
        // Restores from sp+48, sp+32 and sp+16, matching the 64-byte layout above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_004054B0 with register 4 unchanged. Then, if the halfword at 6029312 - 27698 =
    /// 6001614 is zero, it makes three indirect 4-byte calls with destinations at +4, +12 and +16
    /// of the register-4 block, using the table at +24 of the register-5 structure with offset at
    /// +48 and target at +52.
    /// </summary>
    public static unsafe void sub_00405380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4215680u, ctx, ram)) return;
        // Prologue: SP -= 48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4215708ul);
        // Register 16 takes the second argument before the call; sub_004054B0 restores register 16
        // before returning, so the value survives.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_004054B0(ctx, ram);
        ctx->SetS32(2, 6029312);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294939598u));
        bool bc4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        if (bc4)
        {
            // Register 16 is restored separately in each branch, and the restore of registers 17
            // and 31 after the branch is shared.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            var dispatchVar9 = ctx->GetU32(2);
            ctx->SetU64(31, 4215752ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar9, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetS32(5, ctx->GetS32(17) + 12);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            var dispatchVar9b = ctx->GetU32(2);
            ctx->SetU64(31, 4215780ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar9b, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetS32(5, ctx->GetS32(17) + 16);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            var dispatchVar10 = ctx->GetU32(2);
            ctx->SetU64(31, 4215808ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar10, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works the same way as sub_00405380, except that the table pointer comes from +40 and the
    /// offset and target from +24 and +28, the slots sub_00405218 uses.
    /// </summary>
    public static unsafe void sub_00405418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4215832u, ctx, ram)) return;
        // Prologue: SP -= 48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4215860ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_004054B0(ctx, ram);
        ctx->SetS32(2, 6029312);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294939598u));
        bool bc6 = !(ctx->GetU64(3) == ctx->GetU64(0));
        if (bc6)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar11 = ctx->GetU32(2);
            ctx->SetU64(31, 4215904ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar11, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 12);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar12 = ctx->GetU32(2);
            ctx->SetU64(31, 4215932ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar12, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(5, ctx->GetS32(17) + 16);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var dispatchVar13 = ctx->GetU32(2);
            ctx->SetU64(31, 4215960ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchVar13, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the word at +8 of the block at register 4 is non-zero, passes it to sub_004525B8 and then
    /// clears it; a zero word means nothing is called, so two calls in a row reach sub_004525B8
    /// only once.
    /// </summary>
    public static unsafe void sub_004054B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4215984u, ctx, ram)) return;
        // Prologue: SP -= 32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 now holds the word itself, and it is also the argument for the call below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool bc7 = !(ctx->GetU64(4) == ctx->GetU64(0));
        if (!bc7)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 4216020ul);
            sub_004525B8(ctx, ram);
            // The clearing happens after the call returns, through register 16, which survives the
            // call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises sp by 16 and goes straight into sub_004054F0 without calling OnReturn itself;
    /// sub_004054F0 returns using the register 31 that was held on entry here.
    /// </summary>
    public static unsafe void sub_004054E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4216040u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_004054F0(ctx, ram);
    }

    /// <summary>
    /// Stores 5242880 + 2136 = 5244016 into the block's first word, calls sub_003DAAE8 with
    /// block+16 and 237, then sub_0040C770 with block+32, and finally sets +12 to 1 and +4 and +8
    /// to 0.
    /// </summary>
    public static unsafe void sub_004054F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4216048u, ctx, ram)) return;
        // Prologue: SP -= 32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 2136);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 16);
        ctx->SetS32(5, 237);
        ctx->SetU64(31, 4216088ul);
        // The first word is written before the first call, so the callees already see it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DAAE8(ctx, ram);
        ctx->SetU64(31, 4216096ul);
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        sub_0040C770(ctx, ram);
        ctx->SetS32(3, 1);
        // Register 2 gets the block address only after both calls, so a value a callee leaves
        // there cannot replace it.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 5244016, the value sub_004054F0 stores, into the block's first word, then calls
    /// sub_004055B8, sub_0040C788 with block+32 and 2, and sub_003DAB20 with block+16 and 2, the
    /// reverse of sub_004054F0's offset order. It then replaces the first word with 4915200 + 14048
    /// = 4929248.
    /// </summary>
    public static unsafe void sub_00405548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4216136u, ctx, ram)) return;
        // Prologue: SP -= 48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 2136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 4216176ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // Register 4 still holds the block address, so sub_004055B8 receives it.
        sub_004055B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 32);
        ctx->SetU64(31, 4216188ul);
        ctx->SetS32(5, 2);
        sub_0040C788(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 16);
        ctx->SetU64(31, 4216200ul);
        ctx->SetS32(5, 2);
        sub_003DAB20(ctx, ram);
        ctx->SetS32(2, 4915200);
        // Only bit 0 of the second argument is kept: a value of 3 leads to the call, 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool bc12 = !(ctx->GetU64(16) == ctx->GetU64(0));
        // The first word is replaced before the conditional call, so sub_003C0480 finds 4929248
        // there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (bc12)
        {
            ctx->SetU64(31, 4216228ul);
            // Register 4 is reloaded from register 17 because the earlier calls used register 4
            // for other addresses.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
