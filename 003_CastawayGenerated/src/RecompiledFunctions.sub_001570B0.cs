/*
 * Runs one PS2 EE routine on a CpuContext and emulated RAM, with register $4 as the first argument
 * and $5 as the second. It saves the callee-saved registers in a 160-byte stack frame, keeps $5 in
 * $17 and $4 in $20, and then runs a chain of calls in which a zero result from the first two ends
 * the work early. When both succeed, it gathers three values from the $17 object and calls
 * sub_001572B8. If a global word is nonzero, it also builds a scaled perpendicular of an XY offset
 * and calls sub_00158AF8. Every path ends in one shared epilogue that restores registers and
 * reports the return address.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 EE functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_001570B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, the whole body is skipped, so no frame is pushed and
        // no registers change here.
        if (RuntimeDispatcher.CheckEntry(0x001570B0, ctx, ram)) return;

        // The frame holds quads at 48–128, $31 at 32, $f20 at 144 and a scratch vector at 0–24.
        // That is why the epilogue must add back exactly 160.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-160)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));  // sq $17, 112($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));  // sq $20, 64($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // addu $17, $5, $0
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));  // addu $20, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));  // sq $16, 128($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));  // sq $18, 96($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));  // sq $19, 80($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));  // sq $21, 48($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));  // sd $31, 32($29)
        // The jal sets $31 to the address after its delay slot before the call. The $f20 store on
        // the next line is that delay-slot instruction, so it still lands before sub_0015A078
        // runs.
        ctx->SetU64(31, 1405152UL);  // jal 0x0015A078
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(20));  // swc1 $f20, 144($29)
        // $4 still holds the caller's first argument here, because the copy into $20 does not
        // clobber it.
        sub_0015A078(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // addu $4, $2, $0
        // A zero result from sub_0015A078 skips straight to the epilogue. $16 is reloaded first on
        // this line's successor, so both outcomes leave $16 restored.
        bool noResult = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));  // lq $16, 128($29)
        if (!noResult)
        {
            // The word at offset 496 of the $17 object is a flag set, and bits 7 and 8 choose
            // which 32-bit constant goes into $5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 496)));  // lw $3, 496($17)
            ctx->SetS32(2, (int)((int)ctx->GetS32(3) >> (int)((byte)7)));  // sra $2, $3, 7
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);  // andi $2, $2, 1
            // The shift by 8 on the next line runs before the branch, so $2 already holds the
            // bit-8 candidate when the bit-7-set arm masks it.
            bool bit7Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((int)ctx->GetS32(3) >> (int)((byte)8)));  // sra $2, $3, 8
            if (!bit7Clear)
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);  // andi $2, $2, 1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Bit 7 and bit 8 both set gives this constant; bit 7 set with bit 8 clear
                    // gives the else arm. Each constant is built from a lui upper half ORed with a
                    // 16-bit lower half.
                    ctx->SetS32(5, -1693712384);  // lui $5, -1693712384
                    ctx->SetU64(5, ctx->GetU64(5) | 25741UL);  // ori $5, $5, 25741
                }
                else
                {
                    ctx->SetS32(5, -1986330624);  // lui $5, -1986330624
                    ctx->SetU64(5, ctx->GetU64(5) | 41963UL);  // ori $5, $5, 41963
                }
            }
            else
            {
                // Bit 7 clear gives this third constant, and bit 8 is not consulted at all.
                ctx->SetS32(5, 1979973632);  // lui $5, 1979973632
                ctx->SetU64(5, ctx->GetU64(5) | 49507UL);  // ori $5, $5, 49507
            }

            ctx->SetU64(31, 1405236UL);  // jal 0x00151AE8
            // This call receives sub_0015A078's result in $4 and the chosen constant in $5, and
            // its own result is kept in $18.
            sub_00151AE8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu $18, $2, $0
            // A zero in $18 jumps to the reload of $16 and then to the epilogue. The move into $4
            // is done on both paths, so the $17 object is already the argument for the next call.
            bool noRecord = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
            if (!noRecord)
            {
                ctx->SetU64(31, 1405256UL);  // jal 0x0017B3F8
                // $19 points 32 bytes into the $17 object. The later offset vector reads its
                // components at $19+4 and $19+8, alongside $17+32 itself.
                ctx->SetS32(19, (int)(ctx->GetS32(17) + 32));  // addiu $19, $17, 32
                sub_0017B3F8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // addu $16, $2, $0
                ctx->SetU64(31, 1405268UL);  // jal 0x0017B408
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                sub_0017B408(ctx, ram);
                // The float result of sub_0017B408 is parked in callee-saved $f20 so it survives
                // the sub_0017B1D8 call.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));  // mov.s $f20, $f0
                ctx->SetU64(31, 1405280UL);  // jal 0x0017B1D8
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                sub_0017B1D8(ctx, ram);
                // A fixed float bit pattern is placed in $f13 as the second float argument.
                ctx->SetS32(1, 1065353216);  // lui $1, 1065353216
                ctx->SetFpuBits(13, ctx->GetU32(1));  // mtc1 $1, $f13
                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));  // addu $8, $2, $0
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // addu $6, $16, $0
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));  // mov.s $f12, $f20
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // addu $4, $20, $0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $5, $18, $0
                ctx->SetU64(31, 1405316UL);  // jal 0x001572B8
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move $7, $19
                // Arguments are $4 = first caller argument, $5 = $18 result, $6 = sub_0017B3F8
                // result, $7 = $19, $8 = sub_0017B1D8 result, $f12 = saved sub_0017B408 float.
                sub_001572B8(ctx, ram);
                ctx->SetS32(2, 4784128);  // lui $2, 4784128
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332)));  // lw $3, 8332($2)
                // The global word at $2's upper half plus 8332 gates the second stage, and a zero
                // there ends the routine.
                bool skipFollowUp = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));  // lq $16, 128($29)
                if (!skipFollowUp)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                    ctx->SetU64(31, 1405340UL);  // jal 0x0017B3F8
                    sub_0017B3F8(ctx, ram);
                    // sub_0017B3F8 returns a pointer in $2 to three floats. Each of those is
                    // subtracted from the matching float at $17+32, $17+36 and $17+40 to form an
                    // offset (x, y, z).
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));  // lwc1 $f2, 32($17)
                    ctx->SetS32(21, (int)(ctx->GetS32(29) + 16));  // addiu $21, $29, 16
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));  // lwc1 $f5, 8($2)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));  // lwc1 $f3, 0($2)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));  // lwc1 $f4, 4($2)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));  // lwc1 $f1, 4($19)
                    ctx->F[3] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);  // sub.s $f3, $f2, $f3
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));  // lwc1 $f0, 8($19)
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);  // sub.s $f1, $f1, $f4
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);  // sub.s $f0, $f0, $f5
                    // The offset is stored as a vector at sp+16..24, and x and y are also copied
                    // to the scratch pair at sp+0 and sp+4.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(3));  // swc1 $f3, 16($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(3));  // swc1 $f3, 0($29)
                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);  // mul.s $f2, $f3, $f3
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(1));  // swc1 $f1, 20($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(0));  // swc1 $f0, 24($29)
                    // $21 is sp+16, so this read gets y back from sp+20.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));  // lwc1 $f1, 4($21)
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);  // mul.s $f0, $f1, $f1
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));  // swc1 $f1, 4($29)
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);  // add.s $f2, $f2, $f0
                    // Only x and y enter the length, so z at sp+24 is never rescaled. For x=3 and
                    // y=4, the length is 5.
                    ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);  // sqrt.s $f2, $f2
                    ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1 $0, $f0
                    // A zero length takes the first arm and leaves x and y unscaled, which avoids
                    // dividing by zero.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);  // c.eq.s $f2, $f0
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));  // lwc1 $f1, 4($29)
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);  // lui $1, 1065353216
                        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                        // The constant in $f0 is divided by the length, and both x and y are
                        // multiplied by that same quotient. The results are written to the scratch
                        // pair and y is reloaded into $f1.
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);  // div.s $f0, $f0, $f2
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s $f1, $f1, $f0
                        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);  // mul.s $f0, $f3, $f0
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));  // swc1 $f1, 4($29)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));  // swc1 $f0, 0($29)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));  // lwc1 $f1, 4($29)
                    }

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                    // A second constant built by lui/ori scales both components again.
                    ctx->SetS32(1, 1028390912);  // lui $1, 1028390912
                    ctx->SetU64(1, ctx->GetU64(1) | 52429UL);  // ori $1, $1, 52429
                    ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 $1, $f2
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));  // lwc1 $f0, 0($29)
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s $f1, $f1, $f2
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s $f0, $f0, $f2
                    // Storing -y at sp+16 and x at sp+20 turns the vector into (-y, x, z): the
                    // scaled XY offset rotated a quarter turn, with z unchanged.
                    ctx->F[3] = Ps2Float.Neg(ctx->F[1]);  // neg.s $f3, $f1
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));  // swc1 $f1, 4($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(0));  // swc1 $f0, 20($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));  // swc1 $f0, 0($29)
                    ctx->SetU64(31, 1405540UL);  // jal 0x0017B3F8
                    // This store is the jal delay slot, so the -y component is in memory before
                    // sub_0017B3F8 runs.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(3));  // swc1 $f3, 16($29)
                    sub_0017B3F8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // addu $16, $2, $0
                    ctx->SetU64(31, 1405552UL);  // jal 0x0017B408
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                    sub_0017B408(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move $4, $20
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $5, $18, $0
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // addu $6, $16, $0
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move $7, $19
                    // $8 now points to the rotated vector at sp+16. The mov.s in the following
                    // delay slot passes sub_0017B408's float result as $f12.
                    ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));  // move $8, $21
                    ctx->SetU64(31, 1405580UL);  // jal 0x00158AF8
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));  // mov.s $f12, $f0
                    sub_00158AF8(ctx, ram);
                    // $16 is restored because it was overwritten with the second sub_0017B3F8
                    // result.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));  // lq $16, 128($29)
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));  // lq $16, 128($29)
            }
        }

        // The epilogue is shared by every exit path. $16 has already been reloaded on each of
        // them, so only the other quads, $31 and $f20 are restored here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));  // lq $17, 112($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));  // lq $18, 96($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));  // lq $19, 80($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));  // lq $20, 64($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));  // lq $21, 48($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));  // ld $31, 32($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144)));  // lwc1 $f20, 144($29)
        // Releasing the frame must come after all reads from it, since those addresses are
        // relative to $29.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));  // addiu $29, $29, 160
        // The dispatcher gets the restored $31, which is the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
