/*
 * Two routines operate on one object whose address arrives in r4 and is kept in r16, reading and
 * writing fields at fixed byte offsets through Ps2Memory. sub_0016A7B8 resets the word at +456 to
 * the word at +452, then checks flag bits in the word at +436 to pick at most one handler call and
 * clears those bits. If the handler returns nonzero, it copies 12 bytes from +8 into +396 and
 * calls sub_0016A570; otherwise it calls sub_002E90C0 instead. sub_0016A8D8 compares three floats
 * at +396 with three at +32 and, when any differ, stores a signed constant at +432.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Each routine works on CpuContext registers and the ram buffer, saving callee registers
        /// and the return address in a stack frame and restoring them before
        /// RuntimeDispatcher.OnReturn.
        /// </summary>
        public static void sub_0016A7B8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped entirely and no register or memory
            // is touched.
            if (RuntimeDispatcher.CheckEntry(0x16A7B8, ctx, ram)) return;
            // A 32-byte frame: r16 saved as 128 bits at sp+16 and r31 as 64 bits at sp+0, restored
            // in that layout at the end.
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ctx->GetU64(31)));
            // r7 points at the field pair: the word at +452 goes into r3 and the word at +456
            // (r7+4) goes into r4.
            ctx->SetS32(7, (int)((int)(ctx->GetS32(16)) + 452));
            ctx->SetS32(3, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 452))))); // lw r3, 452(r16)
            ctx->SetS32(4, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 4)))));
            ctx->SetU64(5, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(3)) < (ulong)(ctx->GetU64(4))) ? 1 : 0));
            bool bc1f_taken0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(6, (int)((int)(ctx->GetS32(5)) - (int)(ctx->GetS32(3))));
            if (!bc1f_taken0)
            {
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + 8));
                while (true)
                {
                    ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(3)) < (ulong)(ctx->GetU64(4))) ? 1 : 0));
                    bool bc1f_taken1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + 8));
                    if (bc1f_taken1)
                        break;
                }
            }

            // r5 - r6 gives back the original start value. For example, with +452 = 0x1000 and
            // +456 = 0x1030, r6 is 0x30 and 0x1030 - 0x30 = 0x1000 is stored into +456.
            ctx->SetS32(2, (int)((int)(ctx->GetS32(5)) - (int)(ctx->GetS32(6))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)) + 4, (ctx->GetU32(2)));
            ctx->SetS32(3, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 436)))));
            // Bit 7 of the flag word at +436 enables the handler checks; r4 starts at 0 so that
            // "no handler ran" counts as a zero result.
            ctx->SetS32(2, (int)((int)(ctx->GetS32(3)) >> 7));
            ctx->SetU64(2, (ctx->GetU64(2)) & 1);
            bool bc1t_taken2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!bc1t_taken2)
            {
                // Handlers are tried in priority order: bit 4 (0x10) first, then bit 2 (0x4), then
                // bit 3 (0x8). At most one is called, and its r2 result becomes r4.
                ctx->SetU64(2, (ctx->GetU64(3)) & 16);
                bool bc1t_taken3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3)) & 4);
                if (!bc1t_taken3)
                {
                    ctx->SetU64(31, 0x0016A7B8 + 120);
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    sub_0016C450(ctx, ram);
                    // ret is fixed at 1, so control always continues at L0 after the handler,
                    // skipping the lower-priority checks.
                    int ret = 1;
                    ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    if (ret != 0) goto L0;
                }

                bool bc1t_taken4 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3)) & 8);
                if (!bc1t_taken4)
                {
                    ctx->SetU64(31, 0x0016A7B8 + 144);
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    sub_0016CA90(ctx, ram);
                    int ret = 1;
                    ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    if (ret != 0) goto L0;
                }

                // If bit 3 is also clear, L1 is reached with r4 still 0 and r3 freshly reloaded
                // with the flags.
                bool bc1f_taken5 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(3, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 436)))));
                if (bc1f_taken5)
                    goto L1;
                ctx->SetU64(31, 0x0016A7B8 + 168);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_0016CBD0(ctx, ram);
            L0:
                ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                ctx->SetS32(3, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 436)))));
            L1: ;
            }

            // -65536 | 65487 gives the mask 0xFFFF...FFCF, which clears bits 4 and 5 (0x30) of the
            // flag word before it is written back.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, (ctx->GetU64(2)) | 65487);
            ctx->SetU64(3, (ctx->GetU64(3)) & (ctx->GetU64(2)));
            bool br1_taken = ((ctx->GetU64(4) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 436, ((uint)(ctx->GetU32(3))));
            // Only a nonzero handler result takes this path. Otherwise, including when bit 7 was
            // clear, control falls through to the sub_002E90C0 call.
            if (!br1_taken)
            {
                // The left/right load pair reads 8 bytes from +8 without requiring alignment. With
                // the word at +16, this copies 12 bytes from +8..+19 into +396..+407.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8);
                ctx->SetS32(3, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 16)))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 403);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 396);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 404, ((uint)(ctx->GetU32(3))));
                ctx->SetS32(3, -65536);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                ctx->SetS32(2, (int)(unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 436)))));
                // -65536 | 61438 gives the mask 0xFFFF...EFFE, which clears bits 0 and 12 of the
                // flag word before sub_0016A570 is called with r4 = object and r5 = 0.
                ctx->SetU64(3, (ctx->GetU64(3)) | 61438);
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(2)) & (ctx->GetU64(3)));
                ctx->SetU64(31, 0x0016A7B8 + 252);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 436, ((uint)(ctx->GetU32(2))));
                sub_0016A570(ctx, ram);
                int ret = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
                // ret is always 1, so this path restores r16 and jumps straight to L2, bypassing
                // sub_002E90C0.
                if (ret != 0) goto L2;
            }

            // The argument is built from an upper half and an OR'd lower half, then passed in r4
            // to sub_002E90C0.
            ctx->SetS32(4, 1848049664);
            ctx->SetU64(31, 0x0016A7B8 + 272);
            ctx->SetU64(4, (ctx->GetU64(4)) | 30903);
            sub_002E90C0(ctx, ram); // jal 0x002E90C0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        // The epilogue reloads r31 from sp+0 and pops the 32-byte frame. OnReturn receives the
        // restored return address.
        L2:
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0)));
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Besides r16 and r31, this routine also saves r17 because it keeps the address of the
        /// float triple at +32 there across calls.
        /// </summary>
        public static void sub_0016A8D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x16A8D8, ctx, ram)) return;
            // A 48-byte frame: r16 at sp+32, r17 at sp+16, r31 at sp+0.
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -48));
            ctx->SetS32(6, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(17, (int)((int)(ctx->GetS32(16)) + 32));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ctx->GetU64(31)));
            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + 8));
            ctx->SetU64(31, 0x0016A8D8 + 40);
            ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
            // Called with r4 = object+8, r5 = object+32 and r6 = 2; the three floats at +32..+40
            // are read after it returns.
            sub_00152390(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 396));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(16)) + 396));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 32));
            // r3 becomes 1 as soon as any pair of floats (+396/+32, +400/+36, +404/+40) compares
            // unequal. r3 stays 0 only if all three are equal.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool bc1f_taken6 = ((!ctx->Cop1Condition));
            ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!bc1f_taken6)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(3, 1);
                    goto L0;
                }

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                    goto L0;
            }

            ctx->SetS32(3, 1);
        // If all three floats are equal, nothing is written: r16 is restored here and L8 restores
        // r17 and r31.
        L0:
            if (((ctx->GetU64(3)) == (ctx->GetU64(0))))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
                goto L8;
            }

            // Each call's r2 result is passed as r4 to the next call. sub_00153DF0 also gets r5 =
            // object+396, r6 = object+32 and r7 = 0.
            ctx->SetU64(31, 0x0016A8D8 + 136);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x0016A8D8 + 144);
            ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            sub_00346758(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetS32(5, (int)((int)(ctx->GetS32(16)) + 396));
            ctx->SetS32(6, (int)((int)(ctx->GetS32(16)) + 32));
            ctx->SetU64(31, 0x0016A8D8 + 164);
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_00153DF0(ctx, ram); // jal 0x00153DF0
            // Whether sub_00153DF0 returns zero decides which sign rule applies to the constant
            // stored at +432.
            bool bc1f_taken7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 36));
            // Nonzero result: the stored constant is positive when +400 < +36, or when they are
            // equal and +396 < +32. Every other case falls through to the negation at 207.
            if (!bc1f_taken7)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 400));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                bool bc1t_taken8 = ctx->Cop1Condition;
                ctx->SetS32(2, 5308416);
                if (bc1t_taken8)
                    goto L1;
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                bool bc1f_taken9 = !ctx->Cop1Condition;
                // 5308416 plus the signed offset -21436 forms a fixed address. The float there is
                // loaded in every branch, and only its sign changes.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
                if (!bc1f_taken9)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 32));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 396));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
                        goto L2;
                    }

                    ctx->SetS32(2, 5308416);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
                }

                int ret = 1;
                // ret is fixed at 1, so the negated constant always goes to L2.
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                if (ret != 0) goto L2;
            }

            // Zero result: the rule is inverted. The constant is negated when +400 < +36, or when
            // they are equal and +396 < +32; otherwise it is stored positive.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 400));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool bc1t_taken10 = ctx->Cop1Condition;
            ctx->SetS32(2, 5308416);
            if (!bc1t_taken10)
            {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                bool bc1f_taken11 = !ctx->Cop1Condition;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
                if (bc1f_taken11)
                    goto L2;
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 32));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 396));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
                    goto L2;
                }
            }

            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
            int ret2 = 1;
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            if (ret2 != 0) goto L2;
        L1:
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-21436)));
        // F0, holding either the constant or its negation, is written as raw bits to +432. Then
        // r16, r17 and r31 are restored and the 48-byte frame is popped.
        L2:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 432, (uint)(ctx->GetFpuBits(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        L8:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0)));
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
