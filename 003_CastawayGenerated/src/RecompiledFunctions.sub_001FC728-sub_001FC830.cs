namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in v0 the index of the word in a1 within the table at a0. Layout: a signed halfword
    /// count at 0, words from offset 4, and a halfword count at 8196 for words appended after the
    /// first count. The first count words must be in ascending unsigned order for the binary
    /// search.
    /// </summary>
    public static unsafe void sub_001FC728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FC728u, ctx, ram)) return;
        //001fc728
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // r8 keeps the table base for the whole routine because a0 is reused for the candidate
        // index. Every later "(a0)" in the trailing comments addresses this saved base.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8))); //lh v0, 0(a0)
        ctx->SetS32(6, ctx->GetS32(2) + -1); //addiu a2, v0, -1
        // A count of zero or less makes hi negative and goes straight to the linear scan.
        bool branchCondition = ctx->GetS64(6) < 0L; //bltz a2
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); //addu a3, zero, zero
        if (branchCondition) goto label0x001fc824;
        ctx->SetS32(9, ctx->GetS32(8) + 4); //addiu t1, a0, 4
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7)); //subu v0, a2, a3
    label0x001fc738:
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31); //srl v1, v0, 31
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //addu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) >> 1); //sra v0, v0, 1
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(7)); //addu a0, v0, a3
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2); //sll v1, a0, 2
        ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3)); //addu v1, t1, v1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); //lw v0, 0(v1)
        bool bc0 = !(ctx->GetU64(2) == ctx->GetU64(5));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0)); //sltu v0, v0, a1
        if (bc0) goto label0x001fc76c;
    label0x001fc768:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); //addu v0, a0, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; //jr $ra

    // sltu gives 0 when the entry is above the key, so hi drops to mid - 1. Otherwise lo rises to
    // mid + 1. Equal entries have already returned.
    label0x001fc76c:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(6, ctx->GetS32(4) + -1); //addiu a2, a0, -1
        }
        else
        {
            ctx->SetS32(7, ctx->GetS32(4) + 1); //addiu a3, a0, 1
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0)); //slt v0, a2, a3
        bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
        // hi - lo is computed before the branch, so the next pass starts with it ready. Once hi <
        // lo the search falls through to the linear scan.
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7)); //subu v0, a2, a3
        if (bc1) goto label0x001fc738;
    label0x001fc78c:
        goto label0x001fc824;
    // Scans the appended words at indices count to count + extra - 1. An extra count of zero or
    // less goes straight to appending.
    label0x001fc794:
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8196u)); //lh v0, 8196(a0)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); //addu a3, zero, zero
        ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8))); //lhu t2, 0(a0)
        ctx->SetS32(11, ctx->GetS32(8) + 4); //addiu t3, a0, 4
        bool bc2 = ctx->GetS64(2) <= 0L;
        ctx->SetZ32(12, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8196u)); //lhu t4, 8196(a0)
        if (bc2) goto label0x001fc7e4;
        ctx->SetS32(3, (int)ctx->GetU32(10) << 16); //sll v1, t2, 16
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0)); //addu t1, v0, zero
        ctx->SetS32(3, ctx->GetS32(3) >> 16); //sra v1, v1, 16
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2); //sll v0, v1, 2
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(11)); //addu a2, v0, t3
    label0x001fc7d0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); //lw v0, 0(a2)
        bool bc3 = ctx->GetU64(2) == ctx->GetU64(5);
        // a0 is set to count + position before the branch, so a match returns the overall index.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(3)); //addu a0, a3, v1
        if (bc3) goto label0x001fc768;
    label0x001fc7d8:
        ctx->SetS32(7, ctx->GetS32(7) + 1); //addiu a3, a3, 1
        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(9) ? 1 : 0)); //slt v0, a3, t1
        bool bc4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 4); //addiu a2, a2, 4
        if (bc4) goto label0x001fc7d0;
    label0x001fc7e4:
        ctx->SetS32(2, (int)ctx->GetU32(10) << 16); //sll v0, t2, 16
        ctx->SetS32(3, (int)ctx->GetU32(12) << 16); //sll v1, t4, 16
        ctx->SetS32(3, ctx->GetS32(3) >> 16); //sra v1, v1, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16); //sra v0, v0, 16
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //addu v0, v0, v1
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); //sll v0, v0, 2
        ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(2)); //addu v0, t3, v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5)); //sw a1, 0(v0)
    label0x001fc81c:
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8196u)); //lh v1, 8196(a0)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8))); //lh v0, 0(a0)
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //addu v0, v0, v1
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); //sll v0, v0, 2
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); //addu v0, a0, v0
        // Clears the word 4096 bytes past the new entry (base + 4100 + slot*4), the matching slot
        // of a second array laid out parallel to the entries.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4100u, ctx->GetU32(0)); //sw zero, 4100(v0)
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8196u)); //lhu a0, 8196(a0)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8))); //lh v0, 0(a0)
        // The extra count is stored back as a halfword, so it wraps at 65536. v0 returns count +
        // new extra - 1, the slot just written. In the example that is 10 + 4 - 1 = 13.
        ctx->SetS32(4, ctx->GetS32(4) + 1); //addiu a0, a0, 1
        ctx->SetS32(3, (int)ctx->GetU32(4) << 16); //sll v1, a0, 16
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 8196u, (ushort)ctx->GetU32(4)); //sh a0, 8196(a0)
        ctx->SetS32(3, ctx->GetS32(3) >> 16); //sra v1, v1, 16
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //addu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) + -1); //addiu v0, v0, -1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; //jr $ra

    label0x001fc824:
        goto label0x001fc794;
    }

    /// <summary>
    /// Passes (base + 218, 0, 72) and then (base, 0, 216) to sub_0047C480 and obtains an object
    /// through a chain of calls. Then, for each index from 1 while it is below the count returned
    /// by sub_0025B9D8, it sets flag bits in byte index - 1 at base + 218.
    /// </summary>
    public static unsafe void sub_001FC830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FC830u, ctx, ram)) return;
        //001fc830
        ctx->SetS32(29, ctx->GetS32(29) + -96); //addiu sp, sp, -96
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //addu a1, zero, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); //sq s1, 64(sp)
        ctx->SetS32(6, 72); //addiu a2, zero, 72
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); //sq s2, 48(sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); //addu s1, a0, zero
        ctx->SetS32(18, ctx->GetS32(17) + 218); //addiu s2, s1, 218
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); //sq s0, 80(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); //sq s3, 32(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); //sd ra, 16(sp)
        // The return address is set ahead of the argument moves because those moves sat in the
        // branch delay slot. They still complete before the call.
        ctx->SetU64(31, 2082912ul); //jal $0047c480
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //addu a0, s2, zero
        sub_0047C480(ctx, ram);
        ctx->SetS32(6, 216); //addiu a2, zero, 216
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //addu a0, s1, zero
        ctx->SetU64(31, 2082928ul); //jal $0047c480
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //addu a1, zero, zero
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 5308416); //lui v1, 81
        ctx->SetU64(5, ctx->GetU64(0) | 63583ul); //ori a1, zero, 63583
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u)); //lw s0, -29156(v1)
        ctx->SetU64(31, 2082948ul); //jal $00254590
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); //addu a0, s0, zero
        sub_00254590(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); //lw a1, 8(v0)
        ctx->SetU64(31, 2082960ul); //jal $0021fd00
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); //addu a0, s0, zero
        sub_0021FD00(ctx, ram);
        ctx->SetS32(5, 8203); //addiu a1, zero, 8203
        ctx->SetU64(31, 2082972ul); //jal $002507b0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); //addu a0, v0, zero
        sub_002507B0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); //addu a1, v0, zero
        // The object pointer is kept at 0(sp) and reread wherever it is needed, because the
        // argument registers do not survive the calls. A null pointer skips only this first call.
        bool bc0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5)); //sw a1, 0(sp)
        if (bc0) goto label0x001fc904;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); //lw v1, 0(a1)
        // Calls through the object's first word: the halfword at +16 is added to the object
        // pointer to form a0, and the word at +20 is the target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); //lh a0, 16(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); //lw v0, 20(v1)
        uint t900 = ctx->GetU32(2);
        ctx->SetU64(31, 2083004ul); //jalr $ra, v0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); //addu a0, a1, a0
        RuntimeDispatcher.CallIndirect(t900, ctx, ram);
    label0x001fc904:
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //addu a0, s1, zero
        ctx->SetS32(5, 1); //addiu a1, zero, 1
        ctx->SetU64(31, 2083020ul); //jal $001fcce8
        // s1 now points at the flag bytes at base + 218. a0 already holds the original base for
        // this call.
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0)); //addu s1, s2, zero
        sub_001FCCE8(ctx, ram);
        ctx->SetS32(16, 1); //addiu s0, zero, 1
        ctx->SetS32(19, 15); //addiu s3, zero, 15
        // Always taken, so the loop test runs before the first body. A count of 1 or less sets no
        // flags.
        int tmpFlag0 = 1;
        ctx->SetS32(18, 21); //addiu s2, zero, 21
        if (tmpFlag0 != 0) goto label0x001fcb94;
    label0x001fc95c:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); //addu a1, s0, zero
        // a2 holds the object reread from 0(sp) in the loop test. The query goes through the
        // +104/+108 pair with the index in a1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); //lw v1, 0(a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)); //lh a0, 104(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)); //lw v0, 108(v1)
        uint t901 = ctx->GetU32(2);
        ctx->SetU64(31, 2083064ul); //jalr $ra, v0
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); //addu a0, a2, a0
        RuntimeDispatcher.CallIndirect(t901, ctx, ram);
        // v1 = index - 1 is computed on both paths. A zero result sets bit 0 of the byte; a
        // nonzero result leaves it.
        bool branchCondition = !(ctx->GetU64(2) == ctx->GetU64(0)); //bne v0, zero
        ctx->SetS32(3, ctx->GetS32(16) + -1); //addiu v1, s0, -1
        if (branchCondition) goto label0x001fc97c;
    label0x001fc978:
        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3)); //addu v1, s1, v1
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); //lbu v0, 0(v1)
        ctx->SetU64(2, ctx->GetU64(2) | 1ul); //ori v0, v0, 1
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2)); //sb v0, 0(v1)
    label0x001fc97c:
        bool bc1 = ctx->GetU64(16) == ctx->GetU64(19);
        ctx->SetS32(2, ctx->GetS32(16) + 1); //addiu v0, s0, 1
        if (bc1) goto label0x001fcafc;
        // Bit 1 (value 2) is set unless the index is 15, 21, 22, 25, 26, 31, 32, 35, 36, 49, 50,
        // 57, 58, 71 or 72. Each compare uses the constant loaded by the line before it.
        bool bc2 = ctx->GetU64(16) == ctx->GetU64(18);
        ctx->SetS32(2, 22); //addiu v0, zero, 22
        if (bc2) goto label0x001fc9c0;
        bool bc3 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 25); //addiu v0, zero, 25
        if (bc3) goto label0x001fc9c0;
        bool bc4 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 26); //addiu v0, zero, 26
        if (bc4) goto label0x001fc9c0;
        bool bc5 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 31); //addiu v0, zero, 31
        if (bc5) goto label0x001fc9c0;
        bool bc6 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 32); //addiu v0, zero, 32
        if (bc6) goto label0x001fc9c0;
        bool bc7 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 35); //addiu v0, zero, 35
        if (bc7) goto label0x001fc9c0;
        bool bc8 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 36); //addiu v0, zero, 36
        if (bc8) goto label0x001fc9c0;
        bool bc9 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 49); //addiu v0, zero, 49
        if (bc9) goto label0x001fc9c0;
        bool bc10 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 50); //addiu v0, zero, 50
        if (bc10) goto label0x001fc9c0;
        bool bc11 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 57); //addiu v0, zero, 57
        if (bc11) goto label0x001fc9c0;
        bool bc12 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 58); //addiu v0, zero, 58
        if (bc12) goto label0x001fc9c0;
        bool bc13 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 71); //addiu v0, zero, 71
        if (bc13) goto label0x001fc9c0;
        bool bc14 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 72); //addiu v0, zero, 72
        if (bc14) goto label0x001fc9c0;
        bool bc15 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(3, ctx->GetS32(16) + -1); //addiu v1, s0, -1
        if (bc15) goto label0x001fcafa;
    label0x001fc9b4:
        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3)); //addu v1, s1, v1
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); //lbu v0, 0(v1)
        ctx->SetU64(2, ctx->GetU64(2) | 2ul); //ori v0, v0, 2
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2)); //sb v0, 0(v1)
    label0x001fc9c0:
        ctx->SetS32(2, ctx->GetS32(16) + 1); //addiu v0, s0, 1
    label0x001fcac0:
        ctx->SetU64(16, ctx->GetU64(2) & 255ul); //andi s0, v0, 255
    label0x001fcac8:
        ctx->SetU64(31, 2083240ul); //jal $0025b9d8
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); //lw a0, 0(sp)
        sub_0025B9D8(ctx, ram);
        // The count is fetched again on every pass and compared signed. The loop continues while
        // index < count.
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)); //slt v0, s0, v0
        bool bc17 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); //lw a2, 0(sp)
        if (bc17) goto label0x001fc95c;
    label0x001fcae8:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); //lw a1, 0(sp)
        bool bc18 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); //lq s0, 80(sp)
        if (bc18) goto label0x001fcb78;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); //lw v1, 0(a1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); //lh a0, 24(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); //lw v0, 28(v1)
        uint t902 = ctx->GetU32(2);
        ctx->SetU64(31, 2083284ul); //jalr $ra, v0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); //addu a0, a1, a0
        RuntimeDispatcher.CallIndirect(t902, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); //lq s0, 80(sp)
    label0x001fcb78:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); //lq s1, 64(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); //lq s2, 48(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); //lq s3, 32(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); //ld ra, 16(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96); //addiu sp, sp, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; //jr $ra

    label0x001fcb94:
        goto label0x001fcac8;
    label0x001fcafa:
        goto label0x001fc9c0;
    label0x001fcafc:
        goto label0x001fcac0;
    }
}
