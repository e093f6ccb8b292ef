/*
 * Runs one guest routine over the CpuContext register file and guest RAM. It reserves a 0xA0-byte
 * stack frame through register 29, saves registers 16–19 and 31, and keeps its two arguments in 16
 * and 18. It calls sub_0015A078, and only when that returns nonzero and the pointer read from
 * 0x510000+0x4EA8 gives a nonzero word at offset 8 does it run a chain of direct calls and
 * indirect calls through function pointers read from guest memory, copying 12-byte records between
 * structures and the frame. Every path past the entry check ends by restoring the saved registers,
 * releasing the frame and handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2: 0x00155E58</summary>
    public static void sub_00155E58(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns before touching the stack, so there is
        // nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x00155E58u, ctx, ram)) return;
        // Frame layout: 0x60–0x90 hold the 16-byte vectors of registers 19, 18, 17 and 16, and
        // 0x50 holds register 31. The area from 0x00 to 0x4F holds the records and buffers used
        // below.
        ctx->SetS32(29, ctx->GetS32(29) + -0xA0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
        // Register 0 reads as zero, so this and every later "x + register 0" is a plain copy. The
        // first argument moves from 4 into saved register 16 because 4 is reused for each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        // Before each direct or indirect call, register 31 is set to the address following that
        // call. The caller's own value was saved at 0x50 and comes back in the epilogue.
        ctx->SetU64(31, 0x00155E7Cul);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        sub_0015A078(ctx, ram);
        // sub_0015A078 returns its result in register 2. A zero result skips all the work and goes
        // straight to the epilogue.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 0x510000);
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            // Register 19 defaults to zero. It takes the word at offset 8 only when the pointer
            // loaded from 0x510000+0x4EA8 is nonzero, so a null pointer acts like a zero field.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EA8u));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            }
            ctx->SetU64(31, 0x00155EA0ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // When 19 is zero, only sub_00248BE0(frame base, 2) runs. The same call with 2 ends
            // every path that got past the first check.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x00156014ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x00155EB0ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B708(ctx, ram);
                // sub_00151AE8 receives sub_0015A078's result (register 17) and the pointer just
                // returned by sub_0017B708 for the second argument.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00155EBCul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00151AE8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x490000 is loaded before the test. The branch below keeps it in 17 as a base
                // for offset 0x1FE8, since 17's earlier value is no longer needed.
                ctx->SetS32(2, 0x490000);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00155ED4ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1FE8u));
                    // Register 7 picks an object. It takes the word at offset 0x14 of the result
                    // when that word is nonzero. Otherwise it takes the word at 0x14 of the
                    // pointer at 0x18, or zero when that pointer is null.
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x18u));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
                        }
                    }
                    // The entry at offset 0x4C of that object drives an indirect call. Its signed
                    // 16-bit value at 0x10 is added to the object pointer to form the first
                    // argument, and its word at 0x14 is the target. The second argument is the
                    // word at 0x490000+0x1FE8 and the third is zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4Cu));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                    ctx->SetU64(31, 0x00155F1Cul);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // The same adjust-and-call pattern runs on the object at 0x490000+0x1FE8
                    // through its pointer at 0x60. Here it uses the entry at 0x130/0x134 with
                    // second argument 8, and later the entry at 0x170/0x174 with second argument
                    // first-argument+0x1C.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1FE8u));
                    ctx->SetS32(5, 8);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x60u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x130u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x134u));
                    ctx->SetU64(31, 0x00155F38ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    // This clears offsets 0x10C and 0x110 of the first argument's structure. It
                    // then copies 12 bytes from 0x510000-0x5430 to its offset 0x1C: each
                    // left/right pair moves an unaligned 8-byte doubleword, and a 32-bit load and
                    // store move the last 4 bytes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10Cu, ctx->GetU32(0));
                    ctx->SetS32(2, 0x510000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x110u, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 0x1C);
                    ctx->SetS32(7, ctx->GetS32(2) - 0x5430);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x1Cu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x24u, ctx->GetU32(4));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1FE8u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x60u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x170u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x174u));
                    ctx->SetU64(31, 0x00155F7Cul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    ctx->SetU64(31, 0x00155F84ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_0017B720, called on the second argument, returns a pointer. The 12 bytes
                    // it points to are copied the same way into frame 0x20–0x2B.
                    sub_0017B720(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x27u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x20u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28u, ctx->GetU32(4));
                    ctx->SetS32(16, ctx->GetS32(29) + 0x30);
                    ctx->SetS32(5, ctx->GetS32(29) + 0x10);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The three words pass through FPU registers into frame 0x10 in a new order:
                    // 0x24 goes to 0x10, 0x20 to 0x14, and 0x28 to 0x18. For example, a record (a,
                    // b, c) at 0x20 becomes (b, a, c) at 0x10.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x00155FC4ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetFpuBits(2));
                    // Register 16 now holds frame+0x30, not the first argument; the epilogue
                    // restores it. The calls run in this order: sub_002489D0(frame+0x30,
                    // frame+0x10), then sub_00248C08(frame, frame+0x30), then
                    // sub_00248BE0(frame+0x30, 2).
                    sub_002489D0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00155FD0ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00248C08(ctx, ram);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00155FDCul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(31, 0x00155FE4ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001542A8(ctx, ram);
                    // sub_003484D0 receives four arguments: the word held in 19, the object at
                    // 0x490000+0x1FE8, sub_001542A8's result, and frame+0x40. That frame slot
                    // holds the two words from offsets 8 and 0xC of the second argument.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xCu));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1FE8u));
                    ctx->SetS32(7, ctx->GetS32(29) + 0x40);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 0x00156008ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44u, ctx->GetFpuBits(1));
                    sub_003484D0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00156014ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                }
            }
        }
        // The epilogue reloads registers 16–19 and 31 from the slots they were saved in. It then
        // releases the 0xA0 bytes and passes the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
