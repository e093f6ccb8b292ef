// GENERATED FILE. DO NOT EDIT.
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0162

public static unsafe partial class RecompiledFunctions
{
    // sub_003BF960
    public static void sub_003BF960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BF960u, ctx, ram)) return;

        // addiu r29,r29,-0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xB0));

        // sq r19,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(19));

        // lui r19,0x53
        (*ctx).SetS32(19, 5439488);

        // sq r18,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(18));

        // lw r2,-0x1a28(r19)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0xFFFFE5D8u));

        // lui r18,0x53
        (*ctx).SetS32(18, 5439488);

        // sq r16,0x40(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u, (*ctx).GetVec(16));

        // sq r17,0x30(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(17));

        // bne r2,r0,0x3bf9c8
        bool bc_n0 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        if (!bc_n0)
        {
            // lui r16,0x50
            (*ctx).SetS32(16, 5242880);

            // addiu r17,r18,-0x1fa0
            (*ctx).SetS32(17, (*ctx).GetS32(18) + unchecked((short)0xE060));

            // jal 0x3bd610
            (*ctx).SetU64(31, 3930520ul);

            // addiu r16,r16,-0x24e0
            (*ctx).SetS32(16, (*ctx).GetS32(16) + unchecked((short)0xDB20));

            sub_003BD610(ctx, ram);

            // daddu r4,r0,r17
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));

            // daddu r5,r0,r16
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // daddu r8,r0,r2
            (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));

            // daddu r6,r0,r0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // daddu r7,r0,r0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // jal 0x3c0170
            (*ctx).SetU64(31, 3930548ul);

            // daddu r9,r0,r0
            (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            sub_003C0170(ctx, ram);

            // addiu r3,r0,0x1
            (*ctx).SetS32(3, 1);

            // lui r4,0x3c
            (*ctx).SetS32(4, 3932160);

            // sw r3,-0x1a28(r19)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 0xFFFFE5D8u, (*ctx).GetU32(3));

            // jal 0x47d090
            (*ctx).SetU64(31, 3930568ul);

            // addiu r4,r4,-0x6c8
            (*ctx).SetS32(4, (*ctx).GetS32(4) + unchecked((short)0xF938));

            sub_0047D090(ctx, ram);
        }

        // addiu r2,r18,-0x1fa0
        (*ctx).SetS32(2, (*ctx).GetS32(18) + unchecked((short)0xE060));

        // lui r3,0x53
        (*ctx).SetS32(3, 5439488);

        // lq r16,0x40(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));

        // lq r17,0x30(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));

        // lq r18,0x20(r29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r19,0x10(r29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // sw r2,-0x1680(r3)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0xFFFFE980u, (*ctx).GetU32(2));

        // addiu r29,r29,0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x50));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_003BF9F0
    public static void sub_003BF9F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BF9F0u, ctx, ram)) return;

        // lui r2,0x53
        (*ctx).SetS32(2, 5439488);

        // addiu r29,r29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xD0));

        // addiu r2,r2,-0x1a20
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)0xE5E0));

        // sq r16,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(16));

        // sq r17,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(17));

        // addiu r3,r2,0x8
        (*ctx).SetS32(3, (*ctx).GetS32(2) + unchecked((short)0x0008));

        // beq r3,r0,0x3bfa40
        bool bc_z0 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        if (!bc_z0)
        {
            // addiu r16,r2,0x348
            (*ctx).SetS32(16, (*ctx).GetS32(2) + unchecked((short)0x0348));

            // daddu r17,r3,r0
            (*ctx).SetU64(17, (*ctx).GetU64(3) + (*ctx).GetU64(0));

            // beq r3,r16,0x3bfa40
            bool bc_a0 = ((*ctx).GetU64(3) == (*ctx).GetU64(16));
            if (!bc_a0)
            {
                // addiu r16,r16,-0x34
                (*ctx).SetS32(16, (*ctx).GetS32(16) + unchecked((sbyte)0xCC));

                while (true)
                {
                    // daddu r5,r0,r0
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));

                    // lw r2,0x18(r16)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000018u));

                    // lh r4,0x8(r2)
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 0x00000008u));

                    // lw r3,0xc(r2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x0000000Cu));

                    // jalr r3
                    uint jalr_target = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 3930680ul);

                    // addu r4,r16,r4
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));

                    RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);

                    // bne r17,r16,0x3bfa20
                    bool bc_b1 = ((*ctx).GetU64(17) != (*ctx).GetU64(16));

                    // addiu r16,r16,-0x34
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + unchecked((sbyte)0xCC));

                    if (!bc_b1) break;
                }
            }
        }

        // lq r16,0x20(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r17,0x10(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // addiu r29,r29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x30));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_003BFA58
    public static void sub_003BFA58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFA58u, ctx, ram)) return;

        // addiu r29,r29,-0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x90));

        // daddu r10,r0,r0
        (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // sq r16,0x60(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000060u, (*ctx).GetVec(16));

        // daddu r16,r4,r0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // sq r17,0x50(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u, (*ctx).GetVec(17));

        // daddu r17,r8,r0
        (*ctx).SetU64(17, (*ctx).GetU64(8) + (*ctx).GetU64(0));

        // sq r18,0x40(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u, (*ctx).GetVec(18));

        // daddu r18,r9,r0
        (*ctx).SetU64(18, (*ctx).GetU64(9) + (*ctx).GetU64(0));

        // sq r19,0x30(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(19));

        // daddu r19,r5,r0
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // sq r20,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(20));

        // daddu r20,r6,r0
        (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));

        // sq r21,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(21));

        // daddu r21,r7,r0
        (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        // addiu r7,r0,0x1
        (*ctx).SetS32(7, 1);

        // daddu r8,r0,r0
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // daddu r9,r0,r0
        (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // daddu r5,r0,r0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // jal 0x3c0a60
        (*ctx).SetU64(31, 3930796ul);

        // daddu r6,r0,r0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        sub_003C0A60(ctx, ram);

        // sw r19,0x568(r16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000568u, (*ctx).GetU32(19));

        // jal 0x3c00a0
        (*ctx).SetU64(31, 3930816ul);

        // daddu r4,r16,r0
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // sw r17,0x56c(r16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000056Cu, (*ctx).GetU32(17));

        // sw r18,0x570(r16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000570u, (*ctx).GetU32(18));

        sub_003C00A0(ctx, ram);

        // lui r7,0x4a
        (*ctx).SetS32(7, 4849664);

        // daddu r6,r0,r21
        (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));

        // lbu r3,-0x734(r7)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + 0xFFFFF8CCu));

        // daddu r5,r0,r20
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));

        // daddu r4,r0,r16
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // addiu r2,r3,0x1
        (*ctx).SetS32(2, (*ctx).GetS32(3) + unchecked((short)0x0001));

        // sb r2,-0x734(r7)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(7) + 0xFFFFF8CCu, (byte)(*ctx).GetU32(2));

        // jal 0x3bfb18
        (*ctx).SetU64(31, 3930852ul);

        // sb r3,0x538(r16)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 0x00000538u, (byte)(*ctx).GetU32(3));

        sub_003BFB18(ctx, ram);

        // lw r5,0x568(r16)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000568u));

        // jal 0x3d8a10
        (*ctx).SetU64(31, 3930864ul);

        // daddu r4,r16,r0
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        sub_003D8A10(ctx, ram);

        // daddu r2,r16,r0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // lq r17,0x50(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u));

        // lq r16,0x60(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000060u));

        // lq r18,0x40(r29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));

        // lq r19,0x30(r29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));

        // lq r20,0x20(r29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r21,0x10(r29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // addiu r29,r29,0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x70));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_003BFB18
    public static void sub_003BFB18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFB18u, ctx, ram)) return;

        // addiu r29,r29,-0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xF0));

        // beq r5,r0,0x3bfb44
        bool bc_z0 = ((*ctx).GetU64(5) == (*ctx).GetU64(0));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));
        if (!bc_z0)
        {
            // beq r6,r0,0x3bfb44
            bool bc_z1 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));

            // daddu r7,r0,r0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bc_z1)
            {
                // daddu r8,r0,r0
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));

                // daddu r9,r0,r0
                (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));

                // jal 0x3c0c50
                (*ctx).SetU64(31, 3930940ul);

                // daddu r10,r0,r0
                (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));

                sub_003C0C50(ctx, ram);

                // ld r31,0x0(r29)
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

                // addiu r29,r29,0x10
                (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x10));

                // jr r31
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
        }
        {
            // addiu r2,r0,0x1
            (*ctx).SetS32(2, 1);

            // ld r31,0x0(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

            // addiu r29,r29,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x10));

            // jr r31
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }

    // sub_003BFB58
    public static void sub_003BFB58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFB58u, ctx, ram)) return;

        // addiu r29,r29,-0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xC0));

        // sq r16,0x30(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(16));

        // daddu r16,r5,r0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // sq r17,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(17));

        // daddu r17,r6,r0
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));

        // sq r18,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(18));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        // daddu r18,r4,r0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // beq r16,r0,0x3bfbb8
        bool bc_z0 = ((*ctx).GetU64(16) == (*ctx).GetU64(0));

        // daddu r2,r0,r0
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!bc_z0)
        {
            // andi r2,r17,0x10
            (*ctx).SetU64(2, (*ctx).GetU64(17) & (ulong)unchecked((long)(short)0x0010));

            // bne r2,r0,0x3bfbac
            bool bc_n1 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));

            // daddu r4,r18,r0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));

            bool bc_n2 = false;
            if (!bc_n1)
            {
                // lui r2,0x51
                (*ctx).SetS32(2, 5308416);

                // daddu r5,r0,r16
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));

                // lw r4,-0x58ac(r2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFA754u));

                // jal 0x3c08b8
                (*ctx).SetU64(31, 3931040ul);

                // addiu r6,r0,0x8
                (*ctx).SetS32(6, 8);

                sub_003C08B8(ctx, ram);

                // bne r2,r0,0x3bfbbc
                bc_n2 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                if (!bc_n2)
                {
                    // daddu r4,r18,r0
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                }
            }
            if (!bc_n2)
            {
                // daddu r5,r0,r16
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));

                // jal 0x3bfbd0
                (*ctx).SetU64(31, 3931064ul);

                // daddu r6,r0,r17
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                sub_003BFBD0(ctx, ram);
            }
        }

        // lq r16,0x30(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));

        // lq r17,0x20(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r18,0x10(r29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // addiu r29,r29,0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x40));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_003BFBD0
    public static void sub_003BFBD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFBD0u, ctx, ram)) return;

        // addiu r29,r29,-0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xC0));

        // sq r16,0x30(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(16));

        // daddu r16,r6,r0
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));

        // sq r17,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(17));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        // daddu r17,r4,r0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // sq r18,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(18));

        // jal 0x3d8718
        (*ctx).SetU64(31, 3931124ul);

        // daddu r18,r5,r0
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        sub_003D8718(ctx, ram);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            // lw r4,0x56c(r17)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x0000056Cu));

            // beq r4,r0,0x3bfc10
            bool bc_z1 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));

            // daddu r5,r0,r18
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            if (!bc_z1)
            {
                // jal 0x3bfbd0
                (*ctx).SetU64(31, 3931152ul);

                // daddu r6,r0,r16
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));

                sub_003BFBD0(ctx, ram);
            }
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                // lw r4,0x570(r17)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000570u));

                // beq r4,r0,0x3bfc2c
                bool bc_z2 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));

                // daddu r6,r0,r16
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!bc_z2)
                {
                    // jal 0x3bfbd0
                    (*ctx).SetU64(31, 3931180ul);

                    // daddu r5,r0,r18
                    (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));

                    sub_003BFBD0(ctx, ram);
                }
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    // jal 0x3bdf20
                    (*ctx).SetU64(31, 3931200ul);

                    // daddu r4,r17,r0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // daddu r5,r0,r18
                    (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));

                    sub_003BDF20(ctx, ram);

                    // daddu r2,r0,r0
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }

        // lq r16,0x30(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));

        // lq r17,0x20(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r18,0x10(r29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // addiu r29,r29,0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x40));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_003BFC60
    public static void sub_003BFC60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BFC60u, ctx, ram)) return;

        // addiu r29,r29,-0x60
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0xA0));

        // sq r16,0x50(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u, (*ctx).GetVec(16));

        // daddu r16,r6,r0
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));

        // sq r17,0x40(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u, (*ctx).GetVec(17));

        // addu r5,r5,r16
        (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));

        // sq r18,0x30(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(18));

        // sq r19,0x20(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(19));

        // subu r2,r0,r16
        (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(16));

        // sq r20,0x10(r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(20));

        // addiu r5,r5,-0x1
        (*ctx).SetS32(5, (*ctx).GetS32(5) + unchecked((short)0xFFFF));

        // sd r31,0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));

        // daddu r20,r4,r0
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // daddu r19,r7,r0
        (*ctx).SetU64(19, (*ctx).GetU64(7) + (*ctx).GetU64(0));

        // and r17,r5,r2
        (*ctx).SetU64(17, (*ctx).GetU64(5) & (*ctx).GetU64(2));

        // daddu r18,r8,r0
        (*ctx).SetU64(18, (*ctx).GetU64(8) + (*ctx).GetU64(0));

        // beq r17,r0,0x3bfd28
        bool bc_z0 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));

        // daddu r2,r0,r0
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!bc_z0)
        {
            // sltiu r2,r16,0x9
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(16) < (ulong)unchecked((long)(short)0x0009) ? 1 : 0));

            // beq r2,r0,0x3bfcec
            bool bc_z1 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));

            // andi r2,r18,0x10
            (*ctx).SetU64(2, (*ctx).GetU64(18) & (ulong)unchecked((long)(short)0x0010));
            if (!bc_z1)
            {
                // bne r2,r0,0x3bfcd8
                bool bc_n2 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));

                // daddu r4,r20,r0
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));

                bool bc_n3 = false;
                if (!bc_n2)
                {
                    // lui r2,0x51
                    (*ctx).SetS32(2, 5308416);

                    // daddu r5,r0,r17
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // lw r4,-0x58ac(r2)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFA754u));

                    // jal 0x3c08b8
                    (*ctx).SetU64(31, 3931340ul);

                    // addiu r6,r0,0x8
                    (*ctx).SetS32(6, 8);

                    sub_003C08B8(ctx, ram);

                    // bne r2,r0,0x3bfd2c
                    bc_n3 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                    if (!bc_n3)
                    {
                        // daddu r4,r20,r0
                        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    }
                }
                if (!bc_n3)
                {
                    // daddu r5,r0,r17
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // jal 0x3bfbd0
                    (*ctx).SetU64(31, 3931364ul);

                    // daddu r6,r0,r18
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));

                    sub_003BFBD0(ctx, ram);
                }
            }
            else
            {
                // bne r2,r0,0x3bfd14
                bool bc_n4 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));

                // daddu r4,r20,r0
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));

                bool bc_n5 = false;
                if (!bc_n4)
                {
                    // lui r2,0x51
                    (*ctx).SetS32(2, 5308416);

                    // daddu r5,r0,r17
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // lw r4,-0x58ac(r2)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFA754u));

                    // jal 0x3c08b8
                    (*ctx).SetU64(31, 3931400ul);

                    // daddu r6,r0,r16
                    (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));

                    sub_003C08B8(ctx, ram);

                    // bnel r2,r0,0x3bfd2c
                    bc_n5 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                    if (!bc_n5)
                    {
                        // daddu r4,r20,r0
                        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    }
                }
                if (!bc_n5)
                {
                    // daddu r5,r0,r17
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));

                    // daddu r6,r0,r16
                    (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));

                    // daddu r7,r0,r19
                    (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));

                    // jal 0x3bfd48
                    (*ctx).SetU64(31, 3931432ul);

                    // daddu r8,r0,r18
                    (*ctx).SetU64(8, (*ctx).GetU64(18) + (*ctx).GetU64(0));

                    sub_003BFD48(ctx, ram);
                }
            }
        }

        // lq r16,0x50(r29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u));

        // lq r17,0x40(r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));

        // lq r18,0x30(r29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));

        // lq r19,0x20(r29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));

        // lq r20,0x10(r29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));

        // ld r31,0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));

        // addiu r29,r29,0x60
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((sbyte)0x60));

        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
