using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Status is returned in r2: 7 when the first table call returns nonzero, 1 when offset 132 of
    /// the sub_001DCA20 result is zero, 14 when both outputs are written, and 6 otherwise.
    /// </summary>
    public static unsafe void sub_001AB278(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns before the frame is pushed, so nothing changes
        // here.
        if (RuntimeDispatcher.CheckEntry(0x001AB278, ctx, ram)) return;
        // The frame is 80 bytes, with ra at 0 and r19, r18, r17, r16 saved as full 128-bit
        // registers at 16, 32, 48, 64. The restore block must use the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));                                /* addiu r29, r29, -80 */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));  /* sq r16, 64(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));  /* sq r18, 32(r29) */
        // Adding r0 equals the or with zero, since r0 reads as zero. r16 keeps the first argument
        // across calls, and r19 and r18 keep the two output pointers.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));                           /* or r16, r4, zero */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));  /* sq r19, 16(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));  /* sq r17, 48(r29) */
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));                           /* or r19, r5, zero */
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));          /* sd ra, 0(r29) */
        // The return address is the entry plus 40: 1749624 + 40 = 1749664, because the jal sits at
        // offset 32 and its delay slot at 36.
        ctx->SetU64(31, 1749664UL);                                                   /* jal sub_001DCA20 */
        // This is the delay-slot instruction, which runs before the callee starts on the
        // processor, so it stays ahead of the call.
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));                           /* or r18, r6, zero */
        sub_001DCA20(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));                           /* or r17, r2, zero */
        ctx->SetU64(31, 1749676UL);                                                   /* jal sub_001AEAD0 */
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));                           /* or r4, r16, zero */
        sub_001AEAD0(ctx, ram);
        bool finished = false;
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1520)));/* lw r2, 1520(r16) */
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1520)));/* lw r5, 1520(r16) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));        /* lw r3, 0(r5) */
            // The table entry holds a signed 16-bit offset at 136, which is added to the object
            // pointer, and the routine address at 140.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 136))); /* lh r4, 136(r3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 140)));/* lw r2, 140(r3) */
            {
                // The jump target is captured before the delay-slot add runs, as the processor
                // fixes the target when the jump issues.
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1749708UL);                                               /* jalr r2 */
                // r4 is the object at offset 1520 plus the signed adjustment, so a negative
                // halfword moves the pointer back.
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));                   /* addu r4, r5, r4 */
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            bool firstCallZero = ctx->GetU64(2) == (ctx->GetU64(0));
            // The load of 4 sits in the delay slot and runs on both paths, but it is stored only
            // when the call returned nonzero.
            ctx->SetS32(3, 4);                                                            /* addiu r3, zero, 4 */
            if (!firstCallZero)
            {
                // On a nonzero result, status 7 is returned, offset 140 of the r17 object gets 4,
                // and the byte clear below is skipped.
                ctx->SetS32(2, 7);                                                        /* addiu r2, zero, 7 */
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 140), ctx->GetU32(3)); /* sw r3, 140(r17) */
                finished = true;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1520)));/* lw r2, 1520(r16) */
            }
        }
        if (!finished)
        {
            // Every path except the status-7 exit clears byte 1636 of the object held at offset
            // 1520.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 1636), (byte)(ctx->GetU32(0)));/* sb r0, 1636(r2) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 132)));/* lw r3, 132(r17) */
            // When offset 132 is zero, offset 96 is cleared, offset 92 is cleared too when offset
            // 136 is nonzero, and 1 is returned.
            if (ctx->GetU64(3) == (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 136)));/* lw r2, 136(r17) */
                // The test is taken before the store to 96, because that store is the branch delay
                // slot and runs on both paths.
                bool fieldZero = ctx->GetU64(2) == (ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 96), ctx->GetU32(0));/* sw r0, 96(r17) */
                if (!fieldZero)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 92), ctx->GetU32(0)); /* sw r0, 92(r17) */
                }
                ctx->SetS32(2, 1);                                                        /* addiu r2, zero, 1 */
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));/* lw r5, 96(r17) */
                bool timerSet = !(ctx->GetU64(5) == (ctx->GetU64(0)));
                // 81 << 16 = 5308416 is used only as the base on the nonzero-96 path. The other
                // path overwrites r2 on its first load.
                ctx->SetS32(2, 5308416);                                                  /* lui r2, 81 */
                if (!timerSet)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236)));/* lw r2, 236(r16) */
                    ctx->SetS32(5, 4915200);                                              /* lui r5, 75 */
                    // 4915200 + 23592 = 4938792 is the second argument of the table call. The
                    // in-range path passes 4938760 instead.
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 23592));                        /* addiu r5, r5, 23592 */
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))); /* lw r6, 12(r2) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));    /* lw r3, 0(r6) */
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72))); /* lh r4, 72(r3) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))); /* lw r2, 76(r3) */
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 1749816UL);                                       /* jalr r2 */
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));           /* addu r4, r6, r4 */
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // The result is kept in r7 as the fourth argument of the next call, and a zero
                    // result ends with status 6.
                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));                    /* or r7, r2, zero */
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, 6);                                                /* addiu r2, zero, 6 */
                    }
                    else
                    {
                        // This second call goes through the table of the object at offset 80, with
                        // the this pointer at r16 plus the offset at 232, r5 = r16, r6 = 0, r7 =
                        // previous result and r8 = 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80))); /* lw r3, 80(r16) */
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));               /* or r5, r16, zero */
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));                /* or r6, zero, zero */
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 232))); /* lh r4, 232(r3) */
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));                /* or r8, zero, zero */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236))); /* lw r2, 236(r3) */
                        {
                            uint target = ctx->GetU32(2);
                            ctx->SetU64(31, 1749856UL);                                   /* jalr r2 */
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));      /* addu r4, r16, r4 */
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        bool rejected = ctx->GetU64(2) == (ctx->GetU64(0));
                        // Status 6 is set in the delay slot and stands when the call returned
                        // zero.
                        ctx->SetS32(2, 6);                                                /* addiu r2, zero, 6 */
                        if (!rejected)
                        {
                            // The third call returns a pointer in r2, and its offset 4 receives
                            // the halfword at 192 of the object at offset 132.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));/* lw r3, 80(r16) */
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112))); /* lh r4, 112(r3) */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116))); /* lw r2, 116(r3) */
                            {
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 1749884UL);                               /* jalr r2 */
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));  /* addu r4, r16, r4 */
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 132)));/* lw r4, 132(r17) */
                            ctx->SetS32(5, 3);                                            /* addiu r5, zero, 3 */
                            ctx->SetS32(6, 1);                                            /* addiu r6, zero, 1 */
                            ctx->SetS32(7, 5308416);                                      /* lui r7, 81 */
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 192))); /* lhu r3, 192(r4) */
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(3)));/* sh r3, 4(r2) */
                            // The sd writes 8 bytes, so the r18 target needs a 64-bit slot, which
                            // receives 3. The r19 target gets a 32-bit 1, and the status is 14.
                            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU64(5));   /* sd r5, 0(r18) */
                            ctx->SetS32(2, 14);                                           /* addiu r2, zero, 14 */
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19), ctx->GetU32(6));   /* sw r6, 0(r19) */
                            // The addend is -22912 as a 32-bit pattern. The sum is formed in 64
                            // bits and the cast keeps the low 32, so 5308416 + 4294944384 =
                            // 4300252800 wraps to 5285504, the same word the nonzero-96 path
                            // reads.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294944384UL)));/* lw r3, -22912(r7) */
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 156))); /* lw r4, 156(r3) */
                            // Offset 96 records the word at 156 of the object held at 5285504. The
                            // nonzero-96 path measures against this value.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 96), ctx->GetU32(4));    /* sw r4, 96(r17) */
                        }
                    }
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384UL)));/* lw r4, -22912(r2) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 156))); /* lw r3, 156(r4) */
                    ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(5)));               /* subu r3, r3, r5 */
                    // The difference is taken in 32 bits and compared signed. A current value
                    // below the stored one gives a negative difference and counts as in range. A
                    // difference of exactly 300 or more falls through to the reset of offset 96
                    // below.
                    ctx->SetU64(3, (ctx->GetS64(3) < 300L ? 1UL : 0UL));                  /* slti r3, r3, 300 */
                    bool expired = ctx->GetU64(3) == (ctx->GetU64(0));
                    ctx->SetS32(5, 4915200);                                              /* lui r5, 75 */
                    bool stored = false;
                    if (!expired)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236)));/* lw r2, 236(r16) */
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 23560));                    /* addiu r5, r5, 23560 */
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))); /* lw r6, 12(r2) */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));    /* lw r3, 0(r6) */
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72))); /* lh r4, 72(r3) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))); /* lw r2, 76(r3) */
                        {
                            uint target = ctx->GetU32(2);
                            ctx->SetU64(31, 1749992UL);                                   /* jalr r2 */
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));       /* addu r4, r6, r4 */
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));                /* or r7, r2, zero */
                        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80))); /* lw r3, 80(r16) */
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));           /* or r5, r16, zero */
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));            /* or r6, zero, zero */
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 232))); /* lh r4, 232(r3) */
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));            /* or r8, zero, zero */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236))); /* lw r2, 236(r3) */
                            {
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 1750032UL);                               /* jalr r2 */
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));  /* addu r4, r16, r4 */
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            bool refused = ctx->GetU64(2) == (ctx->GetU64(0));
                            // Status 3 is also the value stored through r18. If the call refused,
                            // 6 replaces it below.
                            ctx->SetS32(2, 3);                                            /* addiu r2, zero, 3 */
                            if (!refused)
                            {
                                ctx->SetS32(3, 1);                                        /* addiu r3, zero, 1 */
                                Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU64(2));   /* sd r2, 0(r18) */
                                ctx->SetS32(2, 14);                                       /* addiu r2, zero, 14 */
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19), ctx->GetU32(3));   /* sw r3, 0(r19) */
                                stored = true;
                            }
                        }
                    }
                    // This is reached when out of range, when the first call returns zero or when
                    // the second refuses. Clearing 96 makes the next run with offset 132 set take
                    // the zero-96 path, and the status is 6.
                    if (!stored)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 96), ctx->GetU32(0));    /* sw r0, 96(r17) */
                        ctx->SetS32(2, 6);                                                /* addiu r2, zero, 6 */
                    }
                }
            }
        }
        // The restore mirrors the save offsets, and r29 goes back up by 80 before the return.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));  /* lq r16, 64(r29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));  /* lq r17, 48(r29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));  /* lq r18, 32(r29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));  /* lq r19, 16(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));           /* ld ra, 0(r29) */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));                                 /* addiu r29, r29, 80 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                             /* jr r31 */
    }

    /// <summary>
    /// Status 17 is returned when both outputs are written after the second sub_001DD9B8 call,
    /// otherwise 7. r18 also receives 1 when the bit-14-clear table call returns zero.
    /// </summary>
    public static unsafe void sub_001AB450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001AB450, ctx, ram)) return;
        // The frame is 112 bytes, with the record copy at 0..7, the source record at 16..23, ra at
        // 32, and r19, r18, r17, r16 at 48, 64, 80, 96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));                               /* addiu r29, r29, -112 */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17)); /* sq r17, 80(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18)); /* sq r18, 64(r29) */
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));                           /* or r17, r4, zero */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19)); /* sq r19, 48(r29) */
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));                           /* or r18, r5, zero */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16)); /* sq r16, 96(r29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));  /* sd ra, 32(r29) */
        ctx->SetU64(31, 1750136UL);                                                   /* jal sub_001DCA20 */
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));                           /* or r19, r6, zero */
        sub_001DCA20(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));                           /* or r16, r2, zero */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));/* lw r2, 140(r16) */
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 140))); /* lh r6, 140(r16) */
        }
        else
        {
            // A zero word at 140 becomes 1 before its halfword is passed in r6.
            ctx->SetS32(2, 1);                                                        /* addiu r2, zero, 1 */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(2));  /* sw r2, 140(r16) */
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 140))); /* lh r6, 140(r16) */
        }
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));                           /* or r4, r17, zero */
        ctx->SetU64(31, 1750176UL);                                                   /* jal sub_001DD9B8 */
        // This delay slot sets r5 = 28, so the call gets r4 = first argument, r5 = 28 and r6 =
        // halfword at 140.
        ctx->SetS32(5, 28);                                                           /* addiu r5, zero, 28 */
        sub_001DD9B8(ctx, ram);
        ctx->SetU64(31, 1750184UL);                                                   /* jal sub_001E5010 */
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));                           /* or r4, r16, zero */
        sub_001E5010(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))); /* lw r3, 28(r2) */
        // This tests bit 14 of the word at 28 of the sub_001E5010 result, so 0x4000 gives 1 and
        // 0x3FFF gives 0.
        ctx->SetS32(3, (ctx->GetS32(3) >> 14));                                       /* sra r3, r3, 14 */
        ctx->SetU64(3, (ctx->GetU64(3) & 1UL));                                       /* andi r3, r3, 1 */
        bool flagClear = ctx->GetU64(3) == (ctx->GetU64(0));
        // This is the delay slot. On the set path the value becomes 4915200 + 23624 = 4938824, and
        // the clear path overwrites r5.
        ctx->SetS32(5, 4915200);                                                      /* lui r5, 75 */
        bool finished = false;
        if (!flagClear)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76))); /* lw r3, 76(r16) */
            // The table call goes through the object at offset 12 of the object at 236 of the
            // object at offset 76.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 23624));                                /* addiu r5, r5, 23624 */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236))); /* lw r2, 236(r3) */
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))); /* lw r6, 12(r2) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));        /* lw r3, 0(r6) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72))); /* lh r4, 72(r3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))); /* lw r2, 76(r3) */
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1750240UL);                                               /* jalr r2 */
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));                   /* addu r4, r6, r4 */
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));                            /* or r7, r2, zero */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140)));/* lw r2, 140(r16) */
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ushort)(ctx->GetU32(2)));/* sh r2, 16(r29) */
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 144)));/* lhu r3, 144(r16) */
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 20), (ushort)(ctx->GetU32(0)));/* sh r0, 20(r29) */
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 18), (ushort)(ctx->GetU32(3)));/* sh r3, 18(r29) */
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 22), (ushort)(ctx->GetU32(0)));/* sh r0, 22(r29) */
            // The ldl at +23 and ldr at +16 together load bytes 16..23 into r2, and the sdl/sdr
            // pair writes them to bytes 0..7. Both halves of each pair must run, loads before
            // stores, or r2 holds only part of the record. The layout is bytes 0-1 = low 16 bits
            // of the word at 140, 2-3 = halfword at 144, 4-7 = zero.
            Ps2Memory.LoadDoubleLeft(ctx,  ram, 2, (uint)(ctx->GetU32(29) + 23));         /* ldl r2, 23(r29) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));         /* ldr r2, 16(r29) */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));          /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));               /* sdr r2, 0(r29) */
            bool targetMissing = ctx->GetU64(7) == (ctx->GetU64(0));
            // r6 passes the address of the copied record at the frame base. The record is built
            // even when the call that takes it is skipped.
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));                           /* daddu r6, r29, zero */
            if (!targetMissing)
            {
                // The this pointer is r17 plus the offset at 232, with r5 = object at 76, r6 =
                // record, r7 = previous result and r8 = 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))); /* lw r3, 80(r17) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76))); /* lw r5, 76(r16) */
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));                        /* or r8, zero, zero */
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 232))); /* lh r4, 232(r3) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236))); /* lw r2, 236(r3) */
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 1750320UL);                                           /* jalr r2 */
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));              /* addu r4, r17, r4 */
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                bool rejected = ctx->GetU64(2) == (ctx->GetU64(0));
                // r5 = 32 is set in the delay slot and is used only by the sub_001DD9B8 call, with
                // r6 = 0.
                ctx->SetS32(5, 32);                                                       /* addiu r5, zero, 32 */
                if (!rejected)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));                   /* or r4, r17, zero */
                    ctx->SetU64(31, 1750340UL);                                           /* jal sub_001DD9B8 */
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));                    /* or r6, zero, zero */
                    sub_001DD9B8(ctx, ram);
                    ctx->SetS32(2, 3);                                                    /* addiu r2, zero, 3 */
                    ctx->SetS32(3, 1);                                                    /* addiu r3, zero, 1 */
                    // A 64-bit 3 goes through r19 and a 32-bit 1 through r18, the status is 17,
                    // and the byte clear is skipped.
                    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19), ctx->GetU64(2));   /* sd r2, 0(r19) */
                    ctx->SetS32(2, 17);                                                   /* addiu r2, zero, 17 */
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(3));   /* sw r3, 0(r18) */
                    finished = true;
                }
            }
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1520)));/* lw r5, 1520(r17) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));        /* lw r3, 0(r5) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120))); /* lh r4, 120(r3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124))); /* lw r2, 124(r3) */
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1750388UL);                                               /* jalr r2 */
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));                   /* addu r4, r5, r4 */
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // A zero result writes 1 through r18, and both outcomes then return 7.
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                ctx->SetS32(2, 1);                                                        /* addiu r2, zero, 1 */
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(2));       /* sw r2, 0(r18) */
            }
        }
        if (!finished)
        {
            // Every exit except 17 returns 7 and clears byte 1636 of the object at offset 1520.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1520)));/* lw r3, 1520(r17) */
            ctx->SetS32(2, 7);                                                            /* addiu r2, zero, 7 */
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + 1636), (byte)(ctx->GetU32(0)));/* sb r0, 1636(r3) */
        }
        // The restore mirrors the save offsets, with ra at 32 and r29 going back up by 112.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));  /* lq r16, 96(r29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));  /* lq r17, 80(r29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));  /* lq r18, 64(r29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));  /* lq r19, 48(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));    /* ld ra, 32(r29) */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));                                /* addiu r29, r29, 112 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                             /* jr r31 */
    }
}
