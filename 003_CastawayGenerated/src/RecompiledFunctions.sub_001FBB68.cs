/*
 * Initializes the object whose address arrives in a0 (GPR 4), using a second object passed in a1
 * (GPR 5), and returns the first object in v0 (GPR 2). It clears a halfword and several word
 * slots, stores fixed addresses and a pointer reached through a1, and caches three halfwords at
 * offsets 14, 16 and 18. Those halfwords come from sub_00215868 on a1+132 with keys 41, 15 and 39.
 * sub_001FBD38 and sub_001FBE58 later pass the same three halfwords, with the same keys, to
 * sub_00215D90. It finishes by calling sub_001FBC40 on the new object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FBB68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before it touches the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x001FBB68u, ctx, ram)) return;
        // GPR 29 is the stack pointer. The 96-byte frame holds s0–s2 as full 128-bit values at
        // sp+80, +64 and +48 and the return address at sp+32, and all of them are restored before
        // the matching +96.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        ctx->SetS32(2, unchecked(0 + 0x4C0000)); // lui
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(16)); // sq
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -0x4BA0)); // addiu
        // s0 (GPR 16) keeps a0, the object being filled, across every call below. Adding GPR 0,
        // which always reads as zero, is a plain register copy.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(18)); // sq
        // a2 = -1. Only its low byte, 0xFF, is stored, at offset 12.
        ctx->SetS32(6, unchecked(0 + -1)); // addiu
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetU64(31)); // sd
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // addu
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16)), (ushort)ctx->GetU32(0)); // sh
        // s1 = a1 + 132, the first argument of each of the three lookups below.
        ctx->SetS32(17, unchecked(ctx->GetS32(18) + 132)); // addiu
        // Offset 4 gets a first fixed address here. A second address overwrites it before
        // sub_001FBC40 runs, so only the later value remains.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetU32(2)); // sw
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu
        ctx->SetS32(5, unchecked(0 + 41)); // daddiu
        // Follows the pointer at a1+232. The word at its +28 goes to offset 8 in the delay slot of
        // the jump below.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 232)))); // lw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28)))); // lw
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 12), (byte)ctx->GetU32(6)); // sb
        // ra is set to the guest address after the call's delay slot. The store that follows is
        // that delay-slot instruction, so it runs before the call.
        ctx->SetU64(31, unchecked((ulong)(2079672))); // jal
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8), ctx->GetU32(2)); // sw
        sub_00215868(ctx, ram);
        // sub_00215868 returns a pointer in v0. The halfword it points to is written to offset 14
        // during the next call's delay slot.
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))))); // lhu
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu
        ctx->SetS32(5, unchecked(0 + 15)); // daddiu
        ctx->SetU64(31, unchecked((ulong)(2079692))); // jal
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 14), (ushort)ctx->GetU32(3)); // sh
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))))); // lhu
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu
        ctx->SetS32(5, unchecked(0 + 39)); // daddiu
        ctx->SetU64(31, unchecked((ulong)(2079712))); // jal
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 16), (ushort)ctx->GetU32(3)); // sh
        sub_00215868(ctx, ram);
        // The third result (key 39) reaches offset 18 a few steps later, after a0 has been moved
        // to offset 20.
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))))); // lhu
        // a0 = object+20, so the two stores through a0 clear offsets 28 and 24. With the store at
        // 20, this zeroes the words at 20, 24 and 28.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 20)); // addiu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20), ctx->GetU32(0)); // sw
        ctx->SetS32(2, unchecked(0 + 0x4C0000)); // lui
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 18), (ushort)ctx->GetU32(3)); // sh
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -0x4CB0)); // addiu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8), ctx->GetU32(0)); // sw
        // v1 = object+36, and offsets 36, 40 and 44 are zeroed the same way. sub_001FBC40 reads 36
        // and 40 as the start and end of a list of 4-byte entries.
        ctx->SetS32(3, unchecked(ctx->GetS32(16) + 36)); // addiu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(0)); // sw
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetU32(2)); // sw
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 36), ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8), ctx->GetU32(0)); // sw
        ctx->SetU64(31, unchecked((ulong)(2079776))); // jal
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4), ctx->GetU32(0)); // sw
        // The call receives a0 = the object and a1 = the original second argument, kept in s2.
        sub_001FBC40(ctx, ram);
        // Returns the object in v0. The saved registers and ra are restored before OnReturn
        // resumes at ra.
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 32))); // ld
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
