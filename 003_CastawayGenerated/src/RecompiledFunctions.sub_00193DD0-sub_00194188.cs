using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* sub_00193DD0 @ 0x193dd0 */
    public static unsafe void sub_00193DD0(CpuContext *ctx, byte *ram)
    {
        // CheckEntry runs before the frame is pushed, so an early return leaves sp and ra
        // untouched. The routine writes a fixed word at +0xB8 of the object in a0. Only when bit 0
        // of a1 is set does it call sub_003C0480, with a0 unchanged and a1 = 1.
        if (RuntimeDispatcher.CheckEntry(0x193DD0, ctx, ram)) return;
        // 193dd0: addiu sp, sp, -0x10
        ctx->SetS32(29, (ctx->GetS32(29) + -0x10));
        // 193dd4: lui v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 193dd8: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 193ddc: addiu v0, v0, 0x2388
        ctx->SetS32(2, ctx->GetS32(2) + 9096);
        // 193de0: andi a1, a1, 0x1
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        // 193de4: beq a1, zero, 0x193e08
        bool b_193de4 = (ctx->GetU64(5) == (ulong)(0UL));
        // 193de8: sw v0, 0xb8(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xb8u, ctx->GetU32(2));
        // b_193de4 is captured before the store because that sw sits in the branch delay slot. The
        // field at +0xB8 is written whether or not bit 0 of a1 is set.
        if (!b_193de4)
        {
            // 193dec: jal 0x3c0480
            ctx->SetU64(31, 1654260ul);
            sub_003C0480(ctx, ram);
        }
        // 193df0: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 193df4: addiu sp, sp, 0x10
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        // Called only after ra is reloaded and sp popped, so it receives the caller's resume
        // address with the caller's stack in place.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 193df8: jr ra
        return;
    }

    /* sub_00193E10 @ 0x193e10 */
    public static unsafe void sub_00193E10(CpuContext *ctx, byte *ram)
    {
        // Writes a pair of words to +0x18 and +0x0 of the object in a0, calls sub_00194018 on it,
        // overwrites the same pair, then calls sub_00193000(object, 0). Only when bit 0 of a1 is
        // set does it pass sub_003BD250's result and the object to sub_003BFF60. a1 is kept in s0
        // because a1 is zeroed for sub_00193000.
        if (RuntimeDispatcher.CheckEntry(0x193E10, ctx, ram)) return;
        // 193e10: addiu sp, sp, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + -0x30));
        // 193e14: lui v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 193e18: sq s1, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // lui v1, 0x4b00
        ctx->SetS32(3, 4915200);
        // 193e2c: addiu v0, v0, 0x3028
        ctx->SetS32(2, ctx->GetS32(2) + 12328);
        // 193e34: addiu v1, v1, 0x3070
        ctx->SetS32(3, ctx->GetS32(3) + 12400);
        // 193e38: daddu s1, a0, zero
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(0UL));
        // 193e1c: sq s0, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // 193e20: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 193e24: daddu s0, a1, zero
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)(0UL));
        // 193e40: sw v0, 0x18(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(2));
        // 193e44: jal 0x194018
        ctx->SetU64(31, 1654340ul);
        // 193e4c: sw v1, 0x0(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(3));
        // The first pair of values at +0x18 and +0x0 is in place for the whole of this call. Both
        // are replaced right after it returns.
        sub_00194018(ctx, ram);
        // 193e50: lui v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 193e54: lui v1, 0x4b00
        ctx->SetS32(3, 4915200);
        // 193e58: addiu v0, v0, 0x3500
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        // 193e5c: addiu v1, v1, 0x33b0
        ctx->SetS32(3, ctx->GetS32(3) + 13232);
        // 193e60: sw v0, 0x18(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(2));
        // 193e64: daddu a0, s1, zero
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0UL));
        // 193e68: sw v1, 0x0(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(3));
        // 193e74: jal 0x193000
        ctx->SetU64(31, 1654376ul);
        // 193e78: daddu a1, zero, zero
        ctx->SetU64(5, ctx->GetU64(0) + (ulong)(0UL));
        sub_00193000(ctx, ram);
        // 193e7c: andi s0, s0, 0x1
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        // 193e80: beq s0, zero, 0x193eb8
        bool b_193e80 = (ctx->GetU64(16) == (ulong)(0UL));
        // 193e84: lq s0, 0x20(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // The flag test is captured before s0 is reloaded from the stack in the delay slot.
        // Testing after the reload would read the caller's s0 instead of bit 0 of a1.
        if (!b_193e80)
        {
            // 193e88: jal 0x3bd250
            ctx->SetU64(31, 1654396ul);
            sub_003BD250(ctx, ram);
            // 193e8c: daddu a0, v0, zero
            ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0UL));
            // 193e90: jal 0x3bff60
            ctx->SetU64(31, 1654408ul);
            // 193e94: daddu a1, s1, zero
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0UL));
            // s0 is restored again below because these calls may have changed it.
            sub_003BFF60(ctx, ram);
            // 193e98: lq s0, 0x20(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        }
        // 193e9c: lq s1, 0x10(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 193ea0: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 193ea4: addiu sp, sp, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 193ea8: jr ra
        return;
    }

    /* sub_00193EA0 @ 0x193ea0 */
    public static unsafe void sub_00193EA0(CpuContext *ctx, byte *ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x193EA0, ctx, ram)) return;
        // 193ea0: addiu sp, sp, -0x50
        ctx->SetS32(29, (ctx->GetS32(29) + -0x50));
        // 193ea4: ori a2, zero, 0x4
        ctx->SetS32(6, 4);
        // 193ea8: sq s2, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        // 193eac: sq s0, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        // 193eb0: sq s1, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        // 193eb4: daddu s1, a0, zero
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(0UL));
        // 193eb8: sd ra, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // 193ec0: daddu s2, a1, zero
        ctx->SetU64(18, ctx->GetU64(5) + (ulong)(0UL));
        // 193ec4: daddu a1, sp, zero
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)(0UL));
        // 193ec8: lw v1, 0x18(s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x18u)));
        // 193ecc: lw a3, 0x70(s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x70u)));
        // 193ed0: lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x38u)));
        // 193ed4: lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x3cu)));
        // 193ee0: sw a3, 0x0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(7));
        // 193ee4: daddu a0, s2, a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // 193ee8: jal 0x588400
        ctx->SetU64(31, 1654496ul);
        // This dispatch pattern is used three times. The word at +0x18 of the receiver points to a
        // table: its signed halfword at +0x38 is added to the receiver to form a0, and its word at
        // +0x3C is the target. Here a1 points at the stack word just filled from s1 + 0x70, and a2
        // is 4.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 193eec: lw a1, 0x1c(s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x1cu)));
        // 193ef0: jal 0x195e00
        ctx->SetU64(31, 1654508ul);
        // 193ef4: daddu a0, s2, zero
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0UL));
        sub_00195E00(ctx, ram);
        // 193ef8: lw a1, 0x50(s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x50u)));
        // 193efc: jal 0x3d96a8
        ctx->SetU64(31, 1654520ul);
        // 193f00: daddu a0, v0, zero
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0UL));
        // sub_00195E00's result is the receiver here. This call's result is kept in s0 for the
        // second dispatch and for sub_003D1970, and the caller's s0 is restored from the stack at
        // exit.
        sub_003D96A8(ctx, ram);
        // 193f04: daddu s0, v0, zero
        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(0UL));
        // 193f08: ori a1, sp, 0x4
        ctx->SetU64(5, ctx->GetU64(29) | (ulong)4UL);
        // 193f0c: lw v0, 0x74(s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x74u)));
        // 193f14: lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x18u)));
        // 193f10: ori a2, zero, 0x4
        ctx->SetS32(6, 4);
        // 193f18: sw v0, 0x4(sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x4u), ctx->GetU32(2));
        // 193f1c: lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x3cu)));
        // 193f20: lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x38u)));
        // 193f2c: daddu a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // 193f30: jal 0x588400
        ctx->SetU64(31, 1654560ul);
        // Same pattern, applied to the object returned by sub_003D96A8 (kept in s0), with the word
        // from s1 + 0x74 at sp + 4. ori a1, sp, 4 equals sp + 4 only while the low bits of sp are
        // clear, as the quadword saves in this frame assume.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 193f34: daddu a0, s0, zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0UL));
        // 193f38: jal 0x3d1970
        ctx->SetU64(31, 1654572ul);
        // 193f3c: addiu a1, s1, 0x54
        ctx->SetS32(5, (ctx->GetS32(17) + 0x54));
        sub_003D1970(ctx, ram);
        // 193f40: lw v1, 0x18(s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x18u)));
        // 193f44: ori a1, sp, 0x8
        ctx->SetU64(5, ctx->GetU64(29) | (ulong)8UL);
        // 193f48: lw a3, 0x16c(s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x16cu)));
        // 193f4c: ori a2, zero, 0x4
        ctx->SetS32(6, 4);
        // 193f50: lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x38u)));
        // 193f54: lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x3cu)));
        // 193f58: daddu a0, s2, a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // 193f5c: jal 0x588400
        ctx->SetU64(31, 1654608ul);
        // 193f60: sw a3, 0x8(sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8u), ctx->GetU32(7));
        // The store of s1 + 0x16c to sp + 8 sits in the jal delay slot and must land before the
        // call reads it. The three slots at sp + 0..0xB lie below the saved ra at sp + 0x10, so
        // filling them never overwrites saved registers.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 193f64: daddu a0, s2, zero
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0UL));
        // 193f68: jal 0x3db3f8
        ctx->SetU64(31, 1654620ul);
        // 193f6c: addiu a1, s1, 0x90
        ctx->SetS32(5, (ctx->GetS32(17) + 0x90));
        // This is the same s1 + 0x90 block that sub_001940E0 and sub_00194188 fill. sub_00193F78
        // passes it to sub_003DB4A0 instead.
        sub_003DB3F8(ctx, ram);
        // 193f70: lq s0, 0x40(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 193f74: lq s1, 0x30(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 193f78: ld ra, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 193f7c: lq s2, 0x20(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 193f80: jr ra
        // 193f84: addiu sp, sp, 0x50
        ctx->SetS32(29, (ctx->GetS32(29) + 0x50));
        // The sp pop is jr's delay slot, done here before the return is reported.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* sub_00193F78 @ 0x193f78 */
    public static unsafe void sub_00193F78(CpuContext *ctx, byte *ram)
    {
        // Calls sub_0017CA18 on the object in a0. When a global halfword is zero, it dispatches on
        // a1 through table slots +0x30 and +0x34, with a1 = object + 0x16C and a2 = 4, and then
        // calls sub_003DB4A0(a1, object + 0x90). It always ends with sub_0017E638(object, 0, 0).
        if (RuntimeDispatcher.CheckEntry(0x193F78, ctx, ram)) return;
        // 193f78: addiu sp, sp, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + -0x30));
        // 193f7c: sq s0, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // 193f80: sq s1, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // 193f84: daddu s0, a1, zero
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)(0UL));
        // 193f88: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 193f90: jal 0x17ca18
        ctx->SetU64(31, 1654676ul);
        // 193f94: daddu s1, a0, zero
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(0UL));
        // s1 is set in the delay slot before this call, so both a0 and s1 hold the object.
        sub_0017CA18(ctx, ram);
        // 193f98: lui v0, 0x5b80
        ctx->SetS32(2, 6029312);
        // 193f9c: lhu v1, -0x7f42(v0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0xffff80beu)));
        // 193fa0: bne v1, zero, 0x193fb4
        bool b_193fa0 = ((ctx->GetU64(3) != (ulong)(0UL)));
        // lhu zero-extends, so any nonzero halfword, including 0x8000 and above, skips the block.
        // Adding 0xFFFF80BE in 32-bit unsigned arithmetic wraps to subtracting 0x7F42, which
        // matches the sign-extended offset -0x7f42.
        if (!b_193fa0)
        {
            // 193fa8: lw v1, 0x18(s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x18u)));
            // addiu a1, s1, 0x16c
            ctx->SetS32(5, (ctx->GetS32(17) + 0x16c));
            // ori a2, zero, 0x4
            ctx->SetS32(6, 4);
            // 193fb0: lw v0, 0x34(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x34u)));
            // 193fb8: lh a0, 0x30(v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x30u)));
            // 193fc4: daddu a0, s0, a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // 193fc8: jal 0x588400
            ctx->SetU64(31, 1654720ul);
            // Unlike in sub_00193EA0, a1 points straight at the object's field at +0x16C rather
            // than at a stack copy, so the callee sees the field itself.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // 193fcc: daddu a0, s0, zero
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0UL));
            // 193fd0: jal 0x3db4a0
            ctx->SetU64(31, 1654732ul);
            // 193fd4: addiu a1, s1, 0x90
            ctx->SetS32(5, (ctx->GetS32(17) + 0x90));
            sub_003DB4A0(ctx, ram);
        }
        // 193fd8: daddu a0, s1, zero
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0UL));
        // 193fdc: daddu a1, zero, zero
        ctx->SetU64(5, ctx->GetU64(0) + (ulong)(0UL));
        // 193fe0: jal 0x17e638
        ctx->SetU64(31, 1654748ul);
        // 193fe4: daddu a2, zero, zero
        ctx->SetU64(6, ctx->GetU64(0) + (ulong)(0UL));
        // Runs on both paths with a1 and a2 zero, whereas sub_001940B0 forwards its a3 and t0.
        sub_0017E638(ctx, ram);
        // 193fe8: lq s0, 0x20(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 193fec: lq s1, 0x10(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 193ff0: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 193ff4: jr ra
        // 193ff8: addiu sp, sp, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* sub_00193FF0 @ 0x193ff0 */
    public static unsafe void sub_00193FF0(CpuContext *ctx, byte *ram)
    {
        // Leaf that copies 16 bytes from a0 + 0x150 to a1. The ldl/ldr and sdl/sdr pairs move the
        // first 8 bytes without needing 8-byte alignment at either end, and the words at +0x158
        // and +0x15C follow. The last word passes through $f0 as raw bits, with no conversion. v0,
        // v1 and $f0 are overwritten.
        if (RuntimeDispatcher.CheckEntry(0x193FF0, ctx, ram)) return;
        // 193ff0: ldl v0, 0x157(a0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0x157u);
        // 193ff4: ldr v0, 0x150(a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0x150u);
        // 193ff8: lw v1, 0x158(a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x158u)));
        // 193ffc: sdl v0, 0x7(a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x7u);
        // 194000: sdr v0, 0x0(a1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        // 194004: sw v1, 0x8(a1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0x8u), ctx->GetU32(3));
        // 194008: lwc1 $f0, 0x15c(a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x15cu)));
        // 19400c: swc1 $f0, 0xc(a1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0xcu), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 194010: jr ra
        return;
    }

    /* sub_00194018 @ 0x194018 */
    public static unsafe void sub_00194018(CpuContext *ctx, byte *ram)
    {
        // Empties the list held by the object in a0. It passes the pointer at +0x17C, if nonzero,
        // and the word at +4 of each of the +0x178 16-byte entries at +0x174 to sub_004525B8. It
        // then hands the array pointer to sub_003BFF60. On return, +0x170, +0x174, +0x178 and
        // +0x17C are all zero.
        if (RuntimeDispatcher.CheckEntry(0x194018, ctx, ram)) return;
        // 194018: addiu sp, sp, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + -0x30));
        // 19401c: sq s1, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // 194020: sq s0, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // 194024: daddu s1, a0, zero
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(0UL));
        // 194028: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 19402c: lw a0, 0x17c(s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x17cu)));
        // 194030: beq a0, zero, 0x194040
        bool b_194030 = (ctx->GetU64(4) == (ulong)(0UL));
        // When the word at +0x17C is nonzero, it is passed to sub_004525B8 and then cleared. The
        // count at +0x178 is read only after that call returns.
        if (b_194030)
        {
            // 194034: lw v0, 0x178(s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x178u)));
        }
        else
        {
            // jal 0x4525b8
            ctx->SetU64(31, 1654848ul);
            sub_004525B8(ctx, ram);
            // sw zero, 0x17c(s1)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x17cu), ctx->GetU32(0));
            // lw v0, 0x178(s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x178u)));
        }
        // 194040: bgtz v0, 0x194068
        bool b_194040 = (ctx->GetS64(2) <= 0L);
        // 194044: daddu s0, zero, zero
        ctx->SetU64(16, (ulong)(0UL) + (ulong)(0UL));
        // b_194040 is the negation of bgtz, so a count of zero or less skips the loop entirely. s0
        // is still cleared on that path because the move sits in the branch delay slot.
        if (!b_194040)
        {
            // 194048: lw v1, 0x174(s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x174u)));
            // Written as a do-while because the bgtz guard has already shown that the count at
            // +0x178 is positive. Entry i is 16 bytes long, and its word at +4 goes to
            // sub_004525B8. For i = 2 the offset is 2 << 4 = 0x20, so the word read is at base +
            // 0x24. The base at +0x174 and the count are both read again after every call, so a
            // callee that changes either one is followed.
            while (true)
            {
                // 19404c: sll v0, s0, 4
                ctx->SetS32(2, (int)((uint)(ctx->GetS32(16)) << 4));
                // 194050: addiu s0, s0, 0x1
                ctx->SetS32(16, (ctx->GetS32(16) + 0x1));
                // 194054: daddu v0, v0, v1
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                // 194058: lw a0, 0x4(v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x4u)));
                // 19405c: jal 0x4525b8
                ctx->SetU64(31, 1654892ul);
                sub_004525B8(ctx, ram);
                // 194060: lw v0, 0x178(s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x178u)));
                // 194064: slt v0, s0, v0
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                // slt compares the sign-extended 64-bit values. A count that a callee drops to the
                // current index, to zero or below ends the loop after the current entry.
                if (ctx->GetU64(2) == 0) break;
                // 194068: lw v1, 0x174(s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x174u)));
            }
        }
        // 19406c: jal 0x3bd250
        ctx->SetU64(31, 1654916ul);
        // 194070: sw zero, 0x178(s1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x178u), ctx->GetU32(0));
        // The count at +0x178 is zeroed in the jal delay slot, so it is already zero while
        // sub_003BD250 runs.
        sub_003BD250(ctx, ram);
        // 194074: lw a1, 0x174(s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x174u)));
        // 194078: jal 0x3bff60
        ctx->SetU64(31, 1654928ul);
        // 19407c: daddu a0, v0, zero
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0UL));
        // sub_003BD250's result and the array pointer at +0x174 are passed on. +0x170 and +0x174
        // are cleared only after this call, because a1 had to be read from +0x174 first.
        sub_003BFF60(ctx, ram);
        // 194080: sw zero, 0x170(s1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x170u), ctx->GetU32(0));
        // 194084: sw zero, 0x174(s1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x174u), ctx->GetU32(0));
        // 194088: lq s0, 0x20(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 19408c: lq s1, 0x10(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 194090: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 194094: jr ra
        // 194098: addiu sp, sp, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* sub_001940B0 @ 0x1940b0 */
    public static unsafe void sub_001940B0(CpuContext *ctx, byte *ram)
    {
        // Stores a1 at +0x16C and a2 at +0x180 of the object in a0, zeroes +0x2C, then calls
        // sub_0017E638 with the object, with a3 and t0 shifted into a1 and a2.
        if (RuntimeDispatcher.CheckEntry(0x1940B0, ctx, ram)) return;
        // 1940b0: addiu sp, sp, -0x10
        ctx->SetS32(29, (ctx->GetS32(29) + -0x10));
        // 1940b4: daddu v0, a0, zero
        ctx->SetU64(2, ctx->GetU64(4) + (ulong)(0UL));
        // 1940b8: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 1940bc: sw a1, 0x16c(v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x16cu), ctx->GetU32(5));
        // 1940c4: sw a2, 0x180(v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x180u), ctx->GetU32(6));
        // 1940cc: daddu a1, a3, zero
        ctx->SetU64(5, ctx->GetU64(7) + (ulong)(0UL));
        // 1940d0: jal 0x17e638
        ctx->SetU64(31, 1654996ul);
        // 1940d4: daddu a2, t0, zero
        ctx->SetU64(6, ctx->GetU64(8) + (ulong)(0UL));
        // 1940c0: sw zero, 0x2c(v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x2cu), ctx->GetU32(0));
        // The zero store at +0x2C is the jal delay slot, so it completes before the callee runs.
        // v0 was only a copy of a0, so a0 still holds the object.
        sub_0017E638(ctx, ram);
        // 1940d8: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 1940dc: jr ra
        // 1940e0: addiu sp, sp, 0x10
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* sub_001940E0 @ 0x1940e0 */
    public static unsafe void sub_001940E0(CpuContext *ctx, byte *ram)
    {
        // Copies the 64-byte block at a1 (four quadwords) to both +0x110 and +0x90 of the object
        // in a0. The source is read again for the second copy, so a source overlapping
        // +0x110..+0x14F gives the +0x90 copy the newly written bytes. Only the +0x90 copy can
        // reach sub_003DB1D8, passed as both a0 and a1, and only when the pointer at +0x17C is
        // nonzero and its float at +0x98 is not 1.0. sub_0017ED48 then gets the object.
        if (RuntimeDispatcher.CheckEntry(0x1940E0, ctx, ram)) return;
        // 1940e0: addiu sp, sp, -0x20
        ctx->SetS32(29, (ctx->GetS32(29) + -0x20));
        // 1940e4: lui at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 1940ec: mtc1 at, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 1940e8: sq s0, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        // 1940f0: sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 1940f4: daddu s0, a0, zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(0UL));
        // 1940f8: addiu a0, s0, 0x110
        ctx->SetS32(4, (ctx->GetS32(16) + 0x110));
        // 1940fc: addiu a2, s0, 0x90
        ctx->SetS32(6, (ctx->GetS32(16) + 0x90));
        // 194100: lq v1, 0x0(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x0u));
        // 194104: sq v1, 0x110(s0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x110u, ctx->GetVec(3));
        // 194108: lq v0, 0x10(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x10u));
        // 19410c: sq v0, 0x10(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetVec(2));
        // 194110: lq v1, 0x20(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x20u));
        // 194114: sq v1, 0x20(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x20u, ctx->GetVec(3));
        // 194118: lq v0, 0x30(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x30u));
        // 19411c: sq v0, 0x30(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x30u, ctx->GetVec(2));
        // 194124: lq v1, 0x0(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x0u));
        // 194128: sq v1, 0x90(s0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x90u, ctx->GetVec(3));
        // 19412c: lq v0, 0x10(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x10u));
        // 194130: sq v0, 0x10(a2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x10u, ctx->GetVec(2));
        // 194134: lq v1, 0x20(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x20u));
        // 194138: sq v1, 0x20(a2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x20u, ctx->GetVec(3));
        // 19413c: lq v0, 0x30(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x30u));
        // 194140: sq v0, 0x30(a2)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x30u, ctx->GetVec(2));
        // 194144: lw v0, 0x17c(s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x17cu)));
        // 194148: beq v0, zero, 0x194154
        bool b_194148 = (ctx->GetU64(2) == (ulong)(0UL));
        // $f12 starts as 0x3F800000, which is 1.0f in IEEE 754 single precision. With a zero
        // pointer at +0x17C the comparison below is equal, and sub_003DB1D8 is skipped.
        if (!b_194148)
        {
            // 194150: lwc1 $f12, 0x98(v0)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x98u)));
        }
        // 194154: lui at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 194158: mtc1 at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // c.eq.s $f12, $f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        // 194168: bc1t 0x194178
        bool b_194168 = (ctx->Cop1Condition != false);
        // 19416c: daddu a0, a2, zero
        ctx->SetU64(4, ctx->GetU64(6) + (ulong)(0UL));
        // a0 = object + 0x90 is set in the bc1t delay slot, so it happens on both paths. It is
        // reloaded with the object before sub_0017ED48.
        if (!b_194168)
        {
            // 194170: jal 0x3db1d8
            ctx->SetU64(31, 1655152ul);
            // 194174: daddu a1, a0, zero
            ctx->SetU64(5, ctx->GetU64(4) + (ulong)(0UL));
            sub_003DB1D8(ctx, ram);
        }
        // 194178: jal 0x17ed48
        ctx->SetU64(31, 1655160ul);
        // 194180: daddu a0, s0, zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0UL));
        sub_0017ED48(ctx, ram);
        // 194184: lq s0, 0x10(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 194188: ld ra, 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 19418c: jr ra
        // 194190: addiu sp, sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 0x20));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* sub_00194188 @ 0x194188 */
    public static unsafe void sub_00194188(CpuContext *ctx, byte *ram)
    {
        // Leaf that copies 64 bytes from a1 to +0x90 and 64 bytes from a2 to +0x110 of the object
        // in a0. It has none of sub_001940E0's float check or follow-up call. a3 and t0 are left
        // holding the two destination addresses.
        if (RuntimeDispatcher.CheckEntry(0x194188, ctx, ram)) return;
        // 194188: lq v1, 0x0(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x0u));
        // 19418c: addiu a3, a0, 0x90
        ctx->SetS32(7, (ctx->GetS32(4) + 0x90));
        // 194190: addiu t0, a0, 0x110
        ctx->SetS32(8, (ctx->GetS32(4) + 0x110));
        // 194198: sq v1, 0x90(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x90u, ctx->GetVec(3));
        // 19419c: lq v0, 0x10(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x10u));
        // 1941a0: sq v0, 0x10(a3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 0x10u, ctx->GetVec(2));
        // 1941a4: lq v1, 0x20(a1)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x20u));
        // 1941a8: sq v1, 0x20(a3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 0x20u, ctx->GetVec(3));
        // 1941ac: lq v0, 0x30(a1)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x30u));
        // 1941b0: sq v0, 0x30(a3)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7) + 0x30u, ctx->GetVec(2));
        // 1941b4: lq v1, 0x0(a2)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 0x0u));
        // 1941b8: sq v1, 0x110(a0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x110u, ctx->GetVec(3));
        // 1941bc: lq v0, 0x10(a2)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 0x10u));
        // 1941c0: sq v0, 0x10(t0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 0x10u, ctx->GetVec(2));
        // 1941c4: lq v1, 0x20(a2)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 0x20u));
        // 1941c8: sq v1, 0x20(t0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 0x20u, ctx->GetVec(3));
        // 1941cc: lq v0, 0x30(a2)
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 0x30u));
        // 1941d0: sq v0, 0x30(t0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(8) + 0x30u, ctx->GetVec(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 1941d4: jr ra
        return;
    }
}
