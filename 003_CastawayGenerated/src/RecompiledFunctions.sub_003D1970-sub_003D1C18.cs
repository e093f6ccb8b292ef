using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>
/// Each routine takes the object in a0 and a float array in a1. It passes each 4-byte value to a
/// handler found through the table pointer at offset 0x18 of the object, with a2 = 4 as the size.
/// It returns the object in v0.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x3d1970
    /// </summary>
    public static unsafe void sub_003D1970(CpuContext* ctx, byte* ram)
    {
        // Sends six floats from the array at a1 through the handler in table slot 0x3C. Each float
        // is first copied into a stack scratch word, so the handler sees that copy and not the
        // caller's array. The 80-byte frame holds the scratch words at 0x00-0x17, ra at 0x20, s1
        // at 0x30 and s0 at 0x40. When CheckEntry returns true, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x3D1970, ctx, ram)) return;
        // addiu sp, sp, 0xffb0
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // sq s0, 0x40(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // sq s1, 0x30(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // daddu s0, a0, zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd ra, 0x20(sp)
        Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // daddu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // daddu a1, sp, zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // lwc1 $f0, (s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17)));
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, (sp)
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        // The handler address is captured before the delay-slot add below, so that add cannot
        // change the call target. a0 becomes s0 plus the sign-extended halfword at table+0x38; for
        // example, 0xFFF8 gives s0 - 8.
        uint _tv2 = ctx->GetU32(2);
        // ra is set to the instruction after the call, so the handler's return resumes here. s0
        // and s1 survive the call. a0, a1, a2, v0 and the table pointer in v1 do not, which is why
        // each step reloads them from 0x18(s0).
        ctx->SetU64(31, 0x3D19ACu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv2, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 4
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        // lwc1 $f0, 4(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 4(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // The buffers sp|4, sp|8 and sp|0xC equal sp+4, sp+8 and sp+0xC only while those low bits
        // of sp are clear, as they are with a 16-byte aligned sp. Frame sizes of 80, 64 and 48
        // keep that alignment. The offsets 0x10 and 0x14 use addiu instead.
        uint _tv5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D19D0u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv5, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 8
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        // lwc1 $f0, 8(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 8(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        uint _tv8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D19F4u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv8, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 0xc
        ctx->SetU64(5, ctx->GetU64(29) | 12ul);
        // lwc1 $f0, 0xc(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 0xc(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
        uint _tv11 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1A18u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv11, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, sp, 0x10
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // lwc1 $f0, 0x10(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 0x10(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        uint _tv14 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1A3Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv14, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, sp, 0x14
        ctx->SetS32(5, ctx->GetS32(29) + 20);
        // lwc1 $f0, 0x14(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // addu a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // For the sixth value, the store to sp+0x14 runs after ra is set but still before the
        // call. The handler reads that word, so the store must not move past the call.
        uint _tv17 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1A60u);
        // swc1 $f0, 0x14(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        RuntimeDispatcher.CallIndirect(_tv17, ctx, ram);
        // daddu v0, s0, zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq s1, 0x30(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq s0, 0x40(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // ld ra, 0x20(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // jr ra
        // addiu sp, sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // s0, s1 and ra come back from the frame, and sp is raised by the full 80 bytes before
        // control goes to the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// 0x3d1a78
    /// </summary>
    public static unsafe void sub_003D1A78(CpuContext* ctx, byte* ram)
    {
        // Same as the six-value writer above, but for four floats. The 64-byte frame holds scratch
        // at 0x00-0x0F, ra at 0x10, s1 at 0x20 and s0 at 0x30. When CheckEntry returns true, none
        // of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x3D1A78, ctx, ram)) return;
        // addiu sp, sp, 0xffc0
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // sq s0, 0x30(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // sq s1, 0x20(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // daddu s0, a0, zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd ra, 0x10(sp)
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // daddu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // daddu a1, sp, zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // lwc1 $f0, (s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17)));
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, (sp)
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        uint _tv2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1AB4u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv2, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 4
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        // lwc1 $f0, 4(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 4(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        uint _tv5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1AD8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv5, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 8
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        // lwc1 $f0, 8(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // swc1 $f0, 8(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        uint _tv8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1AFCu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv8, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // ori a1, sp, 0xc
        ctx->SetU64(5, ctx->GetU64(29) | 12ul);
        // lwc1 $f0, 0xc(s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x38(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
        // lw v0, 0x3c(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // addu a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The fourth value's store to sp+0xC sits between setting ra and the call. It must still
        // come before the call, because the handler reads that word.
        uint _tv11 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1B20u);
        // swc1 $f0, 0xc(sp)
        Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
        RuntimeDispatcher.CallIndirect(_tv11, ctx, ram);
        // daddu v0, s0, zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq s1, 0x20(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq s0, 0x30(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // ld ra, 0x10(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // jr ra
        // addiu sp, sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// 0x3d1b38
    /// </summary>
    public static unsafe void sub_003D1B38(CpuContext* ctx, byte* ram)
    {
        // sp is raised by 48 before entering sub_003D1B40, whose 48-byte frame then starts at this
        // entry's sp. After it returns, sp is 48 above its value at this entry.
        if (RuntimeDispatcher.CheckEntry(0x3D1B38, ctx, ram)) return;
        // addiu sp, sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // b 0x3D1B40
        sub_003D1B40(ctx, ram);
        // Returning to the caller is left to sub_003D1B40, which ends with OnReturn.
        return;
    }

    /// <summary>
    /// 0x3d1b40
    /// </summary>
    public static unsafe void sub_003D1B40(CpuContext* ctx, byte* ram)
    {
        // Passes six 4-byte values through the handler in table slot 0x34, with the offset
        // halfword at 0x30. The buffers are s1, s1+4 up to s1+0x14 and point straight into the
        // caller's array, with no stack copy. The first call uses a1 as received, which equals s1.
        // The 48-byte frame holds ra at 0x00, s1 at 0x10 and s0 at 0x20.
        if (RuntimeDispatcher.CheckEntry(0x3D1B40, ctx, ram)) return;
        // addiu sp, sp, 0xffd0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // sq s0, 0x20(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq s1, 0x10(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // daddu s0, a0, zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd ra, 0x0(sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        // The target is captured before a0 is adjusted. a0 = s0 plus the sign-extended halfword at
        // table+0x30, so that value ranges from -32768 to 32767.
        uint _tv1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1B70u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // a0, a1, a2 and v1 are not kept across this call, so the next step reloads the table
        // pointer and sets a1 and a2 again.
        RuntimeDispatcher.CallIndirect(_tv1, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x4
        ctx->SetS32(5, ctx->GetS32(17) + 4);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1B8Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv4, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x8
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1BA8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv7, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0xc
        ctx->SetS32(5, ctx->GetS32(17) + 12);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1BC4u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv10, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x10
        ctx->SetS32(5, ctx->GetS32(17) + 16);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv13 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1BE0u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv13, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x14
        ctx->SetS32(5, ctx->GetS32(17) + 20);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv16 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1BFCu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv16, ctx, ram);
        // daddu v0, s0, zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq s1, 0x10(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // lq s0, 0x20(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld ra, 0x0(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // jr ra
        // addiu sp, sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // v0 already holds s0, so the caller gets the object back after sp is raised by 48.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// 0x3d1c18
    /// </summary>
    public static unsafe void sub_003D1C18(CpuContext* ctx, byte* ram)
    {
        // Four-value version of sub_003D1B40. It uses buffers s1 through s1+0xC, the same table
        // slots 0x30 and 0x34, and the same 48-byte frame layout. When CheckEntry returns true,
        // none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x3D1C18, ctx, ram)) return;
        // addiu sp, sp, 0xffd0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // sq s0, 0x20(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq s1, 0x10(sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // daddu s0, a0, zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd ra, 0x0(sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1C48u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv1, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x4
        ctx->SetS32(5, ctx->GetS32(17) + 4);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1C64u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv4, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0x8
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint _tv7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1C80u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tv7, ctx, ram);
        // lw v1, 0x18(s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // addiu a1, s1, 0xc
        ctx->SetS32(5, ctx->GetS32(17) + 12);
        // addiu a2, zero, 4
        ctx->SetS32(6, 4);
        // lh a0, 0x30(v1)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        // lw v0, 0x34(v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        // addu a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Here the add to a0 is done before ra is set, and nothing runs between setting ra and the
        // call.
        uint _tv10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x3D1C9Cu);
        RuntimeDispatcher.CallIndirect(_tv10, ctx, ram);
        // daddu v0, s0, zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq s1, 0x10(sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // lq s0, 0x20(sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld ra, 0x0(sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // jr ra
        // addiu sp, sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // v0 holds s0, so the caller gets the object back. sp is restored by the full 48 bytes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
