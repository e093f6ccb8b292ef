using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions from MIPS R5900 code.
/// </summary>
public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002C68E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the routine returns
        // before touching r29, so no frame is pushed and OnReturn is not called here.
        if (RuntimeDispatcher.CheckEntry(0x002C68E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); /* addiu r29, r29, -32 */
        ctx->SetS32(2, 5308416); /* lui r2, 81 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16)); /* sq r16, 16(r29) */
        // 4294944384u is -22912 as an unsigned 32-bit value, so the sum wraps: 0x510000 - 0x5980 =
        // 0x50A680. A zero word there means all output is skipped.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384u))); /* lw r16, -22912(r2) */
        // The test runs before the following store because that store is the branch delay slot and
        // executes on both paths, so r31 is always saved and the epilogue can always reload it.
        bool cond_0 = ctx->GetU64(16) == ctx->GetU64(0); /* beq r16, r0, 0x002C6980 */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); /* sd r31, 0(r29) */
        if (!cond_0) /* beq r16, r0, 0x002C6980 */
        {
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 66))); /* lh r5, 66(r16) */
            ctx->SetS32(4, 5046272); /* lui r4, 77 */
            // 2910472 is 0x2C6908, the jal address plus 8, past the delay slot. The delay-slot
            // addiu is placed before the call, so the callee sees r4 = 0x4D0100.
            ctx->SetU64(31, (ulong)(2910472)); /* jal 0x0027BD98 */
            ctx->SetS32(4, (ctx->GetS32(4) + 256)); /* addiu r4, r4, 256 */
            sub_0027BD98(ctx, ram);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 68))); /* lh r5, 68(r16) */
            ctx->SetS32(4, 5046272); /* lui r4, 77 */
            ctx->SetU64(31, (ulong)(2910488)); /* jal 0x0027BD98 */
            ctx->SetS32(4, (ctx->GetS32(4) + 264)); /* addiu r4, r4, 264 */
            sub_0027BD98(ctx, ram);
            // r16 is overwritten with the signed half at offset 56. The object pointer is not used
            // after this point, and every later use of r16 is that value.
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 56))); /* lh r16, 56(r16) */
            ctx->SetS32(4, 5046272); /* lui r4, 77 */
            ctx->SetS32(4, (ctx->GetS32(4) + 272)); /* addiu r4, r4, 272 */
            ctx->SetU64(31, (ulong)(2910508)); /* jal 0x0027BD98 */
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); /* move r5, r16 */
            sub_0027BD98(ctx, ram);
            // sltiu compares unsigned on the sign-extended 64-bit value, so a negative half counts
            // as 12 or more and gets r5 = 0x4D0128 instead of 0x4D0130.
            ctx->SetU64(3, (ulong)((ctx->GetU64(16) < 12) ? 1 : 0)); /* sltiu r3, r16, 12 */
            bool cond_1 = ctx->GetU64(3) != ctx->GetU64(0); /* bne r3, r0, 0x002C6950 */
            ctx->SetS32(4, 5046272); /* lui r4, 77 */
            if (!cond_1) /* bne r3, r0, 0x002C6950 */
            {
                ctx->SetS32(5, 5046272); /* lui r5, 77 */
                ctx->SetS32(4, (ctx->GetS32(4) + 280)); /* addiu r4, r4, 280 */
                ctx->SetU64(31, (ulong)(2910536)); /* jal 0x0027BDE0 */
                ctx->SetS32(5, (ctx->GetS32(5) + 296)); /* addiu r5, r5, 296 */
                sub_0027BDE0(ctx, ram);
                // The unconditional branch still executes its delay-slot sltiu first, so r3 holds
                // the same "below 13" flag on both paths into L_002C6964.
                bool cond_2 = true;
                ctx->SetU64(3, (ulong)((ctx->GetU64(16) < 13) ? 1 : 0)); /* sltiu r3, r16, 13 */
                if (cond_2) goto L_002C6964; /* beq r0, r0, 0x002C6964 */
            }
            ctx->SetS32(5, 5046272); /* lui r5, 77 */
            ctx->SetS32(4, (ctx->GetS32(4) + 280)); /* addiu r4, r4, 280 */
            ctx->SetU64(31, (ulong)(2910560)); /* jal 0x0027BDE0 */
            ctx->SetS32(5, (ctx->GetS32(5) + 304)); /* addiu r5, r5, 304 */
            sub_0027BDE0(ctx, ram);
            ctx->SetU64(3, (ulong)((ctx->GetU64(16) < 13) ? 1 : 0)); /* sltiu r3, r16, 13 */
            L_002C6964:
            ctx->SetS32(2, (ctx->GetS32(16) + -12)); /* addiu r2, r16, -12 */
            // Together with the movn below, this maps the value: 0 gives 12, 1 through 12 stay, 13
            // gives 1, and 24 gives 12. A negative value also has 12 subtracted.
            if (ctx->GetU64(3) == 0) /* movz r16, r2, r3 */
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }
            ctx->SetS32(5, 12); /* addiu r5, r0, 12 */
            ctx->SetS32(4, 5046272); /* lui r4, 77 */
            if (ctx->GetU64(16) != ctx->GetU64(0)) /* movn r5, r16, r16 */
            {
                ctx->SetU64(5, ctx->GetU64(16));
            }
            ctx->SetU64(31, (ulong)(2910592)); /* jal 0x0027BD98 */
            ctx->SetS32(4, (ctx->GetS32(4) + 312)); /* addiu r4, r4, 312 */
            sub_0027BD98(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); /* lq r16, 16(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); /* ld r31, 0(r29) */
        ctx->SetS32(29, (ctx->GetS32(29) + 32)); /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// r4 is the object, kept in r17. The low 16 bits of r6 select mode 0, 1 or 2, and any other
    /// mode returns at once. Every exit path leaves r2 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002C6990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C6990u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80)); /* addiu r29, r29, -80 */
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16); /* sll r6, r6, 16 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17)); /* sq r17, 48(r29) */
        // The sll and sra by 16 sign-extend the low half: 0x0001FFFF becomes -1, and 0x00010002
        // becomes 2.
        ctx->SetS32(6, ctx->GetS32(6) >> 16); /* sra r6, r6, 16 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16)); /* sq r16, 64(r29) */
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); /* move r17, r4 */
        ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
        bool cond_0 = ctx->GetU64(6) == ctx->GetU64(2); /* beq r6, r2, 0x002C6A48 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31)); /* sd r31, 32(r29) */
        if (!cond_0) /* beq r6, r2, 0x002C6A48 */
        {
            ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 2) ? 1 : 0)); /* slti r2, r6, 2 */
            bool cond_1 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0, 0x002C69D0 */
            ctx->SetS32(2, 2); /* addiu r2, r0, 2 */
            if (!cond_1) /* beq r2, r0, 0x002C69D0 */
            {
                bool cond_2 = ctx->GetU64(6) == ctx->GetU64(0); /* beq r6, r0, 0x002C69E0 */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
                if (cond_2) goto L_002C69E0; /* beq r6, r0, 0x002C69E0 */
                bool cond_3 = true;
                ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
                if (cond_3) goto L_002C6B34; /* beq r0, r0, 0x002C6B34 */
            }
            bool cond_4 = ctx->GetU64(6) == ctx->GetU64(2); /* beq r6, r2, 0x002C6ABC */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
            if (cond_4) goto L_002C6ABC; /* beq r6, r2, 0x002C6ABC */
            bool cond_5 = true;
            ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
            if (cond_5) goto L_002C6B34; /* beq r0, r0, 0x002C6B34 */
            L_002C69E0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 184))); /* lw r3, 184(r17) */
            ctx->SetS32(3, (ctx->GetS32(3) + 1)); /* addiu r3, r3, 1 */
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 8) ? 1ul : 0ul)); /* slti r2, r3, 8 */
            bool cond_6 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0, 0x002C6A08 */
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r4, r0 */
            if (!cond_6) /* beq r2, r0, 0x002C6A08 */
            {
                ctx->SetS32(2, 5046272); /* lui r2, 77 */
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); /* sll r3, r3, 2 */
                ctx->SetS32(2, (ctx->GetS32(2) + -248)); /* addiu r2, r2, -248 */
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2))); /* addu r3, r3, r2 */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))); /* lw r4, 0(r3) */
            }
            ctx->SetU64(2, (ctx->GetU64(4) & 1)); /* andi r2, r4, 1 */
            // Bit 0 set in the table word ends the mode with no output.
            bool cond_7 = ctx->GetU64(2) != ctx->GetU64(0); /* bne r2, r0, 0x002C6B30 */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
            if (cond_7) goto L_002C6B30; /* bne r2, r0, 0x002C6B30 */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 172))); /* lw r2, 172(r17) */
            bool cond_8 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0, 0x002C6B34 */
            ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
            if (cond_8) goto L_002C6B34; /* beq r2, r0, 0x002C6B34 */
            // sub_002C68E0 runs only when word 172 is nonzero. Word 176 is read afterwards and
            // must be zero for the 0x4D00C8 output call.
            ctx->SetU64(31, (ulong)(2910760)); /* jal 0x002C68E0 */
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); /* move r4, r17 */
            sub_002C68E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176))); /* lw r2, 176(r17) */
            bool cond_9 = ctx->GetU64(2) != ctx->GetU64(0); /* bne r2, r0, 0x002C6B30 */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
            if (cond_9) goto L_002C6B30; /* bne r2, r0, 0x002C6B30 */
            ctx->SetS32(2, 5373952); /* lui r2, 82 */
            ctx->SetS32(5, 5046272); /* lui r5, 77 */
            // 0x520000 + 22284 = 0x52570C. The word there is the r4 argument of every sub_00306610
            // call in this routine.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 22284))); /* lw r4, 22284(r2) */
            bool cond_10 = true;
            ctx->SetS32(5, (ctx->GetS32(5) + 200)); /* addiu r5, r5, 200 */
            if (cond_10) goto L_002C6AA4; /* beq r0, r0, 0x002C6AA4 */
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 184))); /* lw r3, 184(r17) */
        ctx->SetS32(3, (ctx->GetS32(3) + 1)); /* addiu r3, r3, 1 */
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 8) ? 1ul : 0ul)); /* slti r2, r3, 8 */
        bool cond_11 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0, 0x002C6A70 */
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r4, r0 */
        if (!cond_11) /* beq r2, r0, 0x002C6A70 */
        {
            ctx->SetS32(2, 5046272); /* lui r2, 77 */
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); /* sll r3, r3, 2 */
            ctx->SetS32(2, (ctx->GetS32(2) + -248)); /* addiu r2, r2, -248 */
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2))); /* addu r3, r3, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))); /* lw r4, 0(r3) */
        }
        ctx->SetU64(2, (ctx->GetU64(4) & 1)); /* andi r2, r4, 1 */
        bool cond_12 = ctx->GetU64(2) != ctx->GetU64(0); /* bne r2, r0, 0x002C6B30 */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
        if (cond_12) goto L_002C6B30; /* bne r2, r0, 0x002C6B30 */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 172))); /* lw r2, 172(r17) */
        bool cond_13 = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2, r0, 0x002C6B30 */
        // This r2 = 2 sits in the delay slot. If the branch is taken, L_002C6B30 replaces it with
        // 1. Otherwise it is the value word 176 must equal for the 0x4D00D0 call.
        ctx->SetS32(2, 2); /* addiu r2, r0, 2 */
        if (cond_13) goto L_002C6B30; /* beq r2, r0, 0x002C6B30 */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176))); /* lw r3, 176(r17) */
        bool cond_14 = ctx->GetU64(3) != ctx->GetU64(2); /* bne r3, r2, 0x002C6B34 */
        ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
        if (cond_14) goto L_002C6B34; /* bne r3, r2, 0x002C6B34 */
        ctx->SetS32(2, 5373952); /* lui r2, 82 */
        ctx->SetS32(5, 5046272); /* lui r5, 77 */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 22284))); /* lw r4, 22284(r2) */
        ctx->SetS32(5, (ctx->GetS32(5) + 208)); /* addiu r5, r5, 208 */
        L_002C6AA4:
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r6, r0 */
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r7, r0 */
        ctx->SetU64(31, (ulong)(2910900)); /* jal 0x00306610 */
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r8, r0 */
        sub_00306610(ctx, ram);
        bool cond_15 = true;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
        if (cond_15) goto L_002C6B30; /* beq r0, r0, 0x002C6B30 */
        L_002C6ABC:
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 144))); /* lhu r2, 144(r17) */
        bool cond_16 = ctx->GetU64(2) != ctx->GetU64(0); /* bne r2, r0, 0x002C6AD4 */
        // This is in the bne delay slot, so r16 = 0x4D0000 on both paths. The addiu further down
        // turns it into 0x4CFC10.
        ctx->SetS32(16, 5046272); /* lui r16, 77 */
        if (!cond_16) /* bne r2, r0, 0x002C6AD4 */
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 146))); /* lhu r2, 146(r17) */
            bool cond_17 = ctx->GetU64(2) == ctx->GetU64(0); /* beql r2, r0, 0x002C6B30 */
            // beql nullifies its delay slot when not taken, so the r16 restore belongs only to the
            // taken path. Falling through keeps r16 = 0x4D0000.
            if (cond_17) /* beql r2, r0, 0x002C6B30 */
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
                goto L_002C6B30;
            }
        }
        // Mode 2 proceeds when either half at 144 or 146 is nonzero. The word at 196 and both
        // halves are cleared before the calls, so the half at 144 read for the second call is read
        // after this clear.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 196), ctx->GetU32(0)); /* sw r0, 196(r17) */
        ctx->SetS32(16, (ctx->GetS32(16) + -1008)); /* addiu r16, r16, -1008 */
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 144), (ushort)ctx->GetU32(0)); /* sh r0, 144(r17) */
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 146), (ushort)ctx->GetU32(0)); /* sh r0, 146(r17) */
        // The frame gives the two buffers 16 bytes each, at sp and sp+16. The saved r31 starts at
        // sp+32. Both buffers are passed on to sub_00306610 in r9 and r10.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); /* move r4, r29 */
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); /* move r5, r16 */
        ctx->SetU64(31, (ulong)(2910964)); /* jal 0x003D6990 */
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r6, r0 */
        sub_003D6990(ctx, ram);
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 144))); /* lhu r6, 144(r17) */
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); /* move r5, r16 */
        ctx->SetU64(31, (ulong)(2910980)); /* jal 0x003D6990 */
        ctx->SetS32(4, (ctx->GetS32(29) + 16)); /* addiu r4, r29, 16 */
        sub_003D6990(ctx, ram);
        ctx->SetS32(3, 5373952); /* lui r3, 82 */
        ctx->SetS32(5, 5046272); /* lui r5, 77 */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 22284))); /* lw r4, 22284(r3) */
        ctx->SetS32(5, (ctx->GetS32(5) + 320)); /* addiu r5, r5, 320 */
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r6, r0 */
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r7, r0 */
        ctx->SetS32(8, 2); /* addiu r8, r0, 2 */
        ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0))); /* move r9, r29 */
        ctx->SetU64(31, (ulong)(2911020)); /* jal 0x00306610 */
        ctx->SetS32(10, (ctx->GetS32(29) + 16)); /* addiu r10, r29, 16 */
        sub_00306610(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r16, 64(r29) */
        L_002C6B30:
        ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
        L_002C6B34:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); /* lq r17, 48(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u))); /* ld r31, 32(r29) */
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); /* addiu r29, r29, 80 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// r4 is the object, kept in r22. r5 and the sign-extended low half of r6 are kept for
    /// sub_001FF120 at the end. If half 146 is zero, the routine returns 0 and changes nothing.
    /// Otherwise it frees the list at word 140, builds a new one, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002C6B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C6B48u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -160)); /* addiu r29, r29, -160 */
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16); /* sll r6, r6, 16 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22)); /* sq r22, 48(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23)); /* sq r23, 32(r29) */
        ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0))); /* move r22, r4 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30)); /* sq r30, 16(r29) */
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0))); /* move r23, r5 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16)); /* sq r16, 144(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17)); /* sq r17, 128(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18)); /* sq r18, 112(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19)); /* sq r19, 96(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20)); /* sq r20, 80(r29) */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21)); /* sq r21, 64(r29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); /* sd r31, 0(r29) */
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(22) + 146))); /* lhu r2, 146(r22) */
        bool cond_0 = ctx->GetU64(2) != ctx->GetU64(0); /* bne r2, r0, 0x002C6B94 */
        // The sra is in the delay slot, so r30 is set on both paths.
        ctx->SetS32(30, (ctx->GetS32(6) >> 16)); /* sra r30, r6, 16 */
        if (!cond_0) /* bne r2, r0, 0x002C6B94 */
        {
            bool cond_1 = true;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); /* move r2, r0 */
            if (cond_1) goto L_002C6CB4; /* beq r0, r0, 0x002C6CB4 */
        }
        // The header at word 140 holds the array pointer at +0 and the count at +4. The array
        // starts 16 bytes into a block whose first word is the element count. Each element is 20
        // bytes.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 140))); /* lw r17, 140(r22) */
        bool cond_2 = ctx->GetU64(17) == ctx->GetU64(0); /* beq r17, r0, 0x002C6BFC */
        if (!cond_2) /* beq r17, r0, 0x002C6BFC */
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))); /* lw r5, 0(r17) */
            bool cond_3 = ctx->GetU64(5) == ctx->GetU64(0); /* beq r5, r0, 0x002C6BEC */
            ctx->SetS32(2, 20); /* addiu r2, r0, 20 */
            if (!cond_3) /* beq r5, r0, 0x002C6BEC */
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294967280))); /* lw r3, -16(r5) */
                {
                    // mult fills LO and HI, but only LO is used, so count*20 is taken mod 2^32.
                    // With a count of 3, r16 = array + 60.
                    long tmp = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)tmp;
                    ctx->HI = (ulong)(int)(tmp >> 32);
                }
                {
                    long tmp = (long)(int)(ctx->LO);
                    ctx->SetS32(4, (int)tmp);
                }
                ctx->SetS32(16, (ctx->GetS32(4) + ctx->GetS32(5))); /* addu r16, r4, r5 */
                // A count of 0 gives r16 equal to the array start and skips teardown.
                bool cond_4 = ctx->GetU64(5) == ctx->GetU64(16); /* beq r5, r16, 0x002C6BE0 */
                if (cond_4) goto L_002C6BE0; /* beq r5, r16, 0x002C6BE0 */
                // Elements are torn down last to first with sub_001DDC30(elem, 0). For a count of
                // 3 that is base+40, base+20, then base. The loop stops when r16 reaches the array
                // start, which is reloaded from the header on each pass.
                ctx->SetS32(16, (ctx->GetS32(16) + -20)); /* addiu r16, r16, -20 */
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); /* move r5, r0 */
                    ctx->SetU64(31, (ulong)(2911188)); /* jal 0x001DDC30 */
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); /* move r4, r16 */
                    sub_001DDC30(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))); /* lw r2, 0(r17) */
                    bool cond_5 = ctx->GetU64(2) == ctx->GetU64(16); /* bne r2, r16, 0x002C6BC8 */
                    if (cond_5) break; /* bne r2, r16, 0x002C6BC8 */
                    ctx->SetS32(16, (ctx->GetS32(16) + -20)); /* addiu r16, r16, -20 */
                }
                L_002C6BE0:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))); /* lw r4, 0(r17) */
                ctx->SetU64(31, (ulong)(2911212)); /* jal 0x003C0540 */
                // The block is released from 16 bytes before the array, where its count prefix
                // starts.
                ctx->SetS32(4, (ctx->GetS32(4) + -16)); /* addiu r4, r4, -16 */
                sub_003C0540(ctx, ram);
            }
            // The header's array pointer is zeroed, then the header itself is released and field
            // 140 cleared.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(0)); /* sw r0, 0(r17) */
            ctx->SetU64(31, (ulong)(2911224)); /* jal 0x003C0480 */
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); /* move r4, r17 */
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 140), ctx->GetU32(0)); /* sw r0, 140(r22) */
        }
        ctx->SetU64(31, (ulong)(2911236)); /* jal 0x003C03B0 */
        // This allocates a new 8-byte header. Its array pointer is zeroed now and filled only
        // after every element has been constructed.
        ctx->SetS32(4, 8); /* addiu r4, r0, 8 */
        sub_003C03B0(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0))); /* move r18, r2 */
        ctx->SetS32(4, 20); /* addiu r4, r0, 20 */
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(22) + 146))); /* lhu r2, 146(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(0)); /* sw r0, 0(r18) */
        // Half 146 is read again here, after the teardown calls. n + 2 elements are made: n = 3
        // gives 5 elements in a block of 5*20 + 16 = 116 bytes.
        ctx->SetS32(20, (ctx->GetS32(2) + 2)); /* addiu r20, r2, 2 */
        ctx->SetS32(17, (ctx->GetS32(2) + 1)); /* addiu r17, r2, 1 */
        {
            long tmp = (long)ctx->GetS32(20) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)tmp;
            ctx->HI = (ulong)(int)(tmp >> 32);
        }
        {
            long tmp = (long)(int)(ctx->LO);
            ctx->SetS32(4, (int)tmp);
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(20)); /* sw r20, 4(r18) */
        ctx->SetU64(31, (ulong)(2911276)); /* jal 0x003C0418 */
        ctx->SetS32(4, (ctx->GetS32(4) + 16)); /* addiu r4, r4, 16 */
        sub_003C0418(ctx, ram);
        ctx->SetS32(21, (ctx->GetS32(2) + 16)); /* addiu r21, r2, 16 */
        ctx->SetS32(3, -1); /* addiu r3, r0, -1 */
        // The count goes into the block's first word, which matches the -16 read used for
        // teardown.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(20)); /* sw r20, 0(r2) */
        bool cond_6 = ctx->GetU64(17) == ctx->GetU64(3); /* beq r17, r3, 0x002C6C60 */
        ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0))); /* move r16, r21 */
        if (!cond_6) /* beq r17, r3, 0x002C6C60 */
        {
            // Because half 146 is zero-extended, r17 starts at 1 or more. Counting it down to -1
            // constructs exactly r20 elements with sub_001DDC18 and sets each element's word at
            // +16 to -1.
            ctx->SetS32(19, -1); /* addiu r19, r0, -1 */
            bool cond_7;
            do
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); /* move r4, r16 */
                ctx->SetU64(31, (ulong)(2911316)); /* jal 0x001DDC18 */
                ctx->SetS32(17, (ctx->GetS32(17) + -1)); /* addiu r17, r17, -1 */
                sub_001DDC18(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(19)); /* sw r19, 16(r16) */
                cond_7 = ctx->GetU64(17) != ctx->GetU64(19); /* bne r17, r19, 0x002C6C48 */
                ctx->SetS32(16, (ctx->GetS32(16) + 20)); /* addiu r16, r16, 20 */
            } while (cond_7);
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(21)); /* sw r21, 0(r18) */
        bool cond_8 = ctx->GetU64(20) == ctx->GetU64(0); /* beq r20, r0, 0x002C6C9C */
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); /* move r16, r0 */
        if (!cond_8) /* beq r20, r0, 0x002C6C9C */
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); /* move r17, r0 */
            bool cond_9;
            do
            {
                // The second pass calls sub_001DDC80(elem, 8) and then sets each element's word at
                // +16 to its index, 0 through r20-1, replacing the -1. The array pointer is
                // reloaded from the header on each pass.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))); /* lw r4, 0(r18) */
                ctx->SetS32(5, 8); /* addiu r5, r0, 8 */
                ctx->SetU64(31, (ulong)(2911360)); /* jal 0x001DDC80 */
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(17))); /* addu r4, r4, r17 */
                sub_001DDC80(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))); /* lw r2, 0(r18) */
                ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2))); /* addu r2, r17, r2 */
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16), ctx->GetU32(16)); /* sw r16, 16(r2) */
                ctx->SetS32(16, (ctx->GetS32(16) + 1)); /* addiu r16, r16, 1 */
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(20)) ? 1ul : 0ul)); /* slt r2, r16, r20 */
                cond_9 = ctx->GetU64(2) != ctx->GetU64(0); /* bnez r2, 0x002C6C70 */
                ctx->SetS32(17, (ctx->GetS32(17) + 20)); /* addiu r17, r17, 20 */
            } while (cond_9);
        }
        // The new header is stored in field 140 only after both passes. It is then passed to
        // sub_001FF120 with the original r5 and the sign-extended r6.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 140), ctx->GetU32(18)); /* sw r18, 140(r22) */
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); /* move r4, r18 */
        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0))); /* move r5, r23 */
        ctx->SetU64(31, (ulong)(2911408)); /* jal 0x001FF120 */
        ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0))); /* move r6, r30 */
        sub_001FF120(ctx, ram);
        ctx->SetS32(2, 1); /* addiu r2, r0, 1 */
        L_002C6CB4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); /* lq r16, 144(r29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); /* lq r17, 128(r29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u))); /* lq r18, 112(r29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u))); /* lq r19, 96(r29) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u))); /* lq r20, 80(r29) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); /* lq r21, 64(r29) */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); /* lq r22, 48(r29) */
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); /* lq r23, 32(r29) */
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); /* lq r30, 16(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); /* ld r31, 0(r29) */
        ctx->SetS32(29, (ctx->GetS32(29) + 160)); /* addiu r29, r29, 160 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
