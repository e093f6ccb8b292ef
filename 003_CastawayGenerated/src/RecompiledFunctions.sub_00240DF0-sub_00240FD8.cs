using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts the key at $7 into the container at $5 and writes the resulting node pointer to the
    /// word at $4. The node whose pointer is stored at $6 is tested against the key first, and only
    /// when those tests fail is sub_00240C30 used. Keys are compared as signed words at offset
    /// 0x10, and all 8 key bytes are copied into a new node.
    /// </summary>
    public static unsafe void sub_00240DF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns before the stack frame is built, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00240df0u, ctx, ram))
        {
            return;
        }
        // ADDIU $29, $29, 0xFF60 (-160)
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // SQ $16, 0x90($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // SQ $17, 0x80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // ADDU $16, $6, $0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // SQ $21, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        // ADDU $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // SQ $22, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // ADDU $21, $7, $0
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // SQ $18, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // SQ $19, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        // SQ $20, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // SD $31, 0x20($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // LW $3, 0x0($16) (s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // LW $2, 0x4($17) (s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // BEQ $3, $2, 0x240EF8
        bool __eq1 = ctx->GetU64(3) == ctx->GetU64(2);
        // ADDU $22, $4, $0
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        // Each branch condition is captured before the instruction listed after it, and that
        // instruction runs on both paths, as the delay slot does on the original processor. Keep
        // this order: $22 must be set even when the branch is taken.
        if (!__eq1)
        {
            // ADDIU $18, $17, 0x4 (s1)
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            // BEQ $3, $18, 0x240EF8
            bool __eq2 = ctx->GetU64(3) == ctx->GetU64(18);
            // ADDU $4, $3, $0
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // Reached only when the node at $6 is neither the word at $5+4 nor the address $5+4
            // itself. sub_0046BDF8 receives that node in $4, and its result becomes $20, the node
            // checked on the key's other side.
            if (!__eq2)
            {
                // DADDIU $31, $0, 0x240E44
                ctx->SetU64(31, 2362948UL);
                // SW $3, 0x0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                // JAL 0x46BDF8
                sub_0046BDF8(ctx, ram);
                // ADDU $20, $2, $0 (v0)
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // LW $19, 0x0($16) (s0)
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // LW $3, 0x0($21) (s5)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // SW $20, 0x0($29) (s4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
                // LW $4, 0x10($19) (s3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                // SLT $2, $4, $3
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL);
                // BEQ $2, $0, 0x240EE0
                bool __eq3 = ctx->GetU64(2) == ctx->GetU64(0);
                // ADDU $5, $17, $0 (s1)
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // The node at $6 holds a key strictly below the new key. Equal keys go to the
                // general path at L_00240ee4.
                if (!__eq3)
                {
                    // LW $2, 0x10($20) (s4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
                    // SLT $2, $3, $2
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                    // BEQ $2, $0, 0x240EE4
                    bool __eq4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // OR $6, $21, $0 (s5)
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    // The key is not below $20's key, so it does not fit between the two nodes. $6
                    // already holds the key address from the delay slot.
                    if (__eq4)
                    {
                        goto L_00240ee4;
                    }
                    // LW $2, 0x0($19) (s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // BEQ $2, $0, 0x240EC8
                    bool __eq5 = ctx->GetU64(2) == ctx->GetU64(0);
                    // LUI $5, 0x4C00
                    ctx->SetS32(5, 4980736);
                    // A nonzero word 0 in the node at $6 links the new node with $20 as $5 and $7
                    // = 0, instead of with $19.
                    if (!__eq5)
                    {
                        // LUI $8, 0x4C00
                        ctx->SetS32(8, 4980736);
                        // ADDIU $8, $8, 0x8848
                        ctx->SetS32(8, ctx->GetS32(8) + -30088);
                        // LI2 $9, 209
                        ctx->SetS32(9, 209);
                        // ADDIU $5, $5, 0x8840
                        ctx->SetS32(5, ctx->GetS32(5) + -30096);
                        // LI $4,0x18
                        ctx->SetS32(4, (24));
                        // DADDU $6, $0, $0
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // DADDIU $31, $0, 0x240EA0
                        ctx->SetU64(31, 2363040UL);
                        // DADDU $7, $0, $0
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // JAL sub_003C0748
                        sub_003C0748(ctx, ram);
                        // DADDU $16, $2, $0
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // DADDU $5, $20, $0 (s4)
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        // LDL $2, 0x7($21) (s5)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
                        // LDR $2, 0x0($21) (s5)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                        // SDL $2, 0x17($16) (s0)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
                        // SDR $2, 0x10($16) (s0)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
                        // DADDU $6, $18, $0 (s2)
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        // DADDU $4, $16, $0 (s0)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // B 0x240F78
                        // DADDU $7, $0, $0
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // LDL/LDR and SDL/SDR each fill only part of $2, so both halves are
                        // needed. Together they copy 8 bytes from the key into node bytes
                        // 0x10..0x17 with no alignment required.
                        goto L_00240f78;
                    }
                    // BEQ $19, $18, 0x240F2C (s3/s2)
                    bool __eq6 = ctx->GetU64(19) == ctx->GetU64(18);
                    // SLT $2, $3, $4
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL);
                    // When $19 is the address $17+4 itself, $20 is forced to 0 at L_00240f2c.
                    if (__eq6)
                    {
                        goto L_00240f2c;
                    }
                    // BNE $2, $0, 0x240F30
                    bool __ne7 = ctx->GetU64(2) != ctx->GetU64(0);
                    // DADDU $20, $0, $0
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    // $20 ends as 0 if the key sorts below $19's key, else 1. It is passed to
                    // sub_0046B658 as $7.
                    if (__ne7)
                    {
                        goto L_00240f30;
                    }
                    // B 0x240F30
                    // LI $20,0x1
                    ctx->SetS32(20, (1));
                    goto L_00240f30;
                }
                // DADDU $6, $21, $0 (s5)
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                // sub_00240C30 gets $4 = sp+0x10, $5 = the container, $6 = the key address and $7
                // = 0. The word it leaves at sp+0x10 is the result.
                L_00240ee4:
                // ADDIU $4, $29, 0x10
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // DADDIU $31, $0, 0x240EF0
                ctx->SetU64(31, 2363120UL);
                // DADDU $7, $0, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // JAL 0x240C30
                sub_00240C30(ctx, ram);
                // B 0x240FA8
                // LW $2, 0x10($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // The load from sp+0x10 sits in the delay slot, so it completes before the jump to
                // the shared store.
                goto L_00240fa8;
            }
        }
        // LW $2, 0x14($17) (s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // BEQ $2, $0, 0x240F94
        bool __eq8 = ctx->GetU64(2) == ctx->GetU64(0);
        // DADDU $5, $17, $0 (s1)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The word at $17+0x14 is raised once for each node linked here. While it is 0, the fast
        // checks are skipped.
        if (__eq8)
        {
            goto L_00240f94;
        }
        // LW $19, 0x4($17) (s1)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // LW $4, 0x0($21) (s5)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // LW $3, 0x10($19) (s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
        // SLT $2, $3, $4
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL);
        // BEQ $2, $0, 0x240F94
        bool __eq9 = ctx->GetU64(2) == ctx->GetU64(0);
        // ADDIU $18, $17, 0x4 (s1)
        ctx->SetS32(18, ctx->GetS32(17) + 4);
        // Appending after the node stored at $17+4 is taken only when that node's key is strictly
        // below the new key. Equal keys use the general path.
        if (__eq9)
        {
            goto L_00240f94;
        }
        // BEQ $19, $18, 0x240F2C
        bool __eq10 = ctx->GetU64(19) == ctx->GetU64(18);
        // SLT $2, $4, $3
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL);
        if (!__eq10)
        {
            // BEQ $2, $0, 0x240F30
            bool __eq11 = ctx->GetU64(2) == ctx->GetU64(0);
            // LI $20,0x1
            ctx->SetS32(20, (1));
            if (__eq11)
            {
                goto L_00240f30;
            }
        }
        L_00240f2c:
        // DADDU $20, $0, $0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // Shared allocation path. $19 (neighbour), $20 (0/1 flag) and $18 (= $17+4) must all be
        // set before entry.
        L_00240f30:
        // LUI $5, 0x4C00
        ctx->SetS32(5, 4980736);
        // LUI $8, 0x4C00
        ctx->SetS32(8, 4980736);
        // ADDIU $8, $8, 0x8848
        ctx->SetS32(8, ctx->GetS32(8) + -30088);
        // LI2 $9, 209
        ctx->SetS32(9, 209);
        // ADDIU $5, $5, 0x8840
        ctx->SetS32(5, ctx->GetS32(5) + -30096);
        // LI $4,0x18
        ctx->SetS32(4, (24));
        // DADDU $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // DADDIU $31, $0, 0x240F54
        ctx->SetU64(31, 2363220UL);
        // DADDU $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // JAL sub_003C0748
        sub_003C0748(ctx, ram);
        // DADDU $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // DADDU $5, $19, $0 (s3)
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // LDL $2, 0x7($21) (s5)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
        // LDR $2, 0x0($21) (s5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
        // SDL $2, 0x17($16) (s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
        // SDR $2, 0x10($16) (s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
        // DADDU $6, $18, $0 (s2)
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // DADDU $7, $20, $0 (s4)
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // DADDU $4, $16, $0 (s0)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Every allocating path arrives with $4 = new node, $5 = neighbour, $6 = $17+4 and $7 =
        // flag. The count at $17+0x14 rises only after sub_0046B658 returns.
        L_00240f78:
        // DADDIU $31, $0, 0x240F80
        ctx->SetU64(31, 2363264UL);
        // JAL 0x46B658
        sub_0046B658(ctx, ram);
        // LW $2, 0x14($17) (s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // ADDIU $2, $2, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // SW $2, 0x14($17) (s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
        // B 0x240FAC
        // SW $16, 0x0($22) (s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
        // The new node is stored to the output word in the delay slot, so this jump skips the
        // store at L_00240fa8.
        goto L_00240fac;
        // sub_00240C30 leaves its result at sp+0, which is read back and stored to the output
        // word. The count at $17+0x14 is left unchanged here.
        L_00240f94:
        // OR $6, $21, $0 (s5)
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // OR $4, $29, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // DADDIU $31, $0, 0x240FA4
        ctx->SetU64(31, 2363300UL);
        // DADDU $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // JAL 0x240C30
        sub_00240C30(ctx, ram);
        // LW $2, 0x0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        L_00240fa8:
        // SW $2, 0x0($22) (s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        L_00240fac:
        // DADDU $2, $22, $0 (s6)
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        // LQ $16, 0x90($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // LQ $17, 0x80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // LQ $18, 0x70($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // LQ $19, 0x60($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // LQ $20, 0x50($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // LQ $21, 0x40($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // LQ $22, 0x30($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // LD $31, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // ADDIU $29, $29, 0xA0
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // $2 returns the output address taken from the caller's $4. $31 is reloaded from the
        // frame, so calls that overwrote it do not change where control returns. The LQ offsets
        // 0x30..0x90 must mirror the prologue.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Inserts one 4-byte element before position $5 in the array whose begin, end and capacity-end
    /// words sit at offsets 0, 4 and 8 of $4. $6 points at the value to insert.
    /// </summary>
    public static unsafe void sub_00240FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00240fd8u, ctx, ram))
        {
            return;
        }
        // ADDIU $29, $29, 0xFF90 (-112)
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // SQ $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // SQ $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // ADDU $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // ADDU $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // SQ $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // SQ $20, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // SQ $21, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // SD $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // LW $3, 0x4($17) (s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // LW $2, 0x8($17) (s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // BEQ $3, $2, 0x241060
        bool __eq1 = ctx->GetU64(3) == ctx->GetU64(2);
        // DADDU $19, $6, $0 (a2)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // End differs from capacity end, so there is room and the shift happens in place.
        if (!__eq1)
        {
            // SLTU $2, $19, $18
            ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL : 0UL);
            // BNE $2, $0, 0x241028
            bool __ne2 = ctx->GetU64(2) != ctx->GetU64(0);
            // DADDU $16, $19, $0 (s3)
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            // If the value lies at or past the position and below end, the shift moves it up one
            // slot, so $16 reads 4 bytes higher. Pointers compare unsigned. Example: position
            // 0x1000, end 0x1010, value 0x1008 gives a read from 0x100C.
            if (!__ne2)
            {
                // SLTU $2, $19, $3
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL : 0UL);
                // ADDIU $16, $19, 0x4 (s3)
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                // MOVZ puts $16 back to $19 when the value lies at or beyond end.
                if (ctx->GetU64(2) == 0)
                {
                    // MOVZ $16, $19, $2
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
            // LW $2, -0x4($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            // OR $5, $18, $0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // SW $2, 0x0($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // LW $4, 0x4($17) (s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // ADDIU $6, $4, -0x4
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            // SUBU $6, $6, $18
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            // DADDIU $31, $0, 0x241048
            ctx->SetU64(31, 2363464UL);
            // SUBU $4, $4, $6
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            // JAL 0x47C384
            sub_0047C384(ctx, ram);
            // LW $3, 0x0($16) (s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // SW $3, 0x0($18) (s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            // LW $2, 0x4($17) (s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // ADDIU $2, $2, 0x4
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            // B 0x241138
            // SW $2, 0x4($17) (s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            // The last element is first copied into the free slot at end. sub_0047C384 then gets
            // $4 = pos+4, $5 = pos and $6 = end-4-pos; for pos 0x1000 and end 0x1010 that is $4 =
            // 0x1004 and $6 = 0xC. The value is read through $16 only after that call, then end
            // advances by 4.
            goto L_00241138;
        }
        // LW $2, 0x0($17) (s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // ADDIU $4, $0, 0x1
        ctx->SetS32(4, 1);
        // SUBU $2, $3, $2
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        // SRA $2, $2, 2
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // SLL $3, $2, 1
        ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
        // MOVN $4, $3, $2
        if (ctx->GetU64(2) != 0)
        {
            // The new capacity is 1 element when the array is empty, otherwise twice the count
            // (end-begin)>>2. Example: begin 0x2000 and end 0x200C give 3 elements, so 6 are
            // requested, which is 24 bytes.
            ctx->SetU64(4, ctx->GetU64(3));
        }
        // BEQ $4, $0, 0x2410A0
        bool __eq5 = ctx->GetU64(4) == ctx->GetU64(0);
        // SLL $2, $4, 2
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        // sub_001249B0 gets $4 = $17+0xC, $5 = byte size, $6 = 4 and $7 = 0. Its result becomes
        // the new begin in $20, and $21 keeps the byte size for the new capacity end.
        if (!__eq5)
        {
            // ADDIU $6, $0, 0x4
            ctx->SetS32(6, 4);
            // ADDIU $4, $17, 0xC (s1)
            ctx->SetS32(4, ctx->GetS32(17) + 12);
            // DADDU $5, $2, $0
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // DADDU $7, $0, $0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // DADDIU $31, $0, 0x241098
            ctx->SetU64(31, 2363544UL);
            // DADDU $21, $2, $0
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // JAL sub_001249B0
            sub_001249B0(ctx, ram);
            // B 0x2410A8
            // DADDU $20, $2, $0
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_002410a8;
        }
        // DADDU $20, $0, $0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // DADDU $21, $0, $0
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // $20 and $21 are both 0 when no block was requested. The prefix [begin, pos) is copied
        // first, the value goes into the following slot, then [pos, end) after it. $16 becomes the
        // new end.
        L_002410a8:
        // LW $5, 0x0($17) (s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // DADDU $4, $20, $0 (s4)
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // SUBU $16, $18, $5
        ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
        // DADDIU $31, $0, 0x2410BC
        ctx->SetU64(31, 2363580UL);
        // DADDU $6, $16, $0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // JAL 0x463750
        sub_00463750(ctx, ram);
        // LW $3, 0x0($19) (s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // ADDU $2, $2, $16
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        // ADDIU $4, $2, 0x4
        ctx->SetS32(4, ctx->GetS32(2) + 4);
        // DADDU $5, $18, $0 (s2)
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // SW $3, 0x0($2) (v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // LW $16, 0x4($17) (s1)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // SUBU $16, $16, $18
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
        // DADDIU $31, $0, 0x2410E0
        ctx->SetU64(31, 2363616UL);
        // DADDU $6, $16, $0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // JAL 0x463750
        sub_00463750(ctx, ram);
        // LW $4, 0x4($17) (s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // ADDU $16, $2, $16
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
        // LW $3, 0x0($17) (s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // SLTU $2, $3, $4
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
        // BEQ $2, $0
        bool __eq6 = ctx->GetU64(2) == ctx->GetU64(0);
        if (__eq6)
        {
            // LW $4, 0x0($17) (s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // ADDIU $3, $3, 0x4
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                // SLTU $2, $3, $4
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                // BNE $2, $0
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // ADDIU $3, $3, 0x4
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            // LW $4, 0x0($17) (s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        // BEQ $4, $0, 0x24112C
        bool __eq8 = ctx->GetU64(4) == ctx->GetU64(0);
        // ADDU $2, $20, $21 (s4/s5)
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        // The old begin goes to sub_003C0540 only after both copies and the read through $19. A
        // value pointer into this array therefore still reads the old data. A null begin skips the
        // call.
        if (!__eq8)
        {
            // DADDIU $31, $0, 0x24112C
            ctx->SetU64(31, 2363692UL);
            // JAL 0x3C0540
            sub_003C0540(ctx, ram);
            // ADDU $2, $20, $21 (s4/s5)
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        }
        // SW $16, 0x4($17) (s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        // SW $2, 0x8($17) (s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // SW $20, 0x0($17) (s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        // Both paths rejoin here. The 0x70-byte frame's LQ offsets must match the prologue's SQ
        // offsets.
        L_00241138:
        // LQ $16, 0x60($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // LQ $17, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // LQ $18, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // LQ $19, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // LQ $20, 0x20($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // LQ $21, 0x10($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // LD $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // ADDIU $29, $29, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
