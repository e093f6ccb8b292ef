using Castaway.Core;

// Function: _IssObjCheckAABB @ 0x0031A3C8
// B1 tier (computed address): 0
// B2 tier (function pointer deref): 0

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in $4 and a slot index in $5. Slot entry is $4 + 0x34 + index*4 (index 3
        /// gives $4 + 0x40). It is first set to the 0x461C4000 bit pattern, then takes the squared
        /// distances found in the walk. The slot's final value is also returned in $f0.
        /// </summary>
        public static unsafe void sub_0031A3C8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes this entry, none of the body runs, including the frame
            // setup, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x0031A3C8u, ctx, ram)) return;
            // addiu $29, $29, -0x00F0
            ctx->SetS32(29, (ctx->GetS32(29) + -240));
            // lui $1, 0x461C
            ctx->SetS32(1, 1176240128);
            // sq $21, 0x0090($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(21));
            // ori $1, $1, 0x4000
            ctx->SetU64(1, (ctx->GetU64(1) | 16384ul));
            // daddu $21, $5, $0
            ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
            // sq $16, 0x00E0($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(16));
            // sll $2, $21, 2
            ctx->SetS32(2, (ctx->GetS32(21) << 2));
            // mtc1 $1, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // addiu $5, $4, 0x0034
            ctx->SetS32(5, (ctx->GetS32(4) + 52));
            // sq $17, 0x00D0($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(17));
            // addu $6, $5, $2
            ctx->SetS32(6, (ctx->GetS32(5) + ctx->GetS32(2)));
            // sq $18, 0x00C0($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(18));
            // sq $19, 0x00B0($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(19));
            // sq $20, 0x00A0($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(20));
            // sq $22, 0x0080($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(22));
            // sq $23, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(23));
            // sd $31, 0x0060($29)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU64(31));
            // swc1 $f0, 0x0000($6)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0), ctx->GetFpuBits(0));
            // lw $17, 0x0014($4)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20)));
            // lui $3, 0x0051
            ctx->SetS32(3, 5308416);
            // beq $17, $0, 0x00031AB0
            bool l1_taken = (ctx->GetU64(17) == ctx->GetU64(0));
            // With an empty list (word at +0x14 is zero) the seed stays in the slot, and $f0
            // already holds it for the caller.
            if (!l1_taken)
            {
            // daddu $20, $2, $0
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            // lw $2, 0x4EB0($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20144)));
            // daddu $19, $5, $0
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
            // daddu $23, $6, $0
            ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
            // addiu $22, $0, 0x0001
            ctx->SetS32(22, 1);
            // lwc1 $f1, 0x0660($2)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1632)));
            // addiu $18, $29, 0x0040
            ctx->SetS32(18, (ctx->GetS32(29) + 64));
            // addiu $2, $2, 0x0660
            ctx->SetS32(2, (ctx->GetS32(2) + 1632));
            // swc1 $f1, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetFpuBits(1));
            // lwc1 $f0, 0x0004($2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
            // swc1 $f0, 0x0004($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
            // lwc1 $f1, 0x0008($2)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
            // swc1 $f1, 0x0008($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            // lw $16, 0x0000($17)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
            // $17 is the current node and $16 its object (node word +0). $19+$20 and $23 both
            // address the slot entry. The reference point from the global at 0x00514EB0, offset
            // +0x660, was copied to sp+0..8 once before the walk.
            do
            {
            // daddu $5, $21, $0
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            // Guest return address just past this call's delay slot (0x0031A464). The callee hands
            // it back to the dispatcher on return, so it must follow the call site.
            ctx->SetU64(31, 3253348ul);
            // daddu $4, $16, $0
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // jal $_issObjCheckCone+0x0 @ 0x00348318
            sub_00348318(ctx, ram);
            // beq $2, $0, 0x00031A88
            bool l2_taken = (ctx->GetU64(2) == ctx->GetU64(0));
            // addiu $5, $16, 0x0110
            ctx->SetS32(5, (ctx->GetS32(16) + 272));
            // The addiu above sits in the branch delay slot, so $5 = object + 0x110 is set even
            // when the cone test fails. It is the source argument for the bound call.
            if (!l2_taken)
            {
            // 0x0031A474, just past this call's delay slot. The bound is written to the buffer at
            // sp+0x10, and the point used below is read 0x30 bytes into it, at sp+0x40.
            ctx->SetU64(31, 3253364ul);
            // addiu $4, $29, 0x0010
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            // jal $_issObjectGetBound+0x0 @ 0x0011D0B8
            sub_0011D0B8(ctx, ram);
            // lwc1 $f4, 0x0004($18)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            // lwc1 $f2, 0x0040($29)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
            // lwc1 $f0, 0x0000($29)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0)));
            // lwc1 $f1, 0x0004($29)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
            // sub.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            // lwc1 $f3, 0x0008($18)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            // sub.s $f1, $f1, $f4
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            // lwc1 $f2, 0x0008($29)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
            // swc1 $f0, 0x0050($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
            // sub.s $f2, $f2, $f3
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            // swc1 $f1, 0x0054($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
            // mul.s $f0, $f0, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            // mul.s $f1, $f1, $f1
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            // mul.s $f3, $f2, $f2
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            // swc1 $f2, 0x0058($29)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
            // add.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // beq $22, $0, 0x00031990
            bool l3_taken = (ctx->GetU64(22) == ctx->GetU64(0));
            // add.s $f1, $f0, $f3
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            // $22 starts at 1, so the first object passing the cone test stores its distance
            // unconditionally, even above the seed. Later ones replace it only when strictly
            // smaller, so a tie keeps the earlier value. Example: reference (1,2,3), point (1,0,3)
            // gives 4.
            if (!l3_taken)
            {
                // swc1 $f1, 0x0000($23)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(23) + 0), ctx->GetFpuBits(1));
                // daddu $22, $0, $0
                ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
            // addu $2, $19, $20
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20)));
            // lwc1 $f0, 0x0000($2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            // c.lt.s $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            // bc1f 0x00031990
            if (ctx->Cop1Condition)
            {
            // swc1 $f1, 0x0000($2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0), ctx->GetFpuBits(1));
            }
            }
            }
            // lw $17, 0x0008($17)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
            // bnel $17, $0, 0x00031A40
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
            // lw $16, 0x0000($17)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
            // bnel annuls its delay slot when not taken, so the next object is loaded only when
            // the next-node word at +8 is non-zero.
            continue;
            }
            // A zero next pointer ends the walk. $f0 is then reloaded from the slot so the caller
            // gets the final value.
            break;
            } while (true);
            // addu $2, $19, $20
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20)));
            // lwc1 $f0, 0x0000($2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            }
            // lq $16, 0x00E0($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
            // lq $17, 0x00D0($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
            // lq $18, 0x00C0($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
            // lq $19, 0x00B0($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
            // lq $20, 0x00A0($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
            // lq $21, 0x0090($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
            // lq $22, 0x0080($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            // lq $23, 0x0070($29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            // ld $31, 0x0060($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96)));
            // addiu $29, $29, 0x00F0
            ctx->SetS32(29, (ctx->GetS32(29) + 240));
            // $16-$23 were saved with sq and are restored with lq, so their full 128-bit contents
            // survive the calls made here.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
    }
}
