/*
 * Runs one guest routine against a CpuContext register file and a guest RAM buffer. Register 29 is
 * the stack pointer, 31 the return address, 4–7 the arguments and 2 the result, and the object
 * pointer passed in register 4 stays in register 18 for the whole body. Control moves between
 * labels named after guest addresses using goto. Each direct call runs the named method on the
 * same ctx and ram, so callees see and change the same registers and memory. Bits in the words at
 * object offsets 1708 and 1712 choose which calls run, and those words are written back with bits
 * set or cleared. Registers 16–19 and the return address are saved to a 96-byte stack frame on
 * entry and reloaded before the return goes to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static Castaway.Core.CpuContext;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_001099A8 @ 0x001099A8
    /// </summary>
    public static void sub_001099A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns before touching
        // any register or memory, so nothing below runs for that call.
        if (RuntimeDispatcher.CheckEntry(0x1099A8, ctx, ram)) return;

L_1099A8: // ADDIU
        ctx->SetS32(29, (int)((ctx->GetS32(29) - 96)));

L_1099AC: // ORI
        ctx->SetS32(5, 1);

L_1099B0: // SQ
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));

L_1099B4: // SQ
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));

L_1099B8: // ADDU
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

L_1099BC: // SQ
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));

L_1099C0: // SQ
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));

L_1099C4: // SD
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));

L_1099C8: // JAL
        ctx->SetU64(31, 0x1099C8 + 8); // return address
        // First argument is the word at object offset 148; register 5 is still 1 from above.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148))));
        sub_00348DA0(ctx, ram);

L_1099D0: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1712))));

L_1099D4: // ANDI
        ctx->SetU64(2, ctx->GetU64(2) & 1);

L_1099D8: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Zeroes the stack word at offset 12 on both paths. Its address is later passed to
            // sub_001C0238 as sp|12, and the word is read back as the third argument to
            // sub_00120F60.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(0));
            if (cond)
            {
                goto L_1099F4;
            }
        }

L_1099E0: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));

L_1099E4: // LH
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 480)))));

L_1099E8: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 484))));

L_1099EC: // JALR
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x1099EC + 8); // return address
            // The callee receives the object pointer plus the sign-extended halfword; for example,
            // an adjustment of -8 passes the address 8 bytes below register 18.
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

L_1099F4: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_1099F8: // ANDI
        ctx->SetU64(2, ctx->GetU64(2) & 4096);

L_1099FC: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 becomes 256 whether or not the branch is taken, because it is in the
            // delay slot; it is the second argument to sub_003F3B20.
            ctx->SetS32(5, 256);
            if (cond)
            {
                goto L_109AFC;
            }
        }

L_109A04: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148))));

L_109A08: // JAL
        ctx->SetU64(31, 0x109A08 + 8); // return address
        // First argument is the word at offset 148 plus 924.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 924));
        sub_003F3B20(ctx, ram);

L_109A10: // BEQL
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Branch-likely form: the table pointer is loaded only when the result is zero.
            // Control then joins the indirect-call sequence one step past its own load, at
            // L_109B00.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
            goto L_109B00;
        }

L_109A18: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1712))));

L_109A1C: // ANDI
        ctx->SetU64(2, ctx->GetU64(2) & 1);

L_109A20: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 6 gets the stack pointer on both paths; it is the third argument to
            // sub_001C0238.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            if (cond)
            {
                goto L_109AB0;
            }
        }

L_109A28: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 144))));

L_109A2C: // LBU
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 1640))));

L_109A30: // JAL
        ctx->SetU64(31, 0x109A30 + 8); // return address
        // OR with 4 yields sp+4 whenever bit 2 of the stack pointer is clear.
        ctx->SetU64(7, ctx->GetU64(29) | 4);
        sub_001C0238(ctx, ram);

L_109A38: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));

L_109A3C: // LUI
        ctx->SetS32(2, (int)((88 << 16)));

L_109A40: // ADDIU
        ctx->SetS32(16, (int)((ctx->GetS32(2) + 21856)));

L_109A44: // LW
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));

L_109A48: // JAL
        ctx->SetU64(31, 0x109A48 + 8); // return address
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D9C0(ctx, ram);

L_109A50: // BNE
        {
            // A nonzero result from sub_0040D9C0 selects sub_0040DD78, and zero selects
            // sub_0040DE70. Both receive register 16, the word the sp+0 pointer refers to, and 1,
            // because the delay-slot load refreshes register 2 on both paths.
            bool cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            if (cond)
            {
                goto L_109A70;
            }
        }

L_109A58: // ADDU
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

L_109A5C: // ORI
        ctx->SetS32(6, 1);

L_109A60: // JAL
        ctx->SetU64(31, 0x109A60 + 8); // return address
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
        sub_0040DE70(ctx, ram);

L_109A68: // BEQ
        {
            // Always taken. The load of offset 1712 still runs first, so both paths reach L_109A84
            // with that word in register 5.
            bool cond = true;
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1712))));
            if (cond)
            {
                goto L_109A84;
            }
        }

L_109A70: // ADDU
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

L_109A74: // ORI
        ctx->SetS32(6, 1);

L_109A78: // JAL
        ctx->SetU64(31, 0x109A78 + 8); // return address
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
        sub_0040DD78(ctx, ram);

L_109A80: // LW
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1712))));

L_109A84: // LUI
        ctx->SetS32(3, -65536);

L_109A88: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109A8C: // LUI
        ctx->SetS32(2, -65536);

// -65536 | 65534 gives 0xFFFFFFFE and -65536 | 61439 gives 0xFFFFEFFF. The two ANDs therefore
// clear bit 0 of offset 1712 and bit 12 of offset 1708 and keep every other bit.
L_109A90: // ORI
        ctx->SetU64(3, ctx->GetU64(3) | 65534);

L_109A94: // ORI
        ctx->SetU64(2, ctx->GetU64(2) | 61439);

L_109A98: // AND
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));

L_109A9C: // AND
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

L_109AA0: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1712), ctx->GetU32(5));

L_109AA4: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708), ctx->GetU32(4));

L_109AA8: // BEQ
        {
            bool cond = true;
            // Zeroes the byte at offset 1640 before jumping to the flag tests at L_109B10.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 1640), (byte)(ctx->GetU32(0)));
            if (cond)
            {
                goto L_109B10;
            }
        }

L_109AB0: // LW
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109AB4: // ANDI
        ctx->SetU64(2, ctx->GetU64(5) & 4096);

L_109AB8: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 3 becomes 74<<16 in the delay slot. It is the base for the float load below
            // and is overwritten at L_109B10 when the branch is taken.
            ctx->SetS32(3, (int)((74 << 16)));
            if (cond)
            {
                goto L_109B10;
            }
        }

L_109AC0: // LUI
        ctx->SetS32(2, -65536);

L_109AC4: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148))));

L_109AC8: // ORI
        ctx->SetU64(2, ctx->GetU64(2) | 61439);

// Register 2 now holds the flag word with bit 12 cleared. It is stored only in the call's delay
// slot, so the write lands just before sub_003F2828 runs.
L_109ACC: // AND
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));

L_109AD0: // LWC1
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 30880)));

L_109AD4: // MTC1
        ctx->SetFpuBits(12, ctx->GetU32(0));

L_109AD8: // ADDIU
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 924)));

L_109ADC: // LUI
        ctx->SetS32(1, (int)((15395 << 16)));

L_109AE0: // ORI
        ctx->SetU64(1, ctx->GetU64(1) | 55050);

L_109AE4: // MTC1
        ctx->SetFpuBits(14, ctx->GetU32(1));

L_109AE8: // ORI
        ctx->SetS32(5, 256);

L_109AEC: // JAL
        ctx->SetU64(31, 0x109AEC + 8); // return address
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708), ctx->GetU32(2));
        sub_003F2828(ctx, ram);

L_109AF4: // BEQ
        {
            bool cond = true;
            // Reloads the flag word into register 3 and skips the load at L_109B10 that would do
            // the same.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));
            if (cond)
            {
                goto L_109B14;
            }
        }

L_109AFC: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));

L_109B00: // LH
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 480)))));

L_109B04: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 484))));

L_109B08: // JALR
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x109B08 + 8); // return address
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

L_109B10: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109B14: // LUI
        ctx->SetS32(2, 2097152);

L_109B18: // AND
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));

L_109B1C: // BNE
        {
            bool cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            if (cond)
            {
                goto L_109D04;
            }
        }

L_109B24: // LUI
        ctx->SetS32(2, 1048576);

L_109B28: // AND
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));

L_109B2C: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            if (cond)
            {
                goto L_109D08;
            }
        }

L_109B34: // LBU
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + 1638))));

L_109B38: // ADDIU
        ctx->SetS32(4, (int)((ctx->GetS32(2) + -5)));

L_109B3C: // SLTIU
        ctx->SetU64(3, ctx->GetU64(4) < 11 ? 1UL : 0UL);

L_109B40: // BEQ
        {
            bool cond = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (cond)
            {
                goto L_109BD8;
            }
        }

L_109B48: // SLL
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));

L_109B4C: // ADDIU
        ctx->SetS32(2, (int)((ctx->GetS32(2) + 29760)));

L_109B50: // ADDU
        ctx->SetS32(3, (int)((ctx->GetS32(3) + ctx->GetS32(2))));

L_109B54: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));

L_109B58: // JR
        {
            // The loaded word is a guest address. The seven listed targets map to local labels;
            // any other value goes to RuntimeDispatcher.JumpIndirect, and this method then returns
            // without running its epilogue.
            uint target = ctx->GetU32(4);
            if (target <= 1088392) switch (target)
            {
                case 1088352: goto L_109B60;
                case 1088372: goto L_109B74;
                case 1088392: goto L_109B88;
            }
            else if (target <= 1088432) switch (target)
            {
                case 1088412: goto L_109B9C;
                case 1088432: goto L_109BB0;
            }
            else switch (target)
            {
                case 1088452: goto L_109BC4;
                case 1088472: goto L_109BD8;
            }
            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            return;
        }

L_109B60: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109B64: // JAL
        ctx->SetU64(31, 0x109B64 + 8); // return address
        ctx->SetS32(5, 60);
        sub_001210E8(ctx, ram);

L_109B6C: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109B74: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109B78: // JAL
        ctx->SetU64(31, 0x109B78 + 8); // return address
        ctx->SetS32(5, 58);
        sub_001210E8(ctx, ram);

L_109B80: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109B88: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109B8C: // JAL
        ctx->SetU64(31, 0x109B8C + 8); // return address
        ctx->SetS32(5, 62);
        sub_001210E8(ctx, ram);

L_109B94: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109B9C: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109BA0: // JAL
        ctx->SetU64(31, 0x109BA0 + 8); // return address
        ctx->SetS32(5, 63);
        sub_001210E8(ctx, ram);

L_109BA8: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109BB0: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109BB4: // JAL
        ctx->SetU64(31, 0x109BB4 + 8); // return address
        ctx->SetS32(5, 64);
        sub_001210E8(ctx, ram);

L_109BBC: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109BC4: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109BC8: // JAL
        ctx->SetU64(31, 0x109BC8 + 8); // return address
        ctx->SetS32(5, 61);
        sub_001210E8(ctx, ram);

L_109BD0: // BEQ
        {
            bool cond = true;
            ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));
            if (cond)
            {
                goto L_109BE8;
            }
        }

L_109BD8: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109BDC: // JAL
        ctx->SetU64(31, 0x109BDC + 8); // return address
        ctx->SetS32(5, 3);
        sub_001210E8(ctx, ram);

L_109BE4: // ADDIU
        ctx->SetS32(17, (int)((ctx->GetS32(29) + 8)));

L_109BE8: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 144))));

L_109BEC: // ADDU
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

L_109BF0: // ADDU
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

L_109BF4: // OR
        ctx->SetU64(7, ctx->GetU64(29) | 12);

L_109BF8: // JAL
        ctx->SetU64(31, 0x109BF8 + 8); // return address
        // Register 16 receives 88<<16 in the delay slot and is copied to register 19. Register 19
        // survives the later calls and is used to rebuild the same 21856 offset near the end.
        ctx->SetS32(16, (int)((88 << 16)));
        sub_001C0238(ctx, ram);

L_109C00: // ADDU
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));

L_109C04: // ADDU
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

L_109C08: // JAL
        ctx->SetU64(31, 0x109C08 + 8); // return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0011F398 is called with the object and sp+8.
        sub_0011F398(ctx, ram);

L_109C10: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));

L_109C14: // ADDIU
        ctx->SetS32(4, (int)((ctx->GetS32(16) + 21856)));

L_109C18: // JAL
        ctx->SetU64(31, 0x109C18 + 8); // return address
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
        sub_0040D9C0(ctx, ram);

L_109C20: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 3 becomes bit 27 in the delay slot and is ORed into the flag word at offset
            // 1708 on the nonzero path.
            ctx->SetS32(3, 134217728);
            if (cond)
            {
                goto L_109D00;
            }
        }

L_109C28: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109C2C: // LW
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));

L_109C30: // ORI
        ctx->SetS32(5, 32);

L_109C34: // OR
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));

L_109C38: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148))));

L_109C3C: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708), ctx->GetU32(2));

L_109C40: // ADDIU
        ctx->SetS32(7, -1);

L_109C44: // LUI
        ctx->SetS32(1, -1082130432);

L_109C48: // MTC1
        ctx->SetFpuBits(12, ctx->GetU32(1));

L_109C4C: // ADDIU
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 924)));

L_109C50: // LW
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8)))));

L_109C54: // JAL
        ctx->SetU64(31, 0x109C54 + 8); // return address
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003F19B0(ctx, ram);

L_109C5C: // ADDU
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

L_109C60: // LW
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12))));

L_109C64: // ADDU
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

L_109C68: // JAL
        ctx->SetU64(31, 0x109C68 + 8); // return address
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00120F60(ctx, ram);

L_109C70: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109C74: // LUI
        ctx->SetS32(3, 65536);

L_109C78: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));

L_109C7C: // OR
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));

L_109C80: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 372), ctx->GetU32(0));

L_109C84: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 384), ctx->GetU32(4));

L_109C88: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708), ctx->GetU32(2));

L_109C8C: // BEQ
        {
            bool cond = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 380), ctx->GetU32(0));
            if (cond)
            {
                goto L_109CC0;
            }
        }

L_109C94: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148))));

L_109C98: // ADDU
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

L_109C9C: // LWC1
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 424)));

L_109CA0: // JAL
        ctx->SetU64(31, 0x109CA0 + 8); // return address
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 924));
        sub_00403F40(ctx, ram);

L_109CA8: // LW
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140))));

L_109CAC: // LUI
        ctx->SetS32(2, -1101266944);

L_109CB0: // ORI
        ctx->SetU64(2, ctx->GetU64(2) | 38641);

L_109CB4: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8))));

L_109CB8: // BNEL
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            // Branch-likely form: the zero byte is written at offset 17 of the result only when
            // the words differ.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 17), (byte)(ctx->GetU32(0)));
        }

L_109CC0: // LW
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109CC4: // LUI
        ctx->SetS32(3, 1048576);

L_109CC8: // AND
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));

L_109CCC: // BEQ
        {
            bool cond = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            if (cond)
            {
                goto L_109D04;
            }
        }

L_109CD4: // LW
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 188))));

L_109CD8: // BEQ
        {
            bool cond = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(4, (int)(ctx->GetS32(19) + 21856));
            if (cond)
            {
                goto L_109D04;
            }
        }

L_109CE0: // JAL
        ctx->SetU64(31, 0x109CE0 + 8); // return address
        ctx->SetS32(6, 1);
        sub_0040DE70(ctx, ram);

L_109CE8: // LW
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708))));

L_109CEC: // LUI
        ctx->SetS32(2, -1114112);

L_109CF0: // ORI
        ctx->SetU64(2, ctx->GetU64(2) | 65535);

L_109CF4: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 188), ctx->GetU32(0));

L_109CF8: // AND
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));

L_109CFC: // SW
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708), ctx->GetU32(3));

L_109D00: // LQ
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));

L_109D04: // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));

L_109D08: // LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));

L_109D0C: // LQ
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));

L_109D10: // LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));

L_109D14: // JR
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
