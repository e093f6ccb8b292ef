using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method mirrors one guest routine on the shared CpuContext and guest RAM, so register and
/// stack effects must match the guest exactly.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are r4 (object), r5 (index, kept in r17), r6 (kept in r18) and F12 (threshold, kept
    /// in F21); r2 returns 1 or 0. r16-r18, F20, F21 and r31 are saved in the 0x50-byte frame and
    /// restored before return.
    /// </summary>
    public static unsafe void sub_004593E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the whole body, including the frame setup, is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x004593E8, ctx, ram)) return;
        // ADDIU r29, r29, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // SQ r16, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 0x30u, (*ctx).GetVec(16));
        // SQ r17, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 0x20u, (*ctx).GetVec(17));
        // ADDU r16, r4, r0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // SQ r18, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 0x10u, (*ctx).GetVec(18));
        // ADDU r17, r5, r0
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // SWC1 F21, 0x48(r29)
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 0x48u, (*ctx).GetFpuBits(21));
        // ADDU r18, r6, r0
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // SD r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 0x0u, (*ctx).GetU64(31));
        // MOV.S F21, F12
        ctx->SetFpuBits(21, (*ctx).GetFpuBits(12));
        // SWC1 F20, 0x40(r29)
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 0x40u, (*ctx).GetFpuBits(20));
        // JAL sub_00463140
        (*ctx).SetU64(31, 0x45941CUL);
        // ADDU r5, r18, r0  (delay slot)
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // Called with r4 still the object and r5 = r18; its r2 result goes to r3 for the mask test
        // below.
        sub_00463140(ctx, ram);
        // ADDU r3, r2, r0
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The index picks the mask: 0 tests 0xF0000 (bits 16-19), 1 tests 0xF00000 (bits 20-23),
        // and any other index skips the test and always computes the scale.
        bool isZero = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        // LUI r2, 0xF
        ctx->SetS32(2, (int)0xF0000u);
        bool checkMask = true;
        if (!isZero)
        {
            ctx->SetS32(2, 1);
            if ((*ctx).GetU64(17) != (*ctx).GetU64(2))
            {
                checkMask = false;
            }
            else
            {
                ctx->SetS32(2, (int)0xF00000u);
            }
        }
        bool computeScale = true;
        if (checkMask)
        {
            // AND r2, r3, r2
            (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
            bool maskClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // ADDU r4, r16, r0
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // If any masked bit is set, the scale in F20 is zero (the bits of r0) instead of the
            // table product.
            if (!maskClear)
            {
                ctx->SetFpuBits(20, (*ctx).GetU32(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                computeScale = false;
            }
        }
        if (computeScale)
        {
            // SLL r3, r17, 2
            ctx->SetS32(3, (int)((*ctx).GetU32(17) << 2));
            // SLL r5, r17, 3
            ctx->SetS32(5, (int)((*ctx).GetU32(17) << 3));
            // ADDU r3, r16, r3
            ctx->SetS32(3, (int)(*ctx).GetS32(16) + (*ctx).GetS32(3));
            // r4 becomes the pointer stored at object+0x200, the base of the second table.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16) + 0x200u));
            // The flag word at object+0x18C+index*4 chooses one of two 4-byte entries per index
            // (stride 8). For example, index 1 with a nonzero flag gives offset 4+8=12, reading
            // the int at object+0x1A0 and the float at pointer+12+0x28.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3) + 0x18Cu));
            // SLTU r2, r0, r2
            (*ctx).SetU64(2, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1UL : 0UL);
            // SLL r2, r2, 2
            ctx->SetS32(2, (int)((*ctx).GetU32(2) << 2));
            // ADDU r2, r2, r5
            ctx->SetS32(2, (int)(*ctx).GetS32(2) + (*ctx).GetS32(5));
            // ADDU r3, r16, r2
            ctx->SetS32(3, (int)(*ctx).GetS32(16) + (*ctx).GetS32(2));
            // ADDU r4, r4, r2
            ctx->SetS32(4, (int)(*ctx).GetS32(4) + (*ctx).GetS32(2));
            // LWC1 F1, 0x194(r3)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3) + 404u));
            // CVT.S.W F1, F1
            (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
            // LWC1 F0, 0x28(r4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 0x28u));
            // MUL.S F20, F1, F0
            (*ctx).F[20] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        // ADDU r6, r0, r0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // JAL sub_00462A58
        (*ctx).SetU64(31, 0x45949CUL);
        // ADDU r7, r18, r0  (delay slot)
        (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // The first pass uses r6=0. F12 is then F20 minus the F0 left by this call.
        sub_00462A58(ctx, ram);
        // JAL sub_0035D6E8
        (*ctx).SetU64(31, 0x4594A4UL);
        // SUB.S F12, F20, F0  (delay slot)
        (*ctx).F[12] = Ps2Float.Sub((*ctx).F[20], (*ctx).F[0]);
        sub_0035D6E8(ctx, ram);
        // The flag is true when the threshold saved from F12 is at most the F0 left by
        // sub_0035D6E8.
        ctx->Cop1Condition = Ps2Float.CompareLe((*ctx).F[21], (*ctx).F[0]);
        // ADDU r4, r16, r0
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // BC1F → if taken then
        if (ctx->Cop1Condition)
        {
            // Success on the first pass returns 1 and skips the second pass entirely.
            ctx->SetS32(2, 1);
        }
        else
        {
            // JAL sub_00463140
            (*ctx).SetU64(31, 0x4594C4UL);
            // ADDU r5, r18, r0  (delay slot)
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            sub_00463140(ctx, ram);
            // ADDU r3, r2, r0
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // r3 is not kept across the calls, so the query and the mask selection are repeated.
            bool isZeroAgain = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            // LUI r2, 0xF
            ctx->SetS32(2, (int)0xF0000u);
            bool checkMaskAgain = true;
            if (!isZeroAgain)
            {
                ctx->SetS32(2, 1);
                if ((*ctx).GetU64(17) != (*ctx).GetU64(2))
                {
                    checkMaskAgain = false;
                }
                else
                {
                    ctx->SetS32(2, (int)0xF00000u);
                }
            }
            bool computeScaleAgain = true;
            if (checkMaskAgain)
            {
                // AND r2, r3, r2
                ctx->SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                bool maskClearAgain = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // ADDU r4, r16, r0
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!maskClearAgain)
                {
                    // As in the first pass, set mask bits force a zero scale.
                    ctx->SetFpuBits(20, (*ctx).GetU32(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    computeScaleAgain = false;
                }
            }
            if (computeScaleAgain)
            {
                // SLL r3, r17, 2
                ctx->SetS32(3, (int)((*ctx).GetU32(17) << 2));
                // SLL r5, r17, 3
                ctx->SetS32(5, (int)((*ctx).GetU32(17) << 3));
                // ADDU r3, r16, r3
                ctx->SetS32(3, (int)(*ctx).GetS32(16) + (*ctx).GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16) + 0x200u));
                // This is inverted from the first pass (flag == 0), so the other entry of the pair
                // is used.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3) + 0x18Cu));
                // SLTU r2, r2, 1
                (*ctx).SetU64(2, (*ctx).GetU64(2) < 1UL ? 1UL : 0UL);
                // SLL r2, r2, 2
                ctx->SetS32(2, (int)((*ctx).GetU32(2) << 2));
                // ADDU r2, r2, r5
                ctx->SetS32(2, (int)(*ctx).GetS32(2) + (*ctx).GetS32(5));
                // ADDU r3, r16, r2
                ctx->SetS32(3, (int)(*ctx).GetS32(16) + (*ctx).GetS32(2));
                // ADDU r4, r4, r2
                ctx->SetS32(4, (int)(*ctx).GetS32(4) + (*ctx).GetS32(2));
                // LWC1 F1, 0x194(r3)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3) + 404u));
                // CVT.S.W F1, F1
                ctx->F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                // LWC1 F0, 0x28(r4)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4) + 0x28u));
                // MUL.S F20, F1, F0
                ctx->F[20] = Ps2Float.Mul((float)(*ctx).F[1], (float)(*ctx).F[0]);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            }
            // ADDU r7, r18, r0
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // JAL sub_00462A58
            (*ctx).SetU64(31, 0x459544UL);
            // ADDIU r6, r0, 1  (delay slot)
            ctx->SetS32(6, 1);
            // The second pass uses r6=1; the rest matches the first pass.
            sub_00462A58(ctx, ram);
            // JAL sub_0035D6E8
            (*ctx).SetU64(31, 0x45954CUL);
            // SUB.S F12, F20, F0  (delay slot)
            (*ctx).F[12] = Ps2Float.Sub((*ctx).F[20], (*ctx).F[0]);
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
            // r2 defaults to 1 and is cleared only when the comparison fails.
            ctx->SetS32(2, 1);
            // BC1F → if taken then
            if (!ctx->Cop1Condition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        // Function epilogue — pop stack frame
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 0u));
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29) + 72u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29) + 64u));
        // ADDIU r29, r29, 0x50
        (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 80);
        // r31 was reloaded from the frame, so this returns to the caller's address, not to the
        // return addresses set for the inner calls.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
