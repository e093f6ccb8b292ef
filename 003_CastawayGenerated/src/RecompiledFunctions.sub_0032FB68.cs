using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Address: 0x0032FB68
    // Prototype: void sub_0032FB68(CpuContext* ctx, byte* ram)
    public static void sub_0032FB68(CpuContext* ctx, byte* ram)
        {
            // Runs up to eight tests and keeps the nearest result in the 20-byte record whose
            // address arrives in $8 (kept in $17). It returns 1 in $2 when any test replaced that
            // record and 0 otherwise. The four sub_0032F878 calls each take two corner points in
            // $6 and $7, running around the rectangle spanned by the points at entry $6 and $7.
            // The four sub_0032F538 corner calls run only when none of the edge calls won. The
            // float at $17+0x10 is compared before anything is written, so the caller must already
            // have stored a meaningful distance there. When the dispatcher claims this entry, the
            // body is skipped before the frame is made, so nothing below runs.
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry((uint)0x0032FB68U, ctx, ram)) return;

            // 0x0032FB68  addiu $29, $29, -0x00F0
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + (int)-0xF0)));
            // 0x0032FB6C  sq $16, 0x00D0($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xD0U))), ctx->GetVec(16));
            // 0x0032FB70  sq $17, 0x00C0($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xC0U))), ctx->GetVec(17));
            // 0x0032FB74  sq $18, 0x00B0($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xB0U))), ctx->GetVec(18));
            // 0x0032FB78  addu $17, $8, $0
            ctx->SetU64(17, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
            // 0x0032FB7C  sq $19, 0x00A0($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xA0U))), ctx->GetVec(19));
            // 0x0032FB80  addu $18, $0, $0
            ctx->SetU64(18, unchecked((0U) + ctx->GetU64(0)));
            // 0x0032FB84  sq $20, 0x0090($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x90U))), ctx->GetVec(20));
            // 0x0032FB88  addu $19, $5, $0
            ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x0032FB8C  sq $21, 0x0080($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x80U))), ctx->GetVec(21));
            // 0x0032FB90  addu $20, $4, $0
            ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x0032FB94  sq $22, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x70U))), ctx->GetVec(22));
            // 0x0032FB98  addu $21, $6, $0
            ctx->SetU64(21, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x0032FB9C  sq $23, 0x0060($29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x60U))), ctx->GetVec(23));
            // 0x0032FBA0  addu $22, $7, $0
            ctx->SetU64(22, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            // 0x0032FBA4  swc1 $f20, 0x00E0($29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xE0U))), ctx->GetFpuBits(20));
            // 0x0032FBA8  addiu $4, $29, 0x0020
            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
            // 0x0032FBAC  sd $31, 0x0050($29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x50U))), ctx->GetU64(31));
            // 0x0032FBB0  mov.s $f20, $f12
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // 0x0032FBB4  lwc1 $f1, 0x0000($21)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21)))));
            // 0x0032FBB8  lwc1 $f2, 0x0004($22)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(22) + 0x4U)))));
            // 0x0032FBBC  lwc1 $f3, 0x0000($22)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(22)))));
            // 0x0032FBC0  lwc1 $f0, 0x0004($21)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(21) + 0x4U)))));
            // 0x0032FBC4  swc1 $f1, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetFpuBits(1));
            // 0x0032FBC8  swc1 $f2, 0x0004($29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x4U))), ctx->GetFpuBits(2));
            // 0x0032FBCC  swc1 $f3, 0x0010($29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x10U))), ctx->GetFpuBits(3));
            // 0x0032FBD0  jal 0x00346970
            ctx->SetU64(31, 3341272ul);
            // 0x0032FBD4  swc1 $f0, 0x0014($29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x14U))), ctx->GetFpuBits(0));
    // By now the frame holds the two mixed corners, built from the floats at offsets 0 and 4. sp+0
    // holds (x of entry $6, y of entry $7), and sp+0x10 holds (x of entry $7, y of entry $6). Only
    // these two floats of each corner are written. The store to sp+0x14 sat in the jal delay slot,
    // so it must run before the call, as it does here. $4 points at the scratch record at sp+0x20.
    // $31 is 3341272, which is 0x0032FBD8, the instruction after the delay slot.
    sub_00346970(ctx, ram);
            // 0x0032FBD8  addiu $16, $29, 0x0010
            ctx->SetS32(16, unchecked((int)((int)ctx->GetS32(29) + (int)16U)));
            // 0x0032FBDC  addiu $8, $29, 0x0020
            ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
            // 0x0032FBE0  addu $6, $21, $0
            ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            // 0x0032FBE4  addu $23, $8, $0
            ctx->SetU64(23, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
            // 0x0032FBE8  addu $4, $20, $0
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // 0x0032FBEC  mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // 0x0032FBF0  addu $5, $19, $0
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // 0x0032FBF4  addu $7, $16, $0
            ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // 0x0032FBF8  jal 0x0032f878
            ctx->SetU64(31, 3341312ul);
            // 0x0032FBFC  addu $9, $0, $0
            ctx->SetU64(9, unchecked((0U) + ctx->GetU64(0)));
    // First edge: from the point at entry $6 to the corner at sp+0x10. The result lands in the
    // scratch record at sp+0x20, passed in $8 and kept in $23 for every later call. $4, $5 and
    // $f12 come from $20, $19 and $f20, which hold the entry values unchanged across all eight
    // calls. $9 was zeroed in the delay slot, so it is set before the call. $31 = 3341312 =
    // 0x0032FC00.
    sub_0032F878(ctx, ram);
            // 0x0032FC00  beq $2, $0, 0x0032FC5C
            bool _loopCond_0032fc00 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0032FC04  addu $6, $16, $0
            ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // The copy of sp+0x10 into $6 sat in the branch delay slot, so it happens whether or
            // not the test hit. Neither path of this block writes $6, which is why the second edge
            // call uses it as its start point without setting it again.
            if (!_loopCond_0032fc00)
            {
                // 0x0032FC08  lwc1 $f1, 0x0010($17)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                // 0x0032FC0C  lwc1 $f0, 0x0030($29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
                // 0x0032FC10  c.lt.s $f0, $f1
                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                // 0x0032FC14  nop
                // 0x0032FC18  bc1f 0x0032FC50
                bool _loopCond_0032fc18 = !ctx->Cop1Condition;
                // 0x0032FC1C  addiu $2, $0, 0x0001
                ctx->SetS32(2, 1);
                // The new distance at sp+0x30 (scratch record sp+0x20 plus 0x10) must be strictly
                // below the kept one at $17+0x10. An equal distance leaves the kept record alone,
                // so on a tie the earlier result wins. The copy moves all 20 bytes through
                // left/right 64-bit pairs and one word, which works for any alignment of either
                // record and copies the distance bits exactly.
                if (!_loopCond_0032fc18)
                {
                    // 0x0032FC20  ldl $3, 0x0027($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                    // 0x0032FC24  ldr $3, 0x0020($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                    // 0x0032FC28  ldl $4, 0x002F($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                    // 0x0032FC2C  ldr $4, 0x0028($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                    // 0x0032FC30  lw $5, 0x0030($29)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                    // 0x0032FC34  sdl $3, 0x0007($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                    // 0x0032FC38  sdr $3, 0x0000($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                    // 0x0032FC3C  sdl $4, 0x000F($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                    // 0x0032FC40  sdr $4, 0x0008($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                    // 0x0032FC44  sw $5, 0x0010($17)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(5));
                    // 0x0032FC48  b 0x0032FC58
                    // 0x0032FC4C  addiu $18, $0, 0x0001
                    ctx->SetS32(18, 1);
                }
                else
                {
                    // 0x0032FC50  addu $2, $0, $0
                    ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                    // 0x0032FC54  addiu $18, $0, 0x0001
                    ctx->SetS32(18, 1);
                }
                // 0x0032FC58  movz $18, $0, $2
                if (ctx->GetU64(2) == 0UL)
                {
                    // movz clears $18 when $2 is 0, so after this block $18 is 1 only if the
                    // record was replaced. Example: with 5.0 kept, a new 3.0 is copied and leaves
                    // $18 = 1. A new 5.0 or 7.0 gives $2 = 0, so $18 = 0.
                    ctx->SetU64(18, ctx->GetU64(0));
                }
            }
            // 0x0032FC5C  addu $4, $20, $0
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // 0x0032FC60  mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // 0x0032FC64  addu $5, $19, $0
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // 0x0032FC68  addu $7, $22, $0
            ctx->SetU64(7, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
            // 0x0032FC6C  addu $8, $23, $0
            ctx->SetU64(8, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            // 0x0032FC70  jal 0x0032f878
            ctx->SetU64(31, 3341432ul);
            // 0x0032FC74  addu $9, $0, $0
            ctx->SetU64(9, unchecked((0U) + ctx->GetU64(0)));
    // Second edge: from sp+0x10 ($6, still set by the first block) to the point at entry $7. Every
    // call overwrites the scratch record, so the copy of the previous result into $17 has to
    // finish before this call. $31 = 3341432 = 0x0032FC78.
    sub_0032F878(ctx, ram);
            // 0x0032FC78  beq $2, $0, 0x0032FCE0
            bool _loopCond_0032fc78 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0032FC7C  lwc1 $f0, 0x0030($29)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
            // The scratch-distance load was in the delay slot and runs even when the test missed.
            // Its value is only used on a hit.
            if (!_loopCond_0032fc78)
            {
                // 0x0032FC80  lwc1 $f1, 0x0010($17)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                // 0x0032FC84  c.lt.s $f0, $f1
                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                // 0x0032FC88  nop
                // 0x0032FC8C  bc1f 0x0032FCC4
                bool _loopCond_0032fc8c = !ctx->Cop1Condition;
                // 0x0032FC90  addu $3, $0, $0
                ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                // $3 was cleared in the delay slot ahead of this branch, and the merge below reads
                // it.
                if (!_loopCond_0032fc8c)
                {
                    // 0x0032FC94  ldl $4, 0x0027($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                    // 0x0032FC98  ldr $4, 0x0020($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                    // 0x0032FC9C  ldl $5, 0x002F($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                    // 0x0032FCA0  ldr $5, 0x0028($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                    // 0x0032FCA4  lw $6, 0x0030($29)
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                    // 0x0032FCA8  sdl $4, 0x0007($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                    // 0x0032FCAC  sdr $4, 0x0000($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                    // 0x0032FCB0  sdl $5, 0x000F($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                    // 0x0032FCB4  sdr $5, 0x0008($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                    // 0x0032FCB8  sw $6, 0x0010($17)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                    // 0x0032FCBC  b 0x0032FCC8
                    // 0x0032FCC0  addiu $2, $0, 0x0001
                    ctx->SetS32(2, 1);
                }
                else
                {
                    // 0x0032FCC4  addu $2, $0, $0
                    ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                }
                // 0x0032FCC8  bne $2, $0, 0x0032FCD8
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0032FCD8  addiu $3, $0, 0x0001
                    ctx->SetS32(3, 1);
                    // 0x0032FCDC  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                }
                else
                {
                    // 0x0032FCCC  nop
                    // 0x0032FCD0  beq $18, $0, 0x0032FCE0
                    bool _loopCond_0032fcd0 = ctx->GetU64(18) == ctx->GetU64(0);
                    // 0x0032FCD4  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    // The beq delay slot stores $3, which is 0 here, into $18, so the condition
                    // has to be captured before that store. When $18 was already 1, this block
                    // puts the 1 back. Net effect: $18 becomes $18 OR (this test replaced the
                    // record). Example: an earlier win (1) followed by a miss or a farther hit
                    // still leaves 1.
                    if (!_loopCond_0032fcd0)
                    {
                        // addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                }
            }
            // 0x0032FCE0  addu $4, $20, $0
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // 0x0032FCE4  mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // 0x0032FCE8  addu $5, $19, $0
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // 0x0032FCEC  addu $6, $22, $0
            ctx->SetU64(6, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
            // 0x0032FCF0  addu $7, $29, $0
            ctx->SetU64(7, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            // 0x0032FCF4  addu $8, $23, $0
            ctx->SetU64(8, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            // 0x0032FCF8  jal 0x0032f878
            ctx->SetU64(31, 3341568ul);
            // 0x0032FCFC  addu $9, $0, $0
            ctx->SetU64(9, unchecked((0U) + ctx->GetU64(0)));
    // Third edge: from the point at entry $7 to the corner at sp+0, which is (x of entry $6, y of
    // entry $7). $31 = 3341568 = 0x0032FD00.
    sub_0032F878(ctx, ram);
            // 0x0032FD00  beq $2, $0, 0x0032FD68
            bool _loopCond_0032fd00 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0032FD04  lwc1 $f0, 0x0030($29)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
            // This is the same strict nearer-than check against $17+0x10 as for the earlier edges.
            // It sees the record as left by those edges, so it competes with their winner.
            if (!_loopCond_0032fd00)
            {
                // 0x0032FD08  lwc1 $f1, 0x0010($17)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                // 0x0032FD0C  c.lt.s $f0, $f1
                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                // 0x0032FD10  nop
                // 0x0032FD14  bc1f 0x0032FD4C
                bool _loopCond_0032fd14 = !ctx->Cop1Condition;
                // 0x0032FD18  addu $3, $0, $0
                ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                // Replaces the kept record with this edge's result. The same 20-byte layout and
                // the distance at offset 0x10 are assumed.
                if (!_loopCond_0032fd14)
                {
                    // 0x0032FD1C  ldl $4, 0x0027($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                    // 0x0032FD20  ldr $4, 0x0020($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                    // 0x0032FD24  ldl $5, 0x002F($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                    // 0x0032FD28  ldr $5, 0x0028($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                    // 0x0032FD2C  lw $6, 0x0030($29)
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                    // 0x0032FD30  sdl $4, 0x0007($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                    // 0x0032FD34  sdr $4, 0x0000($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                    // 0x0032FD38  sdl $5, 0x000F($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                    // 0x0032FD3C  sdr $5, 0x0008($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                    // 0x0032FD40  sw $6, 0x0010($17)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                    // 0x0032FD44  b 0x0032FD50
                    // 0x0032FD48  addiu $2, $0, 0x0001
                    ctx->SetS32(2, 1);
                }
                else
                {
                    // 0x0032FD4C  addu $2, $0, $0
                    ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                }
                // 0x0032FD50  bne $2, $0, 0x0032FD60
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0032FD60  addiu $3, $0, 0x0001
                    ctx->SetS32(3, 1);
                    // 0x0032FD64  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                }
                else
                {
                    // 0x0032FD54  nop
                    // 0x0032FD58  beq $18, $0, 0x0032FD68
                    bool _loopCond_0032fd58 = ctx->GetU64(18) == ctx->GetU64(0);
                    // 0x0032FD5C  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    // Preserves a win from the first two edges, because $18 is only put back to 1
                    // when it was 1 before this test.
                    if (!_loopCond_0032fd58)
                    {
                        // addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                }
            }
            // 0x0032FD68  addu $8, $23, $0
            ctx->SetU64(8, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            // 0x0032FD6C  addu $4, $20, $0
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // 0x0032FD70  mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // 0x0032FD74  addu $5, $19, $0
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // 0x0032FD78  addu $6, $29, $0
            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            // 0x0032FD7C  addu $7, $21, $0
            ctx->SetU64(7, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            // 0x0032FD80  jal 0x0032f878
            ctx->SetU64(31, 3341704ul);
            // 0x0032FD84  addu $9, $0, $0
            ctx->SetU64(9, unchecked((0U) + ctx->GetU64(0)));
    // Fourth edge: from sp+0 back to the point at entry $6, which closes the loop of four edges
    // around the rectangle. $31 = 3341704 = 0x0032FD88.
    sub_0032F878(ctx, ram);
            // 0x0032FD88  beq $2, $0, 0x0032FDF0
            bool _loopCond_0032fd88 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x0032FD8C  lwc1 $f0, 0x0030($29)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
            // On a miss, $18 keeps whatever the first three edges produced.
            if (!_loopCond_0032fd88)
            {
                // 0x0032FD90  lwc1 $f1, 0x0010($17)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                // 0x0032FD94  c.lt.s $f0, $f1
                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                // 0x0032FD98  nop
                // 0x0032FD9C  bc1f 0x0032FDD4
                bool _loopCond_0032fd9c = !ctx->Cop1Condition;
                // 0x0032FDA0  addu $3, $0, $0
                ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                // A hit on this last edge only counts if it is nearer than every earlier winner,
                // since each win already lowered $17+0x10.
                if (!_loopCond_0032fd9c)
                {
                    // 0x0032FDA4  ldl $4, 0x0027($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                    // 0x0032FDA8  ldr $4, 0x0020($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                    // 0x0032FDAC  ldl $5, 0x002F($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                    // 0x0032FDB0  ldr $5, 0x0028($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                    // 0x0032FDB4  lw $6, 0x0030($29)
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                    // 0x0032FDB8  sdl $4, 0x0007($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                    // 0x0032FDBC  sdr $4, 0x0000($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                    // 0x0032FDC0  sdl $5, 0x000F($17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                    // 0x0032FDC4  sdr $5, 0x0008($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                    // 0x0032FDC8  sw $6, 0x0010($17)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                    // 0x0032FDCC  b 0x0032FDD8
                    // 0x0032FDD0  addiu $2, $0, 0x0001
                    ctx->SetS32(2, 1);
                }
                else
                {
                    // 0x0032FDD4  addu $2, $0, $0
                    ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                }
                // 0x0032FDD8  bne $2, $0, 0x0032FDE8
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0032FDE8  addiu $3, $0, 0x0001
                    ctx->SetS32(3, 1);
                    // 0x0032FDEC  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                }
                else
                {
                    // 0x0032FDDC  nop
                    // 0x0032FDE0  beq $18, $0, 0x0032FDF0
                    bool _loopCond_0032fde0 = ctx->GetU64(18) == ctx->GetU64(0);
                    // 0x0032FDE4  addu $18, $3, $0
                    ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    // Same OR merge into $18 as for the earlier edges, feeding the early-return
                    // test that follows.
                    if (!_loopCond_0032fde0)
                    {
                        // addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                }
            }
            // 0x0032FDF0  bne $18, $0, 0x0033003C
            bool _loopCond_0032fdf0 = !(ctx->GetU64(18) == ctx->GetU64(0));
            // 0x0032FDF4  addu $2, $18, $0
            ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            // The bne at 0x0032FDF0 put $18 into $2 in its delay slot. So when any edge test
            // replaced the record, the function returns 1 at once and the corner tests never run.
            // Inside this block $18 starts at 0.
            if (!_loopCond_0032fdf0)
            {
                // 0x0032FDF8  sw $0, 0x0044($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U))), ctx->GetU32(0));
                // 0x0032FDFC  addu $6, $21, $0
                ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                // 0x0032FE00  sw $0, 0x0040($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x40U))), ctx->GetU32(0));
                // 0x0032FE04  addu $4, $20, $0
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // 0x0032FE08  lwc1 $f13, 0x0044($29)
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U)))));
                // 0x0032FE0C  mov.s $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // 0x0032FE10  addu $5, $19, $0
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                // 0x0032FE14  addiu $7, $29, 0x0040
                ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(29) + (int)64U)));
                // 0x0032FE18  jal 0x0032f538
                ctx->SetU64(31, 3341856ul);
                // 0x0032FE1C  addiu $8, $29, 0x0020
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
    // First corner test through sub_0032F538, at the point at entry $6. The words at sp+0x40 and
    // sp+0x44 are zeroed before every corner call. $7 points at them and $f13 is loaded from
    // sp+0x44, so each call gets the same zero inputs whatever an earlier call left there. $8 =
    // sp+0x20 came from the delay slot, so the same scratch record receives the result. $31 =
    // 3341856 = 0x0032FE20.
    sub_0032F538(ctx, ram);
                // 0x0032FE20  beq $2, $0, 0x0032FE88
                bool _loopCond_0032fe20 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0032FE24  lwc1 $f0, 0x0030($29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
                // Same strict comparison and OR merge as the edge tests. In this phase $18 can
                // only rise from 0 to 1.
                if (!_loopCond_0032fe20)
                {
                    // 0x0032FE28  lwc1 $f1, 0x0010($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                    // 0x0032FE2C  c.lt.s $f0, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    // 0x0032FE30  nop
                    // 0x0032FE34  bc1f 0x0032FE6C
                    bool _loopCond_0032fe34 = !ctx->Cop1Condition;
                    // 0x0032FE38  addu $3, $0, $0
                    ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                    // Copies this corner's result into the kept record when it is strictly nearer.
                    if (!_loopCond_0032fe34)
                    {
                        // 0x0032FE3C  ldl $4, 0x0027($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                        // 0x0032FE40  ldr $4, 0x0020($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                        // 0x0032FE44  ldl $5, 0x002F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                        // 0x0032FE48  ldr $5, 0x0028($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                        // 0x0032FE4C  lw $6, 0x0030($29)
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                        // 0x0032FE50  sdl $4, 0x0007($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                        // 0x0032FE54  sdr $4, 0x0000($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                        // 0x0032FE58  sdl $5, 0x000F($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                        // 0x0032FE5C  sdr $5, 0x0008($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                        // 0x0032FE60  sw $6, 0x0010($17)
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                        // 0x0032FE64  b 0x0032FE70
                        // 0x0032FE68  addiu $2, $0, 0x0001
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // 0x0032FE6C  addu $2, $0, $0
                        ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                    }
                    // 0x0032FE70  bne $2, $0, 0x0032FE80
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // 0x0032FE80  addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // 0x0032FE84  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // 0x0032FE74  nop
                        // 0x0032FE78  beq $18, $0, 0x0032FE88
                        bool _loopCond_0032fe78 = ctx->GetU64(18) == ctx->GetU64(0);
                        // 0x0032FE7C  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        // Keeps an earlier corner win in $18 when this test did not replace the
                        // record.
                        if (!_loopCond_0032fe78)
                        {
                            // addiu $3, $0, 0x0001
                            ctx->SetS32(3, 1);
                            // addu $18, $3, $0
                            ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                    }
                }
                // 0x0032FE88  sw $0, 0x0044($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U))), ctx->GetU32(0));
                // 0x0032FE8C  addu $4, $20, $0
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // 0x0032FE90  sw $0, 0x0040($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x40U))), ctx->GetU32(0));
                // 0x0032FE94  mov.s $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // 0x0032FE98  lwc1 $f13, 0x0044($29)
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U)))));
                // 0x0032FE9C  addu $5, $19, $0
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                // 0x0032FEA0  addiu $6, $29, 0x0010
                ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(29) + (int)16U)));
                // 0x0032FEA4  addiu $7, $29, 0x0040
                ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(29) + (int)64U)));
                // 0x0032FEA8  jal 0x0032f538
                ctx->SetU64(31, 3342000ul);
                // 0x0032FEAC  addiu $8, $29, 0x0020
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
    // Second corner: the point at sp+0x10. $31 = 3342000 = 0x0032FEB0.
    sub_0032F538(ctx, ram);
                // 0x0032FEB0  beq $2, $0, 0x0032FF18
                bool _loopCond_0032feb0 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0032FEB4  lwc1 $f0, 0x0030($29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
                // Compares against the record as left by the first corner test, which may already
                // have lowered the kept distance.
                if (!_loopCond_0032feb0)
                {
                    // 0x0032FEB8  lwc1 $f1, 0x0010($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                    // 0x0032FEBC  c.lt.s $f0, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    // 0x0032FEC0  nop
                    // 0x0032FEC4  bc1f 0x0032FEFC
                    bool _loopCond_0032fec4 = !ctx->Cop1Condition;
                    // 0x0032FEC8  addu $3, $0, $0
                    ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                    // Copies this corner's result into the kept record when it is strictly nearer.
                    if (!_loopCond_0032fec4)
                    {
                        // 0x0032FECC  ldl $4, 0x0027($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                        // 0x0032FED0  ldr $4, 0x0020($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                        // 0x0032FED4  ldl $5, 0x002F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                        // 0x0032FED8  ldr $5, 0x0028($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                        // 0x0032FEDC  lw $6, 0x0030($29)
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                        // 0x0032FEE0  sdl $4, 0x0007($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                        // 0x0032FEE4  sdr $4, 0x0000($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                        // 0x0032FEE8  sdl $5, 0x000F($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                        // 0x0032FEEC  sdr $5, 0x0008($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                        // 0x0032FEF0  sw $6, 0x0010($17)
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                        // 0x0032FEF4  b 0x0032FF00
                        // 0x0032FEF8  addiu $2, $0, 0x0001
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // 0x0032FEFC  addu $2, $0, $0
                        ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                    }
                    // 0x0032FF00  bne $2, $0, 0x0032FF10
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // 0x0032FF10  addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // 0x0032FF14  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // 0x0032FF04  nop
                        // 0x0032FF08  beq $18, $0, 0x0032FF18
                        bool _loopCond_0032ff08 = ctx->GetU64(18) == ctx->GetU64(0);
                        // 0x0032FF0C  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        // Keeps an earlier corner win in $18 when this test did not replace the
                        // record.
                        if (!_loopCond_0032ff08)
                        {
                            // addiu $3, $0, 0x0001
                            ctx->SetS32(3, 1);
                            // addu $18, $3, $0
                            ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                    }
                }
                // 0x0032FF18  sw $0, 0x0044($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U))), ctx->GetU32(0));
                // 0x0032FF1C  addu $6, $22, $0
                ctx->SetU64(6, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                // 0x0032FF20  sw $0, 0x0040($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x40U))), ctx->GetU32(0));
                // 0x0032FF24  addu $4, $20, $0
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // 0x0032FF28  lwc1 $f13, 0x0044($29)
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U)))));
                // 0x0032FF2C  mov.s $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // 0x0032FF30  addu $5, $19, $0
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                // 0x0032FF34  addiu $7, $29, 0x0040
                ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(29) + (int)64U)));
                // 0x0032FF38  jal 0x0032f538
                ctx->SetU64(31, 3342144ul);
                // 0x0032FF3C  addiu $8, $29, 0x0020
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
    // Third corner: the point at entry $7, taken from $22. $31 = 3342144 = 0x0032FF40.
    sub_0032F538(ctx, ram);
                // 0x0032FF40  beq $2, $0, 0x0032FFA8
                bool _loopCond_0032ff40 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0032FF44  lwc1 $f0, 0x0030($29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
                // Same nearer-than check; only a strictly smaller distance replaces the kept
                // record.
                if (!_loopCond_0032ff40)
                {
                    // 0x0032FF48  lwc1 $f1, 0x0010($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                    // 0x0032FF4C  c.lt.s $f0, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    // 0x0032FF50  nop
                    // 0x0032FF54  bc1f 0x0032FF8C
                    bool _loopCond_0032ff54 = !ctx->Cop1Condition;
                    // 0x0032FF58  addu $3, $0, $0
                    ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                    // Copies this corner's result into the kept record when it is strictly nearer.
                    if (!_loopCond_0032ff54)
                    {
                        // 0x0032FF5C  ldl $4, 0x0027($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                        // 0x0032FF60  ldr $4, 0x0020($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                        // 0x0032FF64  ldl $5, 0x002F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                        // 0x0032FF68  ldr $5, 0x0028($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                        // 0x0032FF6C  lw $6, 0x0030($29)
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                        // 0x0032FF70  sdl $4, 0x0007($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                        // 0x0032FF74  sdr $4, 0x0000($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                        // 0x0032FF78  sdl $5, 0x000F($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                        // 0x0032FF7C  sdr $5, 0x0008($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                        // 0x0032FF80  sw $6, 0x0010($17)
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                        // 0x0032FF84  b 0x0032FF90
                        // 0x0032FF88  addiu $2, $0, 0x0001
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // 0x0032FF8C  addu $2, $0, $0
                        ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                    }
                    // 0x0032FF90  bne $2, $0, 0x0032FFA0
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // 0x0032FFA0  addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // 0x0032FFA4  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // 0x0032FF94  nop
                        // 0x0032FF98  beq $18, $0, 0x0032FFA8
                        bool _loopCond_0032ff98 = ctx->GetU64(18) == ctx->GetU64(0);
                        // 0x0032FF9C  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        // Keeps an earlier corner win in $18 when this test did not replace the
                        // record.
                        if (!_loopCond_0032ff98)
                        {
                            // addiu $3, $0, 0x0001
                            ctx->SetS32(3, 1);
                            // addu $18, $3, $0
                            ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                    }
                }
                // 0x0032FFA8  sw $0, 0x0044($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U))), ctx->GetU32(0));
                // 0x0032FFAC  addu $4, $20, $0
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // 0x0032FFB0  mov.s $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // 0x0032FFB4  addu $5, $19, $0
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                // 0x0032FFB8  lwc1 $f13, 0x0044($29)
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x44U)))));
                // 0x0032FFBC  addu $6, $29, $0
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                // 0x0032FFC0  sw $0, 0x0040($29)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x40U))), ctx->GetU32(0));
                // 0x0032FFC4  addiu $7, $29, 0x0040
                ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(29) + (int)64U)));
                // 0x0032FFC8  jal 0x0032f538
                ctx->SetU64(31, 3342288ul);
                // 0x0032FFCC  addiu $8, $29, 0x0020
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(29) + (int)32U)));
    // Fourth corner: the point at sp+0, passed directly as sp in $6. $31 = 3342288 = 0x0032FFD0.
    sub_0032F538(ctx, ram);
                // 0x0032FFD0  beq $2, $0, 0x00330038
                bool _loopCond_0032ffd0 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0032FFD4  lwc1 $f0, 0x0030($29)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U)))));
                // Last chance for the corner phase to replace the record. Its outcome is OR-merged
                // into $18, which then becomes the return value.
                if (!_loopCond_0032ffd0)
                {
                    // 0x0032FFD8  lwc1 $f1, 0x0010($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U)))));
                    // 0x0032FFDC  c.lt.s $f0, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                    // 0x0032FFE0  nop
                    // 0x0032FFE4  bc1f 0x0033001C
                    bool _loopCond_0032ffe4 = !ctx->Cop1Condition;
                    // 0x0032FFE8  addu $3, $0, $0
                    ctx->SetU64(3, unchecked((0U) + ctx->GetU64(0)));
                    // Copies this corner's result into the kept record when it is strictly nearer.
                    if (!_loopCond_0032ffe4)
                    {
                        // 0x0032FFEC  ldl $4, 0x0027($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x27U))));
                        // 0x0032FFF0  ldr $4, 0x0020($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(29) + 0x20U))));
                        // 0x0032FFF4  ldl $5, 0x002F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x2FU))));
                        // 0x0032FFF8  ldr $5, 0x0028($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(29) + 0x28U))));
                        // 0x0032FFFC  lw $6, 0x0030($29)
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x30U))))));
                        // 0x00330000  sdl $4, 0x0007($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x7U))));
                        // 0x00330004  sdr $4, 0x0000($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((ctx->GetU32(17) + 0x0U))));
                        // 0x00330008  sdl $5, 0x000F($17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0xFU))));
                        // 0x0033000C  sdr $5, 0x0008($17)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)((ctx->GetU32(17) + 0x8U))));
                        // 0x00330010  sw $6, 0x0010($17)
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((ctx->GetU32(17) + 0x10U))), ctx->GetU32(6));
                        // 0x00330014  b 0x00330020
                        // 0x00330018  addiu $2, $0, 0x0001
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // 0x0033001C  addu $2, $0, $0
                        ctx->SetU64(2, unchecked((0U) + ctx->GetU64(0)));
                    }
                    // 0x00330020  bne $2, $0, 0x00330030
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // 0x00330030  addiu $3, $0, 0x0001
                        ctx->SetS32(3, 1);
                        // 0x00330034  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // 0x00330024  nop
                        // 0x00330028  beq $18, $0, 0x00330038
                        bool _loopCond_00330028 = ctx->GetU64(18) == ctx->GetU64(0);
                        // 0x0033002C  addu $18, $3, $0
                        ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        // Keeps an earlier corner win in $18 when this test did not replace the
                        // record.
                        if (!_loopCond_00330028)
                        {
                            // addiu $3, $0, 0x0001
                            ctx->SetS32(3, 1);
                            // addu $18, $3, $0
                            ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                    }
                }
                // 0x00330038  addu $2, $18, $0
                ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // 0x0033003C  lq $16, 0x00D0($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xD0U)))));
            // 0x00330040  lq $17, 0x00C0($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xC0U)))));
            // 0x00330044  lq $18, 0x00B0($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xB0U)))));
            // 0x00330048  lq $19, 0x00A0($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xA0U)))));
            // 0x0033004C  lq $20, 0x0090($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x90U)))));
            // 0x00330050  lq $21, 0x0080($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x80U)))));
            // 0x00330054  lq $22, 0x0070($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x70U)))));
            // 0x00330058  lq $23, 0x0060($29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x60U)))));
            // 0x0033005C  ld $31, 0x0050($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0x50U)))));
            // 0x00330060  lwc1 $f20, 0x00E0($29)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)((ctx->GetU32(29) + 0xE0U)))));
            // 0x00330064  jr $31
            // 0x00330068  addiu $29, $29, 0x00F0
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + (int)240U)));
            // The 128-bit saves of $16 to $23, $31 and $f20 are reloaded from the frame, and sp is
            // raised by 240 (0xF0), matching the prologue. The caller therefore sees those
            // registers unchanged before control goes to $31. $2 holds the final $18: 1 when any
            // test replaced the record, 0 otherwise.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
