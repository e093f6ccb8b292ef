/*
 * Saves registers, then makes five calls through one function slot of the object passed in
 * register 4. These calls fill bytes in a 96-byte stack frame. Bytes 4 and 5 are then passed to
 * sub_00192000 after sub_00192088 runs on the object in register 5. Bytes 2 and 3 are stored into
 * that object's first two bytes. A last call through the same slot runs only when the word at
 * offset 12 of that object is non-zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer and register 31 as the return address. Registers 16
    /// to 19 and 31 are spilled on entry and reloaded before OnReturn, so the caller sees them
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0018D078(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x18D078u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Registers 18 and 19 hold the two arguments across every call below; adding register 0,
        // which reads as zero in MIPS, makes a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // The first call's buffer is the frame base, with the count 2 already set in register 6.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Each dispatch re-reads the table pointer at offset 40 of the first argument. It takes a
        // signed 16-bit adjustment from table offset 24 and the target from offset 28. For
        // example, adjustment -8 on object 0x1000 passes 0x0FF8 in register 4.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        var __target_1 = ctx->GetU32(2);
        // Before each indirect call, register 31 is given the address of the step that follows it.
        ctx->SetU64(31, 0x18D0B4u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target_1, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
        // OR-ing 2 into the frame base equals adding 2 while its low bits are zero. The next calls
        // target bytes 3, 4 and 5 in the same way, each with count 1.
        ctx->SetU64(5, ctx->GetU64(29) | 0x2u);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        var __target_2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x18D0D0u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target_2, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
        ctx->SetU64(5, ctx->GetU64(29) | 0x3u);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        var __target_3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x18D0ECu);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target_3, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
        ctx->SetU64(5, ctx->GetU64(29) | 0x4u);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        var __target_4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x18D108u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target_4, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
        ctx->SetU64(5, ctx->GetU64(29) | 0x5u);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        var __target_5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x18D124u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target_5, ctx, ram);
        // Bytes 4 and 5 go into registers 17 and 16. From there they become the second and third
        // arguments of sub_00192000.
        ctx->SetZ32(17, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18D134u);
        ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 5u));
        sub_00192088(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18D144u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00192000(ctx, ram);
        // Bytes 2 and 3, filled by the calls above, become the first two bytes of the second
        // argument.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2u));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3u));
        // The word at offset 12 both gates the final dispatch and becomes its third argument. When
        // it is zero, the slot is called only five times.
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)(ctx->GetU32(2)));
        var __branch_1 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1u, (byte)(ctx->GetU32(3)));
        if (!__branch_1)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)));
            // This call's second argument is the word at offset 4 of the same object.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            var __target_7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x18D174u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target_7, ctx, ram);
        }
        // The first argument is returned unchanged in register 2.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Releases the 96 bytes reserved on entry, then hands the reloaded return address to
        // OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
