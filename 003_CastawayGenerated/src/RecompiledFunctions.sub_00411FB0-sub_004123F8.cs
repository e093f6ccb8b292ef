using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00412C50 with a fixed address, 28 and 8, passes its result to sub_00454E60, and
    /// keeps that result in s1. It then makes two virtual calls on the second argument, with
    /// sub_00454F90 between them, and returns s1 in v0. a0..a3 are parked in s3, s0, s4 and s2 so
    /// they survive the calls.
    /// </summary>
    public static unsafe void sub_00411FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00411FB0u, ctx, ram))
        {
            return;
        }

        // This is a 0x60-byte frame. sq saves the full 128-bit s registers, so each save slot is
        // 16 bytes, and ra's 8-byte slot sits at sp+0.
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-96))))))); // 00411fb0 addiu sp,sp,-0x60
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(19)); // 00411fb4 sq s3,0x20(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 80u), ctx->GetVec(16)); // 00411fb8 sq s0,0x50(sp)
        // Register 0 always reads zero, so adding it is a plain copy.
        ctx->SetU64(19, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 00411fbc move s3,a0
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetVec(20)); // 00411fc0 sq s4,0x10(sp)
        ctx->SetU64(16, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0)))); // 00411fc4 move s0,a1
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u), ctx->GetVec(18)); // 00411fc8 sq s2,0x30(sp)
        ctx->SetU64(20, (ulong)((ctx->GetU64(6)) + (ctx->GetU64(0)))); // 00411fcc move s4,a2
        ctx->SetS32(4, unchecked(5832704)); // 00411fd0 lui a0,0x59
        ctx->SetU64(18, (ulong)((ctx->GetU64(7)) + (ctx->GetU64(0)))); // 00411fd4 move s2,a3
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u), ctx->GetVec(17)); // 00411fd8 sq s1,0x40(sp)
        ctx->SetS32(5, 28); // 00411fdc li a1,0x1c
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU64(31)); // 00411fe0 sd ra,0x0(sp)
        ctx->SetS32(6, 8); // 00411fe4 li a2,0x8
        // ra gets the address after the delay slot, 0x00411FF0, as jal would leave it.
        ctx->SetU64(31, 4268016ul); // 00411fe8 jal 0x00412C50
        // This sits in the jal delay slot, so it runs before the call: a0 = 0x590000 - 0x2648 =
        // 0x58D9B8.
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(4)) + (unchecked((int)(-9800)))))); // 00411fec addiu a0,a0,-0x2648
        sub_00412C50(ctx, ram); // 00411fe8 jal 0x00412C50
        ctx->SetU64(31, 4268024ul); // 00411ff0 jal 0x00454E60
        ctx->SetU64(4, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0)))); // 00411ff4 move a0,v0
        sub_00454E60(ctx, ram); // 00411ff0 jal 0x00454E60
        ctx->SetU64(17, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0)))); // 00411ff8 move s1,v0
        // The fourth argument is stored at offset 8 of the new object.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 8u)), (uint)(ctx->GetU64(18))); // 00411ffc sw s2,0x8(s1)
        // Virtual call through the table pointer at offset 0x28 of the second argument. The entry
        // holds a signed 16-bit this-adjustment at +0x30 and the function address at +0x34. lh
        // sign-extends, so the adjustment may be negative.
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 40u))))) + (ctx->GetS32(0))))); // 00412000 lw v1,0x28(s0)
        ctx->SetS32(4, unchecked((int)(((long)(short)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(3)) + 48u)))) + (ctx->GetS64(0))))); // 00412004 lh a0,0x30(v1)
        ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3)) + 52u))))) + (ctx->GetS32(0))))); // 00412008 lw v0,0x34(v1)
        // The target is captured before the delay-slot instruction runs, because jalr reads v0
        // before its delay slot executes.
        var ret_0000200c_1 = ctx->GetU32(2); // 0041200c jalr v0
        ctx->SetU64(31, 4268052ul); // 0041200c jalr v0
        // In the delay slot, a0 = second argument + adjustment, the pointer the virtual function
        // receives.
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4))))); // 00412010 addu a0,s0,a0
        RuntimeDispatcher.CallIndirect(ret_0000200c_1, ctx, ram); // 0041200c jalr v0
        // a2 comes from offset 0xd38 of the first argument. The first call's result is moved to s2
        // because v0 is overwritten by later calls.
        ctx->SetS32(6, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(19)) + 3384u))))) + (ctx->GetS32(0))))); // 00412014 lw a2,0xd38(s3)
        ctx->SetU64(18, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0)))); // 00412018 move s2,v0
        ctx->SetU64(4, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0)))); // 0041201c move a0,s1
        ctx->SetU64(31, 4268072ul); // 00412020 jal 0x00454F90
        ctx->SetU64(5, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412024 move a1,s0
        sub_00454F90(ctx, ram); // 00412020 jal 0x00454F90
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 40u))))) + (ctx->GetS32(0))))); // 00412028 lw v1,0x28(s0)
        // The second virtual call uses the entry at +0x28/+0x2c, reloaded after sub_00454F90. Its
        // a1 is the first call's result plus the third argument, and its a2 is 0.
        ctx->SetS32(5, unchecked((int)(((long)((int)((ctx->GetS32(18)) + (ctx->GetS32(20)))))))); // 0041202c addu a1,s2,s4
        ctx->SetU64(6, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0))) & 0xFFFF_FFFFu)); // 00412030 move a2,zero
        ctx->SetS32(4, unchecked((int)(((long)(short)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(3)) + 40u)))) + (ctx->GetS64(0))))); // 00412034 lh a0,0x28(v1)
        ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3)) + 44u))))) + (ctx->GetS32(0))))); // 00412038 lw v0,0x2c(v1)
        var ret_0000203c_2 = ctx->GetU32(2); // 0041203c jalr v0
        ctx->SetU64(31, 4268100ul); // 0041203c jalr v0
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4))))); // 00412040 addu a0,s0,a0
        RuntimeDispatcher.CallIndirect(ret_0000203c_2, ctx, ram); // 0041203c jalr v0
        // The result of sub_00454E60 is returned, and the second virtual call's result is
        // discarded.
        ctx->SetU64(2, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0)))); // 00412044 move v0,s1
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 80u))); // 00412048 lq s0,0x50(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u))); // 0041204c lq s1,0x40(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u))); // 00412050 lq s2,0x30(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 00412054 lq s3,0x20(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 00412058 lq s4,0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))))); // 0041205c ld ra,0x0(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(96)))))); // 00412064 addiu sp,sp,0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Tears down the object laid out by sub_00412130, in the reverse of its setup order: 0xd18,
    /// 0xd04, 0x54, 0x40, then 0x18 and the base at offset 0. With bit 0 of a1 set, sub_003C0480 is
    /// then called on the object itself. With bit 0 clear, only the members are torn down.
    /// </summary>
    public static unsafe void sub_00412068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412068u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-48))))))); // 00412068 addiu sp,sp,-0x30
        ctx->SetS32(2, unchecked(5242880)); // 0041206c lui v0,0x50
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(16)); // 00412070 sq s0,0x20(sp)
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(7832)))))); // 00412074 addiu v0,v0,0x1e98
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetVec(17)); // 00412078 sq s1,0x10(sp)
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 0041207c move s0,a0
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ulong)(ctx->GetU64(31))); // 00412080 sd ra,0x0(sp)
        // 0x500000 + 0x1E98 = 0x501E98, the same value sub_00412130 stores at 0xd34. It is written
        // before any member is torn down.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 3380u)), (uint)(ctx->GetU64(2))); // 00412084 sw v0,0xd34(s0)
        // A nonzero word at 0x44 makes sub_00412288 run, which clears it again.
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 68u))))) + (ctx->GetS32(0))))); // 00412088 lw v1,0x44(s0)
        var cond_0000208c_0 = ((ctx->GetU64(3)) == (ctx->GetU64(0))); // 0041208c beq v1,zero,0x0041209C
        ctx->SetU64(17, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0)))); // 00412090 move s1,a1
        if (!(cond_0000208c_0))
        {
            ctx->SetU64(31, 4268188ul); // 00412094 jal 0x00412288
            sub_00412288(ctx, ram); // 00412094 jal 0x00412288
        } // 00412098 nop
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + (unchecked((int)(3352)))))))); // 0041209c addiu a0,s0,0xd18
        ctx->SetU64(31, 4268200ul); // 004120a0 jal 0x00413E28
        // In the delay slot, a1 is read from offset 0xc of a0, which is the word at 0xd24 of the
        // object that sub_00412130 zeroes.
        ctx->SetS32(5, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(4)) + 12u))))) + (ctx->GetS32(0))))); // 004120a4 lw a1,0xc(a0)
        sub_00413E28(ctx, ram); // 004120a0 jal 0x00413E28
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + (unchecked((int)(3332)))))))); // 004120a8 addiu a0,s0,0xd04
        ctx->SetU64(31, 4268212ul); // 004120ac jal 0x004132B8
        ctx->SetS32(5, unchecked(2)); // 004120b0 li a1,0x2
        sub_004132B8(ctx, ram); // 004120ac jal 0x004132B8
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(84)))))); // 004120b4 addiu a0,s0,0x54
        ctx->SetU64(31, 4268224ul); // 004120b8 jal 0x003DC908
        ctx->SetS32(5, unchecked(2)); // 004120bc li a1,0x2
        sub_003DC908(ctx, ram); // 004120b8 jal 0x003DC908
        // Passes both the address of field 0x40 and its current value.
        ctx->SetS32(5, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 64u))))) + (ctx->GetS32(0))))); // 004120c0 lw a1,0x40(s0)
        ctx->SetU64(31, 4268236ul); // 004120c4 jal 0x003DE4A8
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(64)))))); // 004120c8 addiu a0,s0,0x40
        sub_003DE4A8(ctx, ram); // 004120c4 jal 0x003DE4A8
        ctx->SetS32(2, unchecked(5242880)); // 004120cc lui v0,0x50
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(24)))))); // 004120d0 addiu a0,s0,0x18
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(-6976)))))); // 004120d4 addiu v0,v0,-0x1b40
        ctx->SetS32(5, unchecked(2)); // 004120d8 li a1,0x2
        ctx->SetU64(31, 4268260ul); // 004120dc jal 0x003DC908
        // In the delay slot, word 0 becomes 0x500000 - 0x1B40 = 0x4FE4C0 before sub_003DC908 runs
        // on offset 0x18.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)))), (uint)(ctx->GetU64(2))); // 004120e0 sw v0,0x0(s0)
        sub_003DC908(ctx, ram); // 004120dc jal 0x003DC908
        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 004120e4 move a0,s0
        ctx->SetU64(31, 4268272ul); // 004120e8 jal 0x003DC908
        ctx->SetS32(5, unchecked(2)); // 004120ec li a1,0x2
        sub_003DC908(ctx, ram); // 004120e8 jal 0x003DC908
        // beql runs its delay slot only when taken. With bit 0 clear, s0 is restored and the call
        // is skipped. With it set, the fall-through calls sub_003C0480 and restores s0 afterwards.
        ctx->SetU64(2, (ulong)(((ctx->GetU64(17)) & 1u) & 0xFFFF_FFFFu)); // 004120f0 andi v0,s1,0x1
        var cond_004120f4_1 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 004120f4 beql v0,zero,0x00412108
        if (cond_004120f4_1)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 004120f8 lq s0,0x20(sp)
        }
        else
        {
            ctx->SetU64(31, 4268292ul); // 004120fc jal 0x003C0480
            ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412100 move a0,s0
            sub_003C0480(ctx, ram); // 004120fc jal 0x003C0480
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 00412104 lq s0,0x20(sp)
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 00412108 lq s1,0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))))); // 0041210c ld ra,0x0(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(48)))))); // 00412114 addiu sp,sp,0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Always returns 1 in v0; this load is the delay slot of the return at the entry address.
    /// </summary>
    public static unsafe void sub_00412128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412128u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, unchecked(1)); // 0041212c li v0,0x1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets up the object at a0 and returns it in v0. It writes 0x501E98 at 0xd34 and calls
    /// sub_003DC9F0 on the base. It then calls sub_003DE498 at 0x40, sub_00413A88 at 0x54 with the
    /// object as a1, and sub_00413298 at 0xd04. Offsets 0x3c, 0x44, 0x48, 0x4c and 0x50 end up
    /// zero; a zero 0x44 keeps teardown from calling sub_00412288.
    /// </summary>
    public static unsafe void sub_00412130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412130u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-80))))))); // 00412130 addiu sp,sp,-0x50
        ctx->SetS32(2, unchecked(5242880)); // 00412134 lui v0,0x50
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u), ctx->GetVec(16)); // 00412138 sq s0,0x40(sp)
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(7832)))))); // 0041213c addiu v0,v0,0x1e98
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 00412140 move s0,a0
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u), ctx->GetVec(17)); // 00412144 sq s1,0x30(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(18)); // 00412148 sq s2,0x20(sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), (ulong)(ctx->GetU64(31))); // 0041214c sd ra,0x10(sp)
        ctx->SetS32(18, unchecked((int)(((int)((ctx->GetS32(16)) + (unchecked((int)(3356)))))))); // 00412150 addiu s2,s0,0xd1c
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 3380u)), (uint)(ctx->GetU64(2))); // 00412154 sw v0,0xd34(s0)
        ctx->SetU64(31, 4268384ul); // 00412158 jal 0x003DC9F0
        ctx->SetS32(17, unchecked(((int)((ctx->GetS32(16)) + (unchecked((int)(3352))))))); // 0041215c addiu s1,s0,0xd18
        sub_003DC9F0(ctx, ram); // 00412158 jal 0x003DC9F0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 60u)), (uint)(ctx->GetU64(0))); // 00412160 sw zero,0x3c(s0)
        ctx->SetU64(31, 4268396ul); // 00412164 jal 0x003DE498
        ctx->SetS32(4, unchecked(((int)((ctx->GetS32(16)) + unchecked(64))))); // 00412168 addiu a0,s0,0x40
        sub_003DE498(ctx, ram); // 00412164 jal 0x003DE498
        ctx->SetU64(5, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 0041216c move a1,s0
        ctx->SetU64(31, 4268408ul); // 00412170 jal 0x00413A88
        ctx->SetS32(4, unchecked(((int)((ctx->GetS32(16)) + unchecked(84))))); // 00412174 addiu a0,s0,0x54
        sub_00413A88(ctx, ram); // 00412170 jal 0x00413A88
        ctx->SetU64(31, 4268416ul); // 00412178 jal 0x00413298
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + (unchecked((int)(3332)))))))); // 0041217c addiu a0,s0,0xd04
        sub_00413298(ctx, ram); // 00412178 jal 0x00413298
        // For the block at 0xd18, the first byte is cleared, then sub_0047C480 receives (0xd1c, 0,
        // 16), covering 0xd1c through 0xd2b.
        Ps2Memory.Write8(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 3352u)), unchecked((byte)(ctx->GetU64(0)))); // 00412180 sb zero,0xd18(s0)
        ctx->SetU64(4, (ulong)((ctx->GetU64(18)) + (ctx->GetU64(0)))); // 00412184 move a0,s2
        ctx->SetU64(5, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0))) & 0xFFFF_FFFFu)); // 00412188 move a1,zero
        ctx->SetU64(31, 4268436ul); // 0041218c jal 0x0047C480
        ctx->SetS32(6, unchecked(16)); // 00412190 li a2,0x10
        sub_0047C480(ctx, ram); // 0041218c jal 0x0047C480
        // Offsets 0xd1c and 0xd20 both receive the address of 0xd1c itself. These stores must
        // follow the 16-byte call, which would otherwise overwrite them.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 8u)), (uint)(ctx->GetU64(18))); // 00412194 sw s2,0x8(s1)
        // The return value is interleaved with the stores: v0 = object.
        ctx->SetU64(2, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412198 move v0,s0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 4u)), (uint)(ctx->GetU64(18))); // 0041219c sw s2,0x4(s1)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 20u)), (uint)(ctx->GetU64(0))); // 004121a0 sw zero,0x14(s1)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 12u)), (uint)(ctx->GetU64(0))); // 004121a4 sw zero,0xc(s1)
        Ps2Memory.Write8(ctx, ram, (uint)((uint)((ctx->GetU64(17)) + 16u)), unchecked((byte)(ctx->GetU64(0)))); // 004121a8 sb zero,0x10(s1)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 68u)), (uint)(ctx->GetU64(0))); // 004121ac sw zero,0x44(s0)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 76u)), (uint)(ctx->GetU64(0))); // 004121b0 sw zero,0x4c(s0)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 72u)), (uint)(ctx->GetU64(0))); // 004121b4 sw zero,0x48(s0)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 80u)), (uint)(ctx->GetU64(0))); // 004121b8 sw zero,0x50(s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u))); // 004121bc lq s0,0x40(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u))); // 004121c0 lq s1,0x30(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 004121c4 lq s2,0x20(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 004121c8 ld ra,0x10(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(80)))))); // 004121d0 addiu sp,sp,0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same body as sub_00412068. Bit 0 of a1 decides whether sub_003C0480 is called on the object
    /// after its members are torn down.
    /// </summary>
    public static unsafe void sub_004121D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004121D8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-48))))))); // 004121d8 addiu sp,sp,-0x30
        ctx->SetS32(2, unchecked(5242880)); // 004121dc lui v0,0x50
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(16)); // 004121e0 sq s0,0x20(sp)
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(7832)))))); // 004121e4 addiu v0,v0,0x1e98
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetVec(17)); // 004121e8 sq s1,0x10(sp)
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 004121ec move s0,a0
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ulong)(ctx->GetU64(31))); // 004121f0 sd ra,0x0(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 3380u)), (uint)(ctx->GetU64(2))); // 004121f4 sw v0,0xd34(s0)
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 68u))))) + (ctx->GetS32(0))))); // 004121f8 lw v1,0x44(s0)
        var cond_004121fc_0 = ((ctx->GetU64(3)) == (ctx->GetU64(0))); // 004121fc beq v1,zero,0x0041220C
        ctx->SetU64(17, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0)))); // 00412200 move s1,a1
        if (!(cond_004121fc_0))
        {
            ctx->SetU64(31, 4268556ul); // 00412204 jal 0x00412288
            sub_00412288(ctx, ram); // 00412204 jal 0x00412288
        } // 00412208 nop
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(3352)))))); // 0041220c addiu a0,s0,0xd18
        ctx->SetU64(31, 4268568ul); // 00412210 jal 0x00413E28
        ctx->SetS32(5, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(4)) + 12u))))) + (ctx->GetS32(0))))); // 00412214 lw a1,0xc(a0)
        sub_00413E28(ctx, ram); // 00412210 jal 0x00413E28
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(3332)))))); // 00412218 addiu a0,s0,0xd04
        ctx->SetU64(31, 4268580ul); // 0041221c jal 0x004132B8
        ctx->SetS32(5, unchecked(2)); // 00412220 li a1,0x2
        sub_004132B8(ctx, ram); // 0041221c jal 0x004132B8
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(84)))))); // 00412224 addiu a0,s0,0x54
        ctx->SetU64(31, 4268592ul); // 00412228 jal 0x003DC908
        ctx->SetS32(5, unchecked(2)); // 0041222c li a1,0x2
        sub_003DC908(ctx, ram); // 00412228 jal 0x003DC908
        ctx->SetS32(5, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 64u))))) + (ctx->GetS32(0))))); // 00412230 lw a1,0x40(s0)
        ctx->SetU64(31, 4268604ul); // 00412234 jal 0x003DE4A8
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(64)))))); // 00412238 addiu a0,s0,0x40
        sub_003DE4A8(ctx, ram); // 00412234 jal 0x003DE4A8
        ctx->SetS32(2, unchecked(5242880)); // 0041223c lui v0,0x50
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + unchecked(24)))))); // 00412240 addiu a0,s0,0x18
        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(-6976)))))); // 00412244 addiu v0,v0,-0x1b40
        ctx->SetS32(5, unchecked(2)); // 00412248 li a1,0x2
        ctx->SetU64(31, 4268628ul); // 0041224c jal 0x003DC908
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)))), (uint)(ctx->GetU64(2))); // 00412250 sw v0,0x0(s0)
        sub_003DC908(ctx, ram); // 0041224c jal 0x003DC908
        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412254 move a0,s0
        ctx->SetU64(31, 4268640ul); // 00412258 jal 0x003DC908
        ctx->SetS32(5, unchecked(2)); // 0041225c li a1,0x2
        sub_003DC908(ctx, ram); // 00412258 jal 0x003DC908
        ctx->SetU64(2, (ulong)(((ctx->GetU64(17)) & 1u) & 0xFFFF_FFFFu)); // 00412260 andi v0,s1,0x1
        var cond_00412264_1 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 00412264 beql v0,zero,0x00412278
        if (cond_00412264_1)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 00412268 lq s0,0x20(sp)
        }
        else
        {
            ctx->SetU64(31, 4268660ul); // 0041226c jal 0x003C0480
            ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412270 move a0,s0
            sub_003C0480(ctx, ram); // 0041226c jal 0x003C0480
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 00412274 lq s0,0x20(sp)
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 00412278 lq s1,0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))))); // 0041227c ld ra,0x0(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(48)))))); // 00412284 addiu sp,sp,0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Releases what the object holds: sub_00413438 on 0xd04, then sub_003DE730 on 0x40, then an
    /// optional virtual call, then sub_004122F8. Last, it clears 0x44 so a later teardown skips
    /// this routine.
    /// </summary>
    public static unsafe void sub_00412288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412288u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-32))))))); // 00412288 addiu sp,sp,-0x20
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetVec(16)); // 0041228c sq s0,0x10(sp)
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 00412290 move s0,a0
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ulong)(ctx->GetU64(31))); // 00412294 sd ra,0x0(sp)
        ctx->SetU64(31, 4268704ul); // 00412298 jal 0x00413438
        ctx->SetS32(4, unchecked((int)(((int)((ctx->GetS32(16)) + (unchecked((int)(3332)))))))); // 0041229c addiu a0,s0,0xd04
        sub_00413438(ctx, ram); // 00412298 jal 0x00413438
        ctx->SetU64(31, 4268712ul); // 004122a0 jal 0x003DE730
        ctx->SetS32(4, unchecked(((int)((ctx->GetS32(16)) + unchecked(64))))); // 004122a4 addiu a0,s0,0x40
        sub_003DE730(ctx, ram); // 004122a0 jal 0x003DE730
        // The global pointer is read from 0x5B0000 + 0xFFFF8674, which wraps in 32 bits to
        // 0x5A8674 (an offset of -0x798C). When it is zero, the virtual call is skipped.
        ctx->SetS32(2, unchecked(5963776)); // 004122a8 lui v0,0x5b
        ctx->SetS32(6, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(2)) + 4294936180u))))) + (ctx->GetS32(0))))); // 004122ac lw a2,-0x798c(v0)
        var cond_004122b0_0 = ((ctx->GetU64(6)) == (ctx->GetU64(0))); // 004122b0 beq a2,zero,0x004122CC
        // This delay slot sets a1 to this object on both paths; it is the second argument of the
        // virtual call.
        ctx->SetU64(5, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 004122b4 move a1,s0
        if (!cond_004122b0_0)
        {
            // Virtual call on the object held in the global. Its table pointer is at offset 0, and
            // the entry holds a signed 16-bit this-adjustment at +0x48 and the function at +0x4c.
            ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(6))))))))); // 004122b8 lw v0,0x0(a2)
            ctx->SetS32(4, unchecked((int)(((long)(short)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((uint)((ctx->GetU64(2)) + 72u)))) + (ctx->GetS64(0))))); // 004122bc lh a0,0x48(v0)
            ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(2)) + 76u))))) + (ctx->GetS32(0))))); // 004122c0 lw v1,0x4c(v0)
            var ret_004122c4_1 = ctx->GetU32(3); // 004122c4 jalr v1
            ctx->SetU64(31, 4268748ul); // 004122c4 jalr v1
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(6)) + (ctx->GetS32(4))))); // 004122c8 addu a0,a2,a0
            RuntimeDispatcher.CallIndirect(ret_004122c4_1, ctx, ram); // 004122c4 jalr v1
        }
        ctx->SetU64(31, 4268756ul); // 004122cc jal 0x004122F8
        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 004122d0 move a0,s0
        sub_004122F8(ctx, ram); // 004122cc jal 0x004122F8
        // Cleared only after sub_004122F8 returns.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 68u)), (uint)(ctx->GetU64(0))); // 004122d4 sw zero,0x44(s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 004122d8 lq s0,0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))))); // 004122dc ld ra,0x0(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(32)))))); // 004122e4 addiu sp,sp,0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_003DCA98(object, -1), then detaches the word at 0x4c and calls
    /// sub_003DCB78(object). If the detached word was nonzero, it finally calls sub_003DA0A8 with
    /// 0x5311B0 and a pointer to a stack slot holding that word.
    /// </summary>
    public static unsafe void sub_004122F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004122F8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)((-48))))))); // 004122f8 addiu sp,sp,-0x30
        // lui 0xffff followed by ori 0xffff leaves all bits set, so a1 = -1.
        ctx->SetS32(5, unchecked((int)(-65536))); // 004122fc lui a1,0xffff
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(16)); // 00412300 sq s0,0x20(sp)
        ctx->SetU64(5, (ulong)((ctx->GetU64(5)) | 65535u)); // 00412304 ori a1,a1,0xffff
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), (ulong)(ctx->GetU64(31))); // 00412308 sd ra,0x10(sp)
        ctx->SetU64(31, 4268820ul); // 0041230c jal 0x003DCA98
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 00412310 move s0,a0
        sub_003DCA98(ctx, ram); // 0041230c jal 0x003DCA98
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 76u))))) + (ctx->GetS32(0))))); // 00412314 lw v1,0x4c(s0)
        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0)))); // 00412318 move a0,s0
        // The field is zeroed before sub_003DCB78 runs, so that call already sees 0 at 0x4c. The
        // old value is kept on the stack at sp+0.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((ctx->GetU64(16)) + 76u)), (uint)(ctx->GetU64(0))); // 0041231c sw zero,0x4c(s0)
        ctx->SetU64(31, 4268840ul); // 00412320 jal 0x003DCB78
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), (uint)(ctx->GetU64(3))); // 00412324 sw v1,0x0(sp)
        sub_003DCB78(ctx, ram); // 00412320 jal 0x003DCB78
        // Reloaded from the stack because v1 is not preserved across the call.
        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))))))))); // 00412328 lw v1,0x0(sp)
        var cond_0041232c_0 = ((ctx->GetU64(3)) == (ctx->GetU64(0))); // 0041232c beq v1,zero,0x00412340
        // This delay slot runs on both paths and points a1 at the stack slot holding the old
        // value.
        ctx->SetU64(5, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0)))); // 00412330 move a1,sp
        if (!(cond_0041232c_0))
        {
            // 0x530000 + 0x11B0 = 0x5311B0.
            ctx->SetS32(4, unchecked(5439488)); // 00412334 lui a0,0x53
            ctx->SetU64(31, 4268864ul); // 00412338 jal 0x003DA0A8
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(4)) + unchecked(4528)))); // 0041233c addiu a0,a0,0x11b0
            sub_003DA0A8(ctx, ram); // 00412338 jal 0x003DA0A8
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u))); // 00412340 lq s0,0x20(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 16u))); // 00412344 ld ra,0x10(sp)
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(48)))))); // 0041234c addiu sp,sp,0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the word at offset 0 of the table reached through a0+0x48, or the word at +4 when
    /// the first is zero. This is the same count rule sub_00412368 uses.
    /// </summary>
    public static unsafe void sub_00412350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412350u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(4)) + 72u))))) + (ctx->GetS32(0))))); // 00412350 lw v1,0x48(a0)
        ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(3))))))))); // 00412354 lw v0,0x0(v1)
        // Because this is beql, the load at +4 runs only when the first word is zero.
        var cond_00412358_0 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 00412358 beql v0,zero,0x00412360
        if (cond_00412358_0)
        {
            ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(3)) + 4u))))) + (ctx->GetS32(0))))); // 0041235c lw v0,0x4(v1)
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Lower-bound binary search over a table of 32-bit words reached through the pointer at
    /// a0+0x48, comparing each entry unsigned against the key in a1. The search relies on entries
    /// being in ascending unsigned order. It returns in v0 the lowest index whose entry equals the
    /// key, or -1 when the count is zero or the key is absent. Example: with entries 3,7,7,12, key
    /// 7 gives 1 and key 5 gives -1.
    /// </summary>
    public static unsafe void sub_00412368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412368u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(7, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(4)) + 72u))))) + (ctx->GetS32(0))))); // 00412368 lw a3,0x48(a0)
        ctx->SetS32(3, unchecked(4)); // 0041236c li v1,0x4
        ctx->SetS32(6, unchecked(20)); // 00412370 li a2,0x14
        ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(7))))))))); // 00412374 lw v0,0x0(a3)
        // a0 becomes 1 only when the word at offset 0 is zero, and that flag picks the layout. A
        // nonzero first word is the count, with entries from +4. A zero first word means the count
        // is at +4, with entries from +20.
        ctx->SetU64(4, (ulong)(((ctx->GetU64(2)) < 1ul ? 1 : 0) & 0xFFFF_FFFFu)); // 00412378 sltiu a0,v0,0x1
        var cond_0041237c_0 = ((ctx->GetU64(4)) != (ctx->GetU64(0))); // 0041237c movn v1,a2,a0
        if (cond_0041237c_0)
        {
            ctx->SetU64(3, (ulong)((ctx->GetU64(6)) + (ctx->GetU64(0)))); // 0041237c movn v1,a2,a0
        }
        var cond_00412380_1 = ((ctx->GetU64(4)) == (ctx->GetU64(0))); // 00412380 beq a0,zero,0x0041238C
        // This runs in the branch delay slot, so t0, the base of the entries, is set on both
        // paths.
        ctx->SetS32(8, unchecked((int)((ctx->GetS32(7)) + (ctx->GetS32(3))))); // 00412384 addu t0,a3,v1
        if (!(cond_00412380_1))
        {
            ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((ctx->GetU64(7)) + 4u))))) + (ctx->GetS32(0))))); // 00412388 lw v0,0x4(a3)
        }
        // An empty table skips the search and returns -1 without reading any entry.
        var cond_0041238c_2 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 0041238c beq v0,zero,0x004123EC
        ctx->SetS32(6, unchecked((int)((ctx->GetS32(2)) + (unchecked((int)(-1)))))); // 00412390 addiu a2,v0,-0x1
        if (!cond_0041238c_2)
        {
            // hi starts at count-1. With a single entry hi is 0, the loop is skipped and entry 0
            // is compared directly. lo is cleared in the delay slot on both paths.
            var cond_00412394_3 = ((ctx->GetS64(6)) <= 0L); // 00412394 blez a2,0x004123CC
            ctx->SetU64(7, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0))) & 0xFFFF_FFFFu)); // 00412398 move a3,zero
            if (!cond_00412394_3)
            {
                ctx->SetS32(2, unchecked((int)((ctx->GetS32(7)) + (ctx->GetS32(6))))); // 0041239c addu v0,a3,a2
                bool cond_004123c4_5;
                do
                {
                    // mid = (lo+hi) >> 1, and the entry address is base + mid*4.
                    ctx->SetS32(4, unchecked((int)((ctx->GetS32(2)) >> (int)((uint)((1)))))); // 004123a0 sra a0,v0,0x1
                    ctx->SetS32(3, unchecked((int)(((int)((uint)((ctx->GetU64(4))))) << 2))); // 004123a4 sll v1,a0,0x2
                    ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) + (ctx->GetS32(8))))); // 004123a8 addu v1,v1,t0
                    ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(3))))))))); // 004123ac lw v0,0x0(v1)
                    // Entries below the key move lo past mid; otherwise hi drops to mid. A run of
                    // equal keys therefore converges on its first element.
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) < (ctx->GetU64(5)) ? 1 : 0) & 0xFFFF_FFFFu)); // 004123b0 sltu v0,v0,a1
                    var cond_004123b4_4 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 004123b4 beql v0,zero,0x004123C0
                    if (cond_004123b4_4)
                    {
                        ctx->SetU64(6, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 004123b8 move a2,a0
                    }
                    else
                    {
                        ctx->SetS32(7, unchecked((int)((ctx->GetS32(4)) + (unchecked((int)(1)))))); // 004123bc addiu a3,a0,0x1
                    }
                    // The loop runs while lo < hi and ends with lo == hi.
                    ctx->SetU64(2, (ulong)(((ctx->GetS64(7)) < (ctx->GetS64(6)) ? 1 : 0) & 0xFFFF_FFFFu)); // 004123c0 slt v0,a3,a2
                    cond_004123c4_5 = !((ctx->GetU64(2)) == (ctx->GetU64(0))); // 004123c4 bne v0,zero,0x004123A0
                    // In the delay slot of the loop branch, lo+hi is recomputed for the next
                    // midpoint. This also runs on the final pass, where the value goes unused.
                    ctx->SetS32(2, unchecked((int)((ctx->GetS32(7)) + (ctx->GetS32(6))))); // 004123c8 addu v0,a3,a2
                } while (cond_004123c4_5);
            }
            ctx->SetS32(3, unchecked((int)(((int)((uint)((ctx->GetU64(7))))) << 2))); // 004123cc sll v1,a3,0x2
            ctx->SetS32(4, unchecked((int)(-1))); // 004123d0 li a0,-0x1
            ctx->SetS32(3, unchecked((int)((ctx->GetS32(3)) + (ctx->GetS32(8))))); // 004123d4 addu v1,v1,t0
            ctx->SetS32(2, unchecked((int)(((uint)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(3))))))))); // 004123d8 lw v0,0x0(v1)
            ctx->SetU64(2, (ulong)((ctx->GetU64(2)) ^ (ctx->GetU64(5)))); // 004123dc xor v0,v0,a1
            // a0 takes lo only when that entry equals the key; otherwise it keeps the -1 set
            // above.
            var cond_004123e0_6 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // 004123e0 movz a0,a3,v0
            if (cond_004123e0_6)
            {
                ctx->SetU64(4, (ulong)((ctx->GetU64(7)) + (ctx->GetU64(0)))); // 004123e0 movz a0,a3,v0
            }
        }
        else
        {
            ctx->SetS32(4, unchecked((int)(-1))); // 004123ec li a0,-0x1
        }

        ctx->SetU64(2, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0)))); // 004123f4 move v0,a0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Pops an 80-byte frame and jumps to sub_00412400 without changing ra, so sub_00412400 returns
    /// to the address already in ra. Entering here requires that 0x50 bytes were reserved on the
    /// stack beforehand.
    /// </summary>
    public static unsafe void sub_004123F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004123F8u, ctx, ram))
        {
            return;
        }

        // In the delay slot of the jump, sp is raised before sub_00412400 starts.
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (unchecked((int)(80)))))); // 004123fc addiu sp,sp,0x50
        sub_00412400(ctx, ram); // 004123f8 j 0x00412400
    }
}
