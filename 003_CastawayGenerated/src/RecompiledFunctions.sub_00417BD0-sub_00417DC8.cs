// Auto-generated from PS2 ELF. Do not edit.
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00417BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x417BD0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);                              // 00417BD0: addiu sp, sp, -0x60
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));               // 00417BD4: or a2, zero, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));     // 00417BD8: sq s0, 0x50(sp)
        ctx->SetS32(5, ctx->GetS32(29) + 16);         // 00417BDC: addiu a1, sp, 0x10
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));              // 00417BE0: or s0, a0, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));     // 00417BE4: sq s1, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));     // 00417BE8: sq s2, 0x30(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));      // 00417BEC: sd ra, 0x20(sp)
        ctx->SetU64(31, 0x417bf8ul);                               // 00417BF0: jal 0x3DC7E0
        ctx->SetS32(4, ctx->GetS32(16) + 112);        // 00417BF4: addiu a0, s0, 0x70
        sub_003DC7E0(ctx, ram);
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);                  // 00417BF8: beqz v0
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // 00417BFC: lw s1, 0x10(sp)
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));   // 00417C00: lw v0, 0x0(s1)
            ctx->SetS32(4, ctx->GetS32(2) + -1);          // 00417C04: addiu a0, v0, -0x1
            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 12ul ? 1 : 0));  // 00417C08: sltiu v1, a0, 0xC
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);          // 00417C0C: beqz v1
            ctx->SetS32(2, 5242880);      // 00417C10: lui v0, 0x50
            if (!outOfRange)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));                // 00417C14: sll v1, a0, 2
                ctx->SetS32(2, ctx->GetS32(2) + 8800);        // 00417C18: addiu v0, v0, 0x2260
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));           // 00417C1C: addu v1, v1, v0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));        // 00417C20: lw a0, 0x0(v1)
                uint switchTarget = ctx->GetU32(4);                        // 00417C24: jr a0
                switch (switchTarget)
                {
                    case 0x417C2Cu:
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417C2C: lw s2, 0x4(s1)
                        ctx->SetU64(31, 0x417c38ul);    // 00417C30: jal 0x3E2080
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));      // 00417C34: or a0, s2, zero
                        sub_003E2080(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));              // 00417C38: or s0, v0, zero
                        ctx->SetU64(31, 0x417c44ul);    // 00417C3C: jal 0x3E2090
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));      // 00417C40: or a0, s2, zero
                        sub_003E2090(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));      // 00417C44: slt s0, s0, v0
                        bool notLess = ctx->GetU64(16) == ctx->GetU64(0);            // 00417C48: beqz s0
                        ctx->SetS32(16, 5832704);     // 00417C4C: lui s0, 0x59
                        if (!notLess)
                        {
                            ctx->SetU64(31, 0x417c58ul);    // 00417C50: jal 0x3E1F98
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));      // 00417C54: or a0, s2, zero
                            sub_003E1F98(ctx, ram);
                            ctx->SetS32(16, 5832704);         // 00417C5C: lui s0, 0x59  (delay)
                        }
                        break;
                    }
                    case 0x417C60u:
                        ctx->SetU64(31, 0x417c68ul);    // 00417C60: jal 0x4599B8
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417C64: lw a0, 0x4(s1)
                        sub_004599B8(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))              // 00417C68: beqzl v0
                        {
                            ctx->SetS32(16, 5832704);     // 00417C6C: lui s0, 0x59  (delay)
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417C70: lw v0, 0x4(s1)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // 00417C74: or a0, s0, zero
                            ctx->SetU64(31, 0x417c80ul);    // 00417C78: jal 0x411190
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 52));    // 00417C7C: lbu a1, 0x34(v0)
                            sub_00411190(ctx, ram);
                            ctx->SetS32(3, 1);        // 00417C80: addiu v1, zero, 0x1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 584, ctx->GetU32(3));      // 00417C88: sw v1, 0x248(v0)  (delay)
                            ctx->SetS32(16, 5832704);     // 00417D5C: lui s0, 0x59
                        }
                        break;
                    case 0x417C8Cu:
                        ctx->SetU64(31, 0x417c94ul);    // 00417C8C: jal 0x463A18
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417C90: lw a0, 0x4(s1)
                        sub_00463A18(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417C98: lui s0, 0x59  (delay)
                        break;
                    case 0x417C9Cu:
                        ctx->SetU64(31, 0x417ca4ul);    // 00417C9C: jal 0x463AB0
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CA0: lw a0, 0x4(s1)
                        sub_00463AB0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))              // 00417CA4: beqzl v0
                        {
                            ctx->SetS32(16, 5832704);     // 00417CA8: lui s0, 0x59  (delay)
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CAC: lw v0, 0x4(s1)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // 00417CB0: or a0, s0, zero
                            ctx->SetU64(31, 0x417cbcul);    // 00417CB4: jal 0x411190
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 52));    // 00417CB8: lbu a1, 0x34(v0)
                            sub_00411190(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 584, ctx->GetU32(0));      // 00417CC0: sw zero, 0x248(v0)  (delay)
                            ctx->SetS32(16, 5832704);     // 00417D5C: lui s0, 0x59
                        }
                        break;
                    case 0x417CC4u:
                        ctx->SetU64(31, 0x417cccul);    // 00417CC4: jal 0x463B30
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CC8: lw a0, 0x4(s1)
                        sub_00463B30(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417CD0: lui s0, 0x59  (delay)
                        break;
                    case 0x417CD4u:
                        ctx->SetU64(31, 0x417cdcul);    // 00417CD4: jal 0x463BC0
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CD8: lw a0, 0x4(s1)
                        sub_00463BC0(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417CE0: lui s0, 0x59  (delay)
                        break;
                    case 0x417CE4u:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CE4: lw a0, 0x4(s1)
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));     // 00417CE8: lwc1 $f12, 0x8(s1)
                        ctx->SetU64(31, 0x417cf4ul);    // 00417CEC: jal 0x459B38
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));   // 00417CF0: lwc1 $f13, 0xC(s1)
                        sub_00459B38(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417CF8: lui s0, 0x59  (delay)
                        break;
                    case 0x417CFCu:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417CFC: lw a0, 0x4(s1)
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));     // 00417D00: lwc1 $f12, 0x8(s1)
                        ctx->SetU64(31, 0x417d0cul);    // 00417D04: jal 0x459D08
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));   // 00417D08: lwc1 $f13, 0xC(s1)
                        sub_00459D08(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417D10: lui s0, 0x59  (delay)
                        break;
                    case 0x417D14u:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417D14: lw a0, 0x4(s1)
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));     // 00417D18: lwc1 $f12, 0x8(s1)
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));   // 00417D1C: lwc1 $f13, 0xC(s1)
                        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));   // 00417D20: lwc1 $f14, 0x10(s1)
                        ctx->SetU64(31, 0x417d2cul);    // 00417D24: jal 0x459ED0
                        ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));   // 00417D28: lwc1 $f15, 0x14(s1)
                        sub_00459ED0(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417D30: lui s0, 0x59  (delay)
                        break;
                    case 0x417D34u:
                        ctx->SetU64(31, 0x417d3cul);    // 00417D34: jal 0x463D50
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417D38: lw a0, 0x4(s1)
                        sub_00463D50(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417D40: lui s0, 0x59  (delay)
                        break;
                    case 0x417D44u:
                        ctx->SetU64(31, 0x417d4cul);    // 00417D44: jal 0x463E40
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417D48: lw a0, 0x4(s1)
                        sub_00463E40(ctx, ram);
                        ctx->SetS32(16, 5832704);         // 00417D50: lui s0, 0x59  (delay)
                        break;
                    case 0x417D54u:
                        ctx->SetU64(31, 0x417d5cul);    // 00417D54: jal 0x45A150
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));           // 00417D58: lw a0, 0x4(s1)
                        sub_0045A150(ctx, ram);
                        ctx->SetS32(16, 5832704);     // 00417D5C: lui s0, 0x59
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(switchTarget, ctx, ram);
                        return;
                }
            }
            else
            {
                ctx->SetS32(16, 5832704);     // 00417D5C: lui s0, 0x59
            }
            ctx->SetS32(5, -65536);       // 00417D60: lui a1, 0xFFFF
            ctx->SetS32(16, ctx->GetS32(16) + 19960);     // 00417D64: addiu s0, s0, 0x4DF8
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);      // 00417D68: ori a1, a1, 0xFFFF
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));          // 00417D6C: lw v1, 0x4C(s0)
            ctx->SetS32(6, ctx->GetS32(16) + 76);         // 00417D70: addiu a2, s0, 0x4C
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));                    // 00417D74: sw a2, 0x0(sp)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));    // 00417D78: lh a0, 0x10(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));           // 00417D7C: lw v0, 0x14(v1)
            {
                uint tgt = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x417d88); // return address (delay slot not a call)
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // delay slot
                RuntimeDispatcher.CallIndirect(tgt, ctx, ram); // CALL jalr v0
            }
            ctx->SetS32(16, ctx->GetS32(16) + 100);       // 00417D88: addiu s0, s0, 0x64
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));           // 00417D8C: lw v0, 0x8(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));                   // 00417D90: sw v0, 0x0(s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(17));              // 00417D94: sw s1, 0x8(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));               // 00417D98: lw a1, 0x0(sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));                // 00417D9C: lw v1, 0x0(a1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));    // 00417DA0: lh a0, 0x18(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));           // 00417DA4: lw v0, 0x1C(v1)
            {
                uint tgt = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x417db0); // return address (delay slot not a call)
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // delay slot
                RuntimeDispatcher.CallIndirect(tgt, ctx, ram); // CALL jalr v0
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));      // 00417DB0: lq s0, 0x50(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));      // 00417DB4: lq s1, 0x40(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));      // 00417DB8: lq s2, 0x30(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));       // 00417DBC: ld ra, 0x20(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96);        // 00417DC4: addiu sp, sp, 0x60  (delay)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 00417DC0: jr ra
    }

    public static void sub_00417DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x417DC8u, ctx, ram)) return;

        ctx->SetS32(2, 5832704);          // 00417DC8: lui v0, 0x59
        ctx->SetS32(29, ctx->GetS32(29) + -96);       // 00417DCC: addiu sp, sp, -0x60
        ctx->SetS32(2, ctx->GetS32(2) + 19960);       // 00417DD0: addiu v0, v0, 0x4DF8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));     // 00417DD4: sq s0, 0x50(sp)
        ctx->SetS32(6, ctx->GetS32(2) + 76);          // 00417DD8: addiu a2, v0, 0x4C
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));     // 00417DDC: sq s1, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));     // 00417DE0: sq s2, 0x30(sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));              // 00417DE4: or s0, a0, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));     // 00417DE8: sq s3, 0x20(sp)
        ctx->SetS32(18, ctx->GetS32(2) + 100);        // 00417DEC: addiu s2, v0, 0x64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));      // 00417DF0: sd ra, 0x10(sp)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));              // 00417DF4: or s3, a1, zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));                    // 00417DF8: sw a2, 0x0(sp)
        ctx->SetS32(5, -65536);       // 00417DFC: lui a1, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);      // 00417E00: ori a1, a1, 0xFFFF
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));           // 00417E04: lw v1, 0x4C(v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));    // 00417E08: lh a0, 0x10(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));           // 00417E0C: lw v0, 0x14(v1)
        {
            uint tgt = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x417e18); // return address (delay slot not a call)
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // delay slot
            RuntimeDispatcher.CallIndirect(tgt, ctx, ram); // CALL jalr v0
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));          // 00417E18: lw s1, 0x8(s2)
        if (ctx->GetU64(17) != ctx->GetU64(0))              // 00417E1C: bnezl s1
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));           // 00417E20: lw v1, 0x8(s2)  (delay)
        }
        else
        {
            ctx->SetU64(31, 0x417e2cul);    // 00417E24: jal 0x3BD250
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);          // 00417E2C: addiu a1, zero, 0x304
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));               // 00417E30: or a2, zero, zero
            ctx->SetU64(31, 0x417e3cul);    // 00417E34: jal 0x3BFB58
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));               // 00417E38: or a0, v0, zero
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));               // 00417E3C: or a2, v0, zero
            ctx->SetS32(5, 30);           // 00417E40: addiu a1, zero, 0x1E
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));           // 00417E44: lw v0, 0x4(s2)
            ctx->SetS32(3, ctx->GetS32(6) + 4);           // 00417E48: addiu v1, a2, 0x4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));                    // 00417E4C: sw v0, 0x0(a2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(6));               // 00417E50: sw a2, 0x4(s2)
            do {
                ctx->SetS32(4, ctx->GetS32(3) + 24);      // 00417E54: addiu a0, v1, 0x18
                ctx->SetS32(5, ctx->GetS32(5) + -1);      // 00417E58: addiu a1, a1, -0x1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));                // 00417E5C: sw a0, 0x0(v1)
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));           // 00417E64: or v1, a0, zero  (delay)
            } while (ctx->GetS64(5) >= 0L);        // 00417E60: bgez a1
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 112);       // 00417E88: addiu s0, s0, 0x70
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));               // 00417E8C: lw a1, 0x0(sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));                // 00417E90: lw v0, 0x0(v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));               // 00417E94: sw v0, 0x8(s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));                // 00417E98: lw v1, 0x0(a1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));    // 00417E9C: lh a0, 0x18(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));           // 00417EA0: lw v0, 0x1C(v1)
        {
            uint tgt = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x417eac); // return address (delay slot not a call)
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // delay slot
            RuntimeDispatcher.CallIndirect(tgt, ctx, ram); // CALL jalr v0
        }
        ctx->SetS32(2, 2);            // 00417EAC: addiu v0, zero, 0x2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(19));  // 00417EB0: sw s3, 0x4(s1)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // 00417EB4: or a0, s0, zero
        ctx->SetU64(31, 0x417ec0ul);    // 00417EB8: jal 0x3DC888
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));   // 00417EBC: sw v0, 0x0(s1)
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x417ec8ul);    // 00417EC0: jal 0x3E20B0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));              // 00417EC4: or a0, sp, zero
        sub_003E20B0(ctx, ram);
        while (true)
        {
            ctx->SetU64(31, 0x417ee4ul);    // 00417EDC: jal 0x3DC888
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // 00417EE0: or a0, s0, zero
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));          // 00417EE4: lw v1, 0x30(s0)
            bool unchanged = ctx->GetU64(2) == ctx->GetU64(3);               // 00417EE8: beq v0, v1
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));              // 00417EEC: or a1, s1, zero  (delay)
            if (!unchanged) break;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));              // 00417ED0: or a0, sp, zero
            ctx->SetU64(31, 0x417edcul);    // 00417ED4: jal 0x3E20E0
            ctx->SetS32(5, 1);        // 00417ED8: addiu a1, zero, 0x1
            sub_003E20E0(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // 00417EF0: or a0, s0, zero
        ctx->SetU64(31, 0x417efcul);    // 00417EF4: jal 0x3DC718
        ctx->SetS32(6, 1);        // 00417EF8: addiu a2, zero, 0x1
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));              // 00417EFC: or a0, sp, zero
        ctx->SetU64(31, 0x417f08ul);    // 00417F00: jal 0x3E20B8
        ctx->SetS32(5, 2);        // 00417F04: addiu a1, zero, 0x2
        sub_003E20B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));      // 00417F08: lq s0, 0x50(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));      // 00417F0C: lq s1, 0x40(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));      // 00417F10: lq s2, 0x30(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));      // 00417F14: lq s3, 0x20(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));       // 00417F18: ld ra, 0x10(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96);        // 00417F20: addiu sp, sp, 0x60  (delay)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 00417F1C: jr ra
    }
}
