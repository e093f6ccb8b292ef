/*
 * Each function reads and writes a shared CPU register context and a byte RAM array, following a
 * register calling convention. Register 29 is moved down to make a stack frame. Register 31 holds
 * the return address and is saved before any call. Arguments arrive in registers 4 to 7, and
 * results come back in register 2. Every function starts with RuntimeDispatcher.CheckEntry and
 * stops at once if it reports true, and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 * Several functions take a helper's register 2 result as a pointer, store values at fixed offsets
 * inside it and return it.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiled functions generated from PS2 ELF.
/// </summary>
public static partial class RecompiledFunctions
{
    
    /// <summary>
    /// Has no frame because it calls nothing and leaves register 31 untouched. It sets register 2
    /// to 1 and returns; sub_00410B20 has the same body.
    /// </summary>
    public static unsafe void sub_004109C8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x004109c8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Forwards to sub_003BD340, leaving argument registers as received. It needs a 16-byte frame
    /// only to keep its own return address in register 31, because the call overwrites it.
    /// </summary>
    public static unsafe void sub_004109D0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x004109d0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-16)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address just after the call, so the callee's return target is
        // this point and not this function's caller.
        ctx->SetU64(31, 0x4109e0ul);
        sub_003BD340(ctx, ram);
        // Restores the caller's return address from offset 0 of the frame; without this, OnReturn
        // would go to 0x4109e0.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Keeps incoming registers 5 and 7 in 17 and 18 across the calls. It passes sub_003BD250's
    /// result through sub_003BFB58 and sub_00450588, then stores the old register 7 value at offset
    /// 8 of the resulting pointer. It then calls sub_0043C548 with that pointer, the old register 5
    /// and zero, and returns the pointer in register 2.
    /// </summary>
    public static unsafe void sub_004109F0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x004109f0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        // Registers 16 to 18 are saved as full 128-bit values at offsets 48, 32 and 16 of the
        // 64-byte frame, because this function overwrites them and must hand them back unchanged.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x410a10ul);
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // sub_003BFB58 receives sub_003BD250's result in register 4, 60 in register 5 and zero in
        // register 6; adding register 0 is a copy, since it reads as zero.
        ctx->SetS32(5, 60);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410a20ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x410a28ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00450588(ctx, ram);
        // The pointer is parked in register 16 because register 2 is not kept across sub_0043C548,
        // while register 16 survives and is returned afterwards.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410a40ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0043C548(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Takes an object pointer in register 4 (kept in 16) and a flags word in register 5 (kept in
    /// 17). It runs a fixed sequence of helper calls on sub-objects at known offsets and rewrites
    /// two words of the object along the way. sub_00410C30 has the same body.
    /// </summary>
    public static unsafe void sub_00410A60(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410a60u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-48)));
        // 5242880 + 7832 gives 5250712 (0x501E98), which is stored into the word at offset 3380 of
        // the object.
        ctx->SetS32(2, 5242880);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 7832));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        // sub_00412288 runs only when the word at offset 68 is nonzero; register 4 still holds the
        // object pointer, so that is its argument.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool cond9 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond9)
        {
            ctx->SetU64(31, 0x410a94ul);
            sub_00412288(ctx, ram);
        }
        // Calls sub_00413E28 on the sub-object at offset 3352, passing the word 12 bytes into it
        // (object offset 3364) as the second argument.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 3352));
        ctx->SetU64(31, 0x410aa0ul);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 3332));
        ctx->SetU64(31, 0x410aacul);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 84));
        ctx->SetU64(31, 0x410ab8ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // sub_003DE4A8 receives the address of offset 64 and, as its second argument, the word
        // currently stored there.
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x410ac4ul);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 64));
        sub_003DE4A8(ctx, ram);
        // 5242880 - 6976 gives 5235904 (0x4FE4C0), written to offset 0 of the object. This happens
        // before the two sub_003DC908 calls on offset 24 and on the object itself, each with 2.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 24));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -6976));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x410adcul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410ae8ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // Bit 0 of the saved flags decides whether sub_003C0480 is called on the object: flags 3
        // calls it, flags 2 skips it. In the skip path, register 2 returns as 0, the masked bit.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x410afcul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Register 17 and the return address are restored from the frame, and register 29 goes
        // back up by 48, on both branches.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Sets register 2 to 1 with no frame or call, the same as sub_004109C8.
    /// </summary>
    public static unsafe void sub_00410B20(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410b20u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Forwards to sub_003BD520 with the incoming arguments, saving and restoring register 31
    /// around the call in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_00410B28(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410b28u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-16)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x410b38ul);
        sub_003BD520(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Keeps incoming registers 5 and 7 in 18 and 17. It calls sub_00412C50 with 5767168 + 21856 =
    /// 5789024 (0x585560) in register 4, 176 in register 5 and 8 in register 6, leaving register 7
    /// as received. The result goes through sub_0043C858, then the old register 7 is stored at
    /// offset 8. It calls sub_0043D3F0 with the pointer and the old register 5, and returns the
    /// pointer.
    /// </summary>
    public static unsafe void sub_00410B48(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410b48u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-64)));
        ctx->SetS32(4, 5767168);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(6, 8);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 176);
        ctx->SetU64(31, 0x410b78ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 21856));
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 0x410b80ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0043C858(ctx, ram);
        // Register 16 keeps the pointer across sub_0043D3F0 so it can be returned in register 2
        // afterwards.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
        ctx->SetU64(31, 0x410b94ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0043D3F0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Forwards to sub_0040CDE0, saving and restoring register 31 around the call in a 16-byte
    /// frame.
    /// </summary>
    public static unsafe void sub_00410BB0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410bb0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-16)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x410bc0ul);
        sub_0040CDE0(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Forwards to sub_003BD340 exactly as sub_004109D0 does, differing only in the return address
    /// it sets.
    /// </summary>
    public static unsafe void sub_00410BD0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410bd0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-16)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x410be0ul);
        sub_003BD340(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Works on the sub-object at offset 84 of the object in register 4. It asks sub_00413CA0 about
    /// it and returns 0 if that result is zero. Otherwise it returns whatever sub_00413C80 gives
    /// for the same sub-object with 25 as the second argument.
    /// </summary>
    public static unsafe void sub_00410BF0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410bf0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, (int)(ctx->GetS32(4) + 84));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x410c08ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00413CA0(ctx, ram);
        bool cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reloaded from register 16 because sub_00413CA0 need not preserve it, and
        // sub_00413C80 needs the offset-84 pointer again.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x410c20ul);
            ctx->SetS32(5, 25);
            sub_00413C80(ctx, ram);
        }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Same steps as sub_00410A60: it stores 5250712 at offset 3380, calls sub_00412288 if offset
    /// 68 is nonzero, runs the fixed helper sequence, writes 5235904 at offset 0, and calls
    /// sub_003C0480 when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00410C30(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410c30u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-48)));
        ctx->SetS32(2, 5242880);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 7832));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool cond9 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond9)
        {
            ctx->SetU64(31, 0x410c64ul);
            sub_00412288(ctx, ram);
        }
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 3352));
        ctx->SetU64(31, 0x410c70ul);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 3332));
        ctx->SetU64(31, 0x410c7cul);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 84));
        ctx->SetU64(31, 0x410c88ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x410c94ul);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 64));
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 24));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -6976));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x410cacul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410cb8ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x410cccul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    /// <summary>
    /// Takes an object in register 5 (kept in 18) and values in registers 6 and 7 (kept in 20 and
    /// 21). Through the pointer at object offset 40 it finds a function address and a signed
    /// adjustment, calls it, and builds a new record from the result. A second call through the
    /// same pointer finishes the work, and the new record is returned in register 2. Six
    /// callee-saved registers are spilled, so the frame is 112 bytes.
    /// </summary>
    public static unsafe void sub_00410CF8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00410cf8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-112)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // Register 3 gets the pointer stored at offset 40 of the object. From it, the halfword at
        // offset 48 is a signed adjustment to the object pointer and the word at offset 52 is the
        // address to call.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        // The short cast sign-extends, so a stored 0xFFF8 gives -8 and the callee receives the
        // object address minus 8.
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint fn = ctx->GetU32(2);
        ctx->SetU64(31, 0x410d38ul);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(fn, ctx, ram);
        ctx->SetU64(31, 0x410d40ul);
        // The indirect call's result is kept in register 19; it is stored later at offset 24 of
        // the new record and used to derive offset 28.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Register 17 becomes result + incoming register 6 - 1; for example, 100 and 10 give 109,
        // stored at offset 28.
        ctx->SetS32(17, (int)(ctx->GetS32(19) + ctx->GetS32(20)));
        ctx->SetS32(5, 32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410d58ul);
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        // As in sub_004109F0, sub_003BFB58 receives sub_003BD250's result, 32 and zero.
        sub_003BFB58(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x410d64ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00452410(ctx, ram);
        ctx->SetS32(3, 5242880);
        // The new record gets the first call's result at offset 24, the computed value at 28,
        // incoming register 7 at 8 and the object at 20. The word at offset 0 gets 5242880 + 7936
        // = 5250816 (0x501F00).
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(19));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 7936));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(21));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(18));
        ctx->SetS32(6, 1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // The pointer at offset 40 is read again instead of reusing register 3, since the calls in
        // between need not preserve register 3.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        // The second call uses the halfword at offset 40 and the function word at offset 44.
        // Register 4 is the adjusted object, register 5 the incoming register 6 value and register
        // 6 is 1; its own result is dropped in favor of the record pointer.
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint fn2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x410d9cul);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(fn2, ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // All six spilled registers and the return address are reloaded from the frame before
        // register 29 is moved back up by 112.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
