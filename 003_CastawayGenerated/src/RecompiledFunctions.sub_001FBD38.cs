/*
 * Takes an object in a0, a second argument in a1 and a 16-bit value in a2, and obtains another
 * object through a chain of calls. It hands that object the three halfwords cached at offsets 14,
 * 16 and 18 and returns it in v0. A first call through the object's function table (slot 24/28)
 * yields a value that passes through sub_00254590, sub_002215D0 and sub_00255750, along with words
 * loaded from two fixed globals. The last of these returns the result object. Its +132 part
 * receives the halfwords through sub_00215D90 with keys 41, 15 and 39, the keys sub_001FBB68 used
 * to fetch them. sub_00253C98 is then called on it with 1, and table slot 144/148 is called twice
 * with the same arguments.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FBD38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001FBD38u, ctx, ram)) return;
        // The 96-byte frame holds s0–s4 as 128-bit values at sp+80 down to sp+16 and ra at sp+0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96)); // addiu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(18)); // sq
        // s1 keeps the object across all calls.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(19)); // sq
        // s2 holds 0x510000, the base for the two loads of the same global word below, until the
        // result of sub_00255750 replaces it.
        ctx->SetS32(18, unchecked(0 + 0x510000)); // lui
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(20)); // sq
        // s3 = a2 shifted left 16 and then arithmetically right 16 by the sra below, giving its
        // low halfword sign-extended. For example, 0x0001FFFE becomes -2.
        ctx->SetS32(19, unchecked((int)ctx->GetU32(6) << 16)); // sll
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetS32(6, unchecked(0 + 0x510000)); // lui
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // addu
        // The uint offset wraps in 32-bit arithmetic. 4294944412 is 2^32 − 22884, so this reads
        // the word at 0x510000 − 22884 into s0.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4294944412)))); // lw
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))); // lw
        ctx->SetS32(19, unchecked(ctx->GetS32(19) >> 16)); // sra
        // The table call forms a0 from the object address plus the signed halfword at +24 and
        // calls the word at +28. Its v0 becomes a1 of sub_00254590.
        ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24)))); // lh
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28)))); // lw
        uint target = ctx->GetU32(2); // move
        ctx->SetU64(31, unchecked((ulong)(2080132))); // jal
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080144))); // jal
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu
        sub_00254590(ctx, ram);
        // Loads the global at 0x510000 − 22908, using the same wrap as above. a1 takes the
        // previous result and a2 = 0.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4294944388)))); // lw
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080160))); // jal
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu
        sub_002215D0(ctx, ram);
        // The same global word is loaded again because a0 is not preserved across sub_002215D0.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4294944388)))); // lw
        ctx->SetU64(31, unchecked((ulong)(2080172))); // jal
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu
        sub_00255750(ctx, ram);
        // s2 takes the object returned by sub_00255750, which is also this method's return value.
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // addu
        // Each sub_00215D90 call passes s2+132, a key and a signed halfword from the object: 41
        // with +14, 15 with +16, and 39 with +18.
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 14)))); // lh
        ctx->SetS32(16, unchecked(ctx->GetS32(18) + 132)); // addiu
        ctx->SetS32(5, unchecked(0 + 41)); // daddiu
        ctx->SetU64(31, unchecked((ulong)(2080196))); // jal
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 16)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080212))); // jal
        ctx->SetS32(5, unchecked(0 + 15)); // daddiu
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 18)))); // lh
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080228))); // jal
        ctx->SetS32(5, unchecked(0 + 39)); // daddiu
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        ctx->SetU64(31, unchecked((ulong)(2080240))); // jal
        ctx->SetS32(5, unchecked(0 + 1)); // daddiu
        // sub_00253C98 receives a0 = the new object and a1 = 1.
        sub_00253C98(ctx, ram);
        // Slot 144/148 of the object's table gets a0 = the adjusted object, a1 = s2, a2 = the
        // original a1 (s4) and a3 = the sign-extended a2 (s3).
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))); // lw
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // addu
        ctx->SetU64(7, unchecked(ctx->GetU64(19) + ctx->GetU64(0))); // addu
        ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 144)))); // lh
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 148)))); // lw
        target = ctx->GetU32(2); // move
        ctx->SetU64(31, unchecked((ulong)(2080272))); // jal
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The table pointer and every argument are reloaded for the second, identical call,
        // because v1 and a0–a3 are not kept across a call.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)))); // lw
        ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // addu
        ctx->SetU64(7, unchecked(ctx->GetU64(19) + ctx->GetU64(0))); // addu
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        ctx->SetS32(4, unchecked((int)(short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 144)))); // lh
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 148)))); // lw
        target = ctx->GetU32(2); // move
        ctx->SetU64(31, unchecked((ulong)(2080304))); // jal
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4))); // addu
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // s2, the object obtained above, is returned in v0.
        ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // addu
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32))); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
