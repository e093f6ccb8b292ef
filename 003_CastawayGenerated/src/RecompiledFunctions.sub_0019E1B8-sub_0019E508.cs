namespace Castaway.Generated;

using Castaway.Core;

/// <summary>
/// Lifted functions from ELF section .text.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_0019E1B8</summary>
    public static void sub_0019E1B8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, so no frame is pushed and nothing is
        // written. Adding 4294967152U to 0x00510000 wraps modulo 2^32 to 0x0050FF70. sub_0019E228
        // and sub_0019E280 also test that word, and they set it.
        if (RuntimeDispatcher.CheckEntry(0x0019E1B8, ctx, ram)) return;
        // 0019E1B8: addiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0019E1BC: lui $3, 0x0051
        ctx->SetS32(3, 5308416);
        // 0019E1C0: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
        // 0019E1C4: lw $2, -144($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967152U)));
        // 0019E1C8: or $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0019E1CC: beq $2, $0, 0x0019E218
        bool cond000 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0019E1D0: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The return-address store is the branch delay slot, so it runs on both paths, and cond000
        // has to be read from $2 before it. When the word at 0x0050FF70 is zero, the caller's
        // 64-bit slot at $16 gets zero and no call is made.
        if (!cond000)
        {
            // 0019E218: sd $0, 0($16)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(0));
        }
        else
        {
            // 0019E1D4: lui $2, 0x004A
            ctx->SetS32(2, 4849664);
            // 0019E1D8: lui $5, 0x0051
            ctx->SetS32(5, 5308416);
            // 0019E1DC: lw $6, 1656($2)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656U)));
            // 0019E1E0: addiu $5, $5, -152
            ctx->SetS32(5, ctx->GetS32(5) + (-152));
            // 0019E1E4: lw $2, 0($6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // 0019E1E8: lh $4, 40($2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40U)));
            // 0019E1EC: lw $3, 44($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44U)));
            // 0019E1F0: addu $25, $3, $0
            uint jalr000 = ctx->GetU32(3);
            // 0019E1F4: jalr $25
            ctx->SetU64(31, 1696256UL);
            // 0019E1F8: addu $4, $6, $4
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            // The addu at 0019E1F8 sits in the jalr delay slot, so it runs before CallIndirect.
            // The target receives $4 = object pointer plus the signed halfword at table+40. It
            // also receives $5 = 0x0050FF68 (0x00510000 - 152).
            RuntimeDispatcher.CallIndirect(jalr000, ctx, ram);
            // 0019E1FC: lui $1, 0x467C
            ctx->SetS32(1, 1182531584);
            // 0019E200: ori $1, $1, 14205
            ctx->SetU64(1, ctx->GetU64(1) | 14205UL);
            // 0019E204: mtc1 $1, $f12
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // 0019E208: jal 0x00357288
            ctx->SetU64(31, 1696276UL);
            // 0019E20C: mul.s $f12, $f0, $f12
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            // The mul.s is the jal delay slot, so when sub_00357288 runs, $f12 already holds the
            // indirect call's $f0 result times the constant. Its $2 is then stored as a full
            // 64-bit value through $16, which survived both calls because it is callee-saved.
            sub_00357288(ctx, ram);
            // 0019E210: sd $2, 0($16)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
        }
        // 0019E21C: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        // 0019E220: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E224: addiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 0019E228: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E228</summary>
    public static void sub_0019E228(CpuContext* ctx, byte* ram)
    {
        // Runs the table entry at offsets 32/36 once. While the word at 0x0050FF70 is nonzero the
        // call is skipped, and the word is set to 1 only after the call returns.
        if (RuntimeDispatcher.CheckEntry(0x0019E228, ctx, ram)) return;
        // 0019E228: addiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0019E22C: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
        // 0019E230: lui $16, 0x0051
        ctx->SetS32(16, 5308416);
        // 0019E234: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E238: lw $2, -144($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294967152U)));
        // 0019E23C: bne $2, $0, 0x0019E274
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 0019E270: lq $16, 16($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        }
        else
        {
        // 0019E240: lui $2, 0x004A
        ctx->SetS32(2, 4849664);
        // 0019E244: lui $5, 0x0051
        ctx->SetS32(5, 5308416);
        // 0019E248: lw $6, 1656($2)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656U)));
        // 0019E24C: addiu $5, $5, -152
        ctx->SetS32(5, ctx->GetS32(5) + (-152));
        // 0019E250: lw $2, 0($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 0019E254: lh $4, 32($2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 32U)));
        // 0019E258: lw $3, 36($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36U)));
        // 0019E25C: addu $25, $3, $0
        uint jalr001 = ctx->GetU32(3);
        // 0019E260: jalr $25
        ctx->SetU64(31, 1696360UL);
        // 0019E264: addu $4, $6, $4
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        // $16 still holds 0x00510000 after the call because it is callee-saved, which is why the
        // flag address is built from it here.
        RuntimeDispatcher.CallIndirect(jalr001, ctx, ram);
        // 0019E268: addiu $2, $0, 1
        ctx->SetS32(2, 1);
        // 0019E26C: sw $2, -144($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4294967152U), ctx->GetU32(2));
        // 0019E270: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        }
        // 0019E274: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E278: addiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 0019E27C: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E280</summary>
    public static void sub_0019E280(CpuContext* ctx, byte* ram)
    {
        // Returns in $2 either 0 or the 40/44 entry's float result, scaled and converted to a
        // 32-bit integer. The 0 case is the first call, which runs the 32/36 entry and sets the
        // flag.
        if (RuntimeDispatcher.CheckEntry(0x0019E280, ctx, ram)) return;
        // 0019E280: addiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0019E284: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
        // 0019E288: lui $16, 0x0051
        ctx->SetS32(16, 5308416);
        // 0019E28C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E290: lw $2, -144($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294967152U)));
        // 0019E294: beq $2, $0, 0x0019E2D8
        bool cond001 = (ctx->GetU64(2) == ctx->GetU64(0));
        // 0019E298: lui $2, 0x004A
        ctx->SetS32(2, 4849664);
        // The lui of 0x004A0000 is the beq delay slot, so $2 is set on both paths before they
        // split. cond001 was read from $2 before that overwrite.
        if (!cond001)
        {
            // 0019E2A0: lui $5, 0x0051
            ctx->SetS32(5, 5308416);
            // 0019E2A4: lw $6, 1656($2)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656U)));
            // 0019E2A8: addiu $5, $5, -152
            ctx->SetS32(5, ctx->GetS32(5) + (-152));
            // 0019E2AC: lw $2, 0($6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // 0019E2B0: lh $4, 40($2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40U)));
            // 0019E2B4: lw $3, 44($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44U)));
            // 0019E2B8: addu $25, $3, $0
            uint jalr002 = ctx->GetU32(3);
            // 0019E2BC: jalr $25
            ctx->SetU64(31, 1696444UL);
            // 0019E2C0: addu $4, $6, $4
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            // The product goes through cvt.w.s and mfc1 into $2 as the return value; $f1 is only
            // scratch for the conversion.
            RuntimeDispatcher.CallIndirect(jalr002, ctx, ram);
            // 0019E2C4: lui $1, 0x447A
            ctx->SetS32(1, 1148846080);
            // 0019E2C8: mtc1 $1, $f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // 0019E2CC: mul.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // 0019E2D0: cvt.w.s $f1, $f0
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            // 0019E2D4: mfc1 $2, $f1
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            // 0019E2D8: lq $16, 16($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        }
        else
        {
        // 0019E2F4: lui $5, 0x0051
        ctx->SetS32(5, 5308416);
        // 0019E2F8: lw $6, 1656($2)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656U)));
        // 0019E2FC: addiu $5, $5, -152
        ctx->SetS32(5, ctx->GetS32(5) + (-152));
        // 0019E300: lw $2, 0($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 0019E304: lh $4, 32($2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 32U)));
        // 0019E308: lw $3, 36($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36U)));
        // 0019E30C: addu $25, $3, $0
        uint jalr003 = ctx->GetU32(3);
        // 0019E310: jalr $25
        ctx->SetU64(31, 1696508UL);
        // 0019E314: addu $4, $6, $4
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        // The first call always returns 0 and only then sets the flag to 1, so later calls take
        // the scaling path.
        RuntimeDispatcher.CallIndirect(jalr003, ctx, ram);
        // 0019E318: addiu $4, $0, 1
        ctx->SetS32(4, 1);
        // 0019E31C: addu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 0019E320: sw $4, -144($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4294967152U), ctx->GetU32(4));
        // 0019E324: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        }
        // 0019E30C: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E310: addiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 0019E314: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E330</summary>
    public static void sub_0019E330(CpuContext* ctx, byte* ram)
    {
        // Writes 0x004B49F0 (0x004B0000 + 18928) to word +28 of the record in $4 and calls
        // sub_0019E388 and sub_0019BF20 on the record. It passes the record to sub_003C0480 only
        // when bit 0 of $5 is set.
        if (RuntimeDispatcher.CheckEntry(0x0019E330, ctx, ram)) return;
        // 0019E330: addiu $29, $29, -48
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        // 0019E334: lui $2, 0x004B
        ctx->SetS32(2, 4915200);
        // 0019E338: sq $17, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
        // 0019E33C: addiu $2, $2, 18928
        ctx->SetS32(2, (ctx->GetS32(2) + 18928));
        // 0019E340: sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
        // 0019E344: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0019E348: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E34C: addu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0019E350: jal 0x0019E388
        ctx->SetU64(31, 1696600UL);
        // 0019E354: sw $2, 28($17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28U), ctx->GetU32(2));
        // The store to word +28 is the jal delay slot, so it is in memory before sub_0019E388
        // runs. That routine, as shown, returns at once.
        sub_0019E388(ctx, ram);
        // 0019E358: jal 0x0019BF20
        ctx->SetU64(31, 1696608UL);
        // 0019E35C: addu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // $4 is reloaded from $17 because argument registers are not kept across calls, while $17
        // is.
        sub_0019BF20(ctx, ram);
        // 0019E360: andi $16, $16, 1
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        // 0019E364: beq $16, $0, 0x0019E378
        bool cond002 = ctx->GetU64(16) == ctx->GetU64(0);
        // 0019E368: lq $16, 32($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        // The lq restoring $16 is the beq delay slot and runs on both paths, so cond002 must be
        // taken from the masked $5 first.
        if (!cond002)
        {
            // 0019E36C: jal 0x003C0480
            ctx->SetU64(31, 1696628UL);
            // 0019E370: addu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003C0480 receives the record pointer, not the flag word.
            sub_003C0480(ctx, ram);
            // 0019E374: lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        }
        // 0019E378: lq $17, 16($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        // 0019E37C: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E380: addiu $29, $29, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 0019E384: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E388</summary>
    public static void sub_0019E388(CpuContext* ctx, byte* ram)
    {
        // Returns at once with no frame. sub_0019E330 calls it between the store to word +28 and
        // sub_0019BF20.
        if (RuntimeDispatcher.CheckEntry(0x0019E388, ctx, ram)) return;
        // 0019E388: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E390</summary>
    public static void sub_0019E390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E390, ctx, ram)) return;
        // 0019E390: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E398</summary>
    public static void sub_0019E398(CpuContext* ctx, byte* ram)
    {
        // Stores 0x004B4930 (0x004B0000 + 18736) into word 0 of the record in $4. It then passes
        // the same record to sub_003C0480 only when bit 0 of $5 is set.
        if (RuntimeDispatcher.CheckEntry(0x0019E398, ctx, ram)) return;
        // 0019E398: lui $2, 0x004B
        ctx->SetS32(2, 4915200);
        // 0019E39C: addiu $29, $29, -16
        ctx->SetS32(29, (ctx->GetS32(29) + (-16)));
        // 0019E3A0: addiu $2, $2, 18736
        ctx->SetS32(2, (ctx->GetS32(2) + 18736));
        // 0019E3A4: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E3A8: andi $5, $5, 1
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        // 0019E3AC: beq $5, $0, 0x0019E3B8
        bool cond003 = ctx->GetU64(5) == ctx->GetU64(0);
        // 0019E3B0: sw $2, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // The store to word 0 is the beq delay slot, so it happens whether or not bit 0 is set.
        if (!cond003)
        {
            // 0019E3B4: jal 0x003C0480
            ctx->SetU64(31, 1696700UL);
            // $4 still holds the record here, since nothing after the store changes it.
            sub_003C0480(ctx, ram);
        }
        // 0019E3B8: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E3BC: addiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0019E3C0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E3C8</summary>
    public static void sub_0019E3C8(CpuContext* ctx, byte* ram)
    {
        // Fills $5 consecutive words starting at $4 with the word read from the address in $6. It
        // returns in $2 the address just past the last word. Example: $4 = 0x1000 and $5 = 3
        // writes 0x1000, 0x1004 and 0x1008, and returns 0x100C.
        if (RuntimeDispatcher.CheckEntry(0x0019E3C8, ctx, ram)) return;
        // 0019E3C8: lw $6, 0($6)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 0019E3CC: beq $5, $0, 0x0019E3E8
        bool cond004 = ctx->GetU64(5) == ctx->GetU64(0);
        // 0019E3D0: addiu $3, $5, -1
        ctx->SetS32(3, (ctx->GetS32(5) + (-1)));
        // A zero count writes nothing and returns $4 unchanged; the test uses all 64 bits of $5.
        if (!cond004)
        {
            // $2 takes the remaining count before $3 is decremented, so the loop stops after
            // exactly $5 stores.
            do
            {
                // 0019E3D4: sw $6, 0($4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
                // 0019E3D8: addu $2, $3, $0
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                // 0019E3DC: addiu $4, $4, 4
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                // 0019E3E0: bne $2, $0, 0x0019E3D4
                // 0019E3E4: addiu $3, $3, -1
                ctx->SetS32(3, (ctx->GetS32(3) + (-1)));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // 0019E3E8: addu $2, $4, $0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0019E3EC: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E3F8</summary>
    public static void sub_0019E3F8(CpuContext* ctx, byte* ram)
    {
        // Differs from sub_0019E418 only in $4: this passes 1 and that passes 0. Both pass 0xFFFF
        // in $5, set in the jal delay slot before sub_0019BC48 runs.
        if (RuntimeDispatcher.CheckEntry(0x0019E3F8, ctx, ram)) return;
        // 0019E3F8: addiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        // 0019E3FC: addiu $4, $0, 1
        ctx->SetS32(4, 1);
        // 0019E400: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E404: jal 0x0019BC48
        ctx->SetU64(31, 1696780UL);
        // 0019E408: ori $5, $0, 65535
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_0019BC48(ctx, ram);
        // 0019E40C: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E410: addiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0019E414: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E418</summary>
    public static void sub_0019E418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E418, ctx, ram)) return;
        // 0019E418: addiu $29, $29, -16
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        // 0019E41C: addu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // 0019E420: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E424: jal 0x0019BC48
        ctx->SetU64(31, 1696812UL);
        // 0019E428: ori $5, $0, 65535
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_0019BC48(ctx, ram);
        // 0019E42C: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E430: addiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0019E434: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E438</summary>
    public static void sub_0019E438(CpuContext* ctx, byte* ram)
    {
        // Sets each field of the record at $4 to a fixed starting value and returns the record in
        // $2. The lui/ori pair gives all ones: 0xFFFF0000 sign-extended, ORed with 0xFFFF, so
        // words +4 and +8 get -1.
        if (RuntimeDispatcher.CheckEntry(0x0019E438, ctx, ram)) return;
        // 0019E438: addiu $29, $29, -32
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0019E43C: lui $2, 0xFFFF
        ctx->SetS32(2, -65536);
        // 0019E440: sq $16, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
        // 0019E444: ori $2, $2, 65535
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        // 0019E448: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0019E44C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E450: sw $0, 12($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12U), ctx->GetU32(0));
        // 0019E454: addiu $4, $16, 28
        ctx->SetS32(4, (ctx->GetS32(16) + 28));
        // 0019E458: sw $0, 16($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16U), ctx->GetU32(0));
        // 0019E45C: sw $2, 8($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8U), ctx->GetU32(2));
        // 0019E460: jal 0x0025C640
        ctx->SetU64(31, 1696872UL);
        // 0019E464: sw $2, 4($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4U), ctx->GetU32(2));
        // The store to word +4 is the jal delay slot, so it lands before sub_0025C640 runs on the
        // sub-record at +28. $16 keeps the record pointer across the call.
        sub_0025C640(ctx, ram);
        // 0019E468: addiu $3, $0, -1
        ctx->SetS32(3, -1);
        // 0019E46C: lui $2, 0xFFFF
        ctx->SetS32(2, -65536);
        // 0019E470: sw $2, 172($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 172U), ctx->GetU32(2));
        // 0019E474: addiu $4, $16, 96
        ctx->SetS32(4, (ctx->GetS32(16) + 96));
        // 0019E478: sw $3, 168($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 168U), ctx->GetU32(3));
        // 0019E47C: addiu $2, $0, 7
        ctx->SetS32(2, 7);
        // 0019E480: sw $0, 60($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 60U), ctx->GetU32(0));
        // 0019E484: sw $0, 128($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 128U), ctx->GetU32(0));
        // 0019E488: sw $0, 132($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132U), ctx->GetU32(0));
        // 0019E48C: sw $0, 136($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 136U), ctx->GetU32(0));
        // 0019E490: sw $0, 140($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140U), ctx->GetU32(0));
        // 0019E494: sw $0, 144($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144U), ctx->GetU32(0));
        // 0019E498: sw $0, 148($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148U), ctx->GetU32(0));
        // 0019E49C: sw $0, 152($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152U), ctx->GetU32(0));
        // 0019E4A0: sh $0, 156($16)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 156U), (ushort)ctx->GetU32(0));
        // 0019E4A4: sw $3, 160($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 160U), ctx->GetU32(3));
        // 0019E4A8: sw $3, 164($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 164U), ctx->GetU32(3));
        // 0019E4AC: sw $0, 176($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 176U), ctx->GetU32(0));
        // 0019E4B0: sw $0, 180($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 180U), ctx->GetU32(0));
        // 0019E4B4: sw $0, 184($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 184U), ctx->GetU32(0));
        // 0019E4B8: sw $0, 188($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 188U), ctx->GetU32(0));
        // 0019E4BC: sw $0, 192($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 192U), ctx->GetU32(0));
        // 0019E4C0: sw $0, 196($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 196U), ctx->GetU32(0));
        // 0019E4C4: sw $0, 200($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 200U), ctx->GetU32(0));
        // 0019E4C8: sw $0, 204($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 204U), ctx->GetU32(0));
        // 0019E4CC: sw $0, 208($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 208U), ctx->GetU32(0));
        // 0019E4D0: sw $0, 212($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 212U), ctx->GetU32(0));
        // 0019E4D4: sw $0, 0($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
        // $4 = record + 96 and $2 = 7. Each pass clears one word at $4 - 32 and one at $4. bgez
        // tests after the decrement, so there are 8 passes ($2 = 6 down to -1), clearing +64..+92
        // and +96..+124. Together with the single stores, this leaves +60 through +155 zero, plus
        // the halfword at +156.
        bool cond005;
        do
        {
            // 0019E4D8: sw $0, -32($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4294967264U), ctx->GetU32(0));
            // 0019E4DC: addiu $2, $2, -1
            ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
            // 0019E4E0: sw $0, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
            // 0019E4E4: bgez $2, 0x0019E4D8
            cond005 = ctx->GetS64(2) >= 0L;
            // 0019E4E8: addiu $4, $4, 4
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (cond005);
        // 0019E4EC: addu $2, $16, $0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0019E4F0: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E4F4: lq $16, 16($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        // 0019E4F8: addiu $29, $29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 0019E4FC: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0019E508</summary>
    public static void sub_0019E508(CpuContext* ctx, byte* ram)
    {
        // Works through what the record at $4 links to. It calls the object at +148 through its
        // table, passes the word at +140 to sub_003C0540, then calls the object at +60 through its
        // table. Each link is skipped when its word is zero. After that it calls sub_0025C6F0 on
        // +28 with 2, and passes the record to sub_003C0480 only when bit 0 of $5 is set.
        if (RuntimeDispatcher.CheckEntry(0x0019E508, ctx, ram)) return;
        // 0019E508: addiu $29, $29, -48
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        // 0019E50C: sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
        // 0019E510: sq $17, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
        // 0019E514: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0019E518: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019E51C: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0019E520: lw $5, 148($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148U)));
        // 0019E524: beq $5, $0, 0x0019E568
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        // 0019E52C: lw $3, 0($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 0019E530: lh $4, 24($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U)));
        // 0019E534: lw $2, 28($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
        // 0019E538: jalr $2
        uint jalr004 = ctx->GetU32(2);
        // Word 0 of the linked object points to a table. The table's signed halfword at +24 is
        // added to the object pointer to form $4, and its word at +28 is the call target.
        ctx->SetU64(31, 1697088UL);
        // 0019E53C: addu $4, $5, $4
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        // Word +148 is cleared only after the call returns.
        RuntimeDispatcher.CallIndirect(jalr004, ctx, ram);
        // 0019E540: sw $0, 148($16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148U), ctx->GetU32(0));
        // 0019E544: lw $5, 148($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148U)));
        // 0019E548: beq $5, $0, 0x0019E568
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        // 0019E550: lw $3, 0($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 0019E554: lh $4, 24($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U)));
        // 0019E558: lw $2, 28($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
        // 0019E55C: jalr $2
        uint jalr005 = ctx->GetU32(2);
        ctx->SetU64(31, 1697124UL);
        // 0019E560: addu $4, $5, $4
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jalr005, ctx, ram);
        // 0019E564: lw $4, 140($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140U)));
        }
        else
        {
        // 0019E54C: lw $4, 140($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140U)));
        }
        }
        else
        {
        // 0019E528: lw $4, 140($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140U)));
        }
        // 0019E568: beq $4, $0, 0x0019E57C
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
        // 0019E570: jal 0x003C0540
        ctx->SetU64(31, 1697144UL);
        // The argument is the word at +140, loaded into $4 before the zero test; this routine does
        // not clear +140.
        sub_003C0540(ctx, ram);
        // 0019E578: lw $5, 60($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 60U)));
        }
        else
        {
        // 0019E56C: lw $5, 60($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 60U)));
        }
        // 0019E57C: beq $5, $0, 0x0019E59C
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        // 0019E584: lw $3, 0($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 0019E588: lh $4, 24($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24U)));
        // 0019E58C: lw $2, 28($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28U)));
        // 0019E590: jalr $2
        uint jalr006 = ctx->GetU32(2);
        ctx->SetU64(31, 1697176UL);
        // 0019E594: addu $4, $5, $4
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        // Same table layout as the +148 object: offset 24 holds the pointer adjustment and offset
        // 28 the target.
        RuntimeDispatcher.CallIndirect(jalr006, ctx, ram);
        // 0019E598: addiu $4, $16, 28
        ctx->SetS32(4, (ctx->GetS32(16) + 28));
        }
        else
        {
        // 0019E580: addiu $4, $16, 28
        ctx->SetS32(4, (ctx->GetS32(16) + 28));
        }
        // 0019E59C: jal 0x0025C6F0
        ctx->SetU64(31, 1697188UL);
        // 0019E5A0: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // $5 = 2 is set in the delay slot, so sub_0025C6F0 receives record + 28 and 2. +28 is the
        // same sub-record that sub_0019E438 passes to sub_0025C640.
        sub_0025C6F0(ctx, ram);
        // 0019E5A4: andi $2, $17, 1
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        // 0019E5A8: beq $2, $0, 0x0019E5BC
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0019E5AC: lq $16, 32($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        }
        else
        {
        // 0019E5B0: jal 0x003C0480
        ctx->SetU64(31, 1697208UL);
        // 0019E5B4: addu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Same bit-0 rule as sub_0019E330 and sub_0019E398. $16 still holds the record because it
        // is callee-saved.
        sub_003C0480(ctx, ram);
        // 0019E5B8: lq $16, 32($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        }
        // 0019E5BC: lq $17, 16($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        // 0019E5C0: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0019E5C4: addiu $29, $29, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 0019E5C8: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
