using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func_003CAFC0 — thin wrapper that loads data and calls func_003CAFD4.
    public static unsafe void sub_003CAFC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // and no registers or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x003CAFC0u, ctx, ram)) return;

        // addu $t4,$a1,$zero
        ctx->SetU64(12, ctx->GetU64(5) + ctx->GetU64(0));

        // mtc1 $0,$f1 → f[1] = 0.0f (zero bits).
        ctx->SetFpuBits(1, ctx->GetU32(0));

        // lwc1 $f4,0($t4)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));

        // addu $t5,$a0,$zero
        ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));   // a0

        // lwc1 $f3,20($t4)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 20u));

        // Tail into func_003CAFD4.
        sub_003CAFD4(ctx, ram);
    }

    // func_003CAFD4 — conditional FP compare and stores
    public static unsafe void sub_003CAFD4(CpuContext* ctx, byte* ram)
    {
        // Callers must set t4 to the matrix base, t5 to the quaternion output, f1 to zero and
        // f3/f4 to the matrix elements at offsets 20 and 0. The wrapper above does all of this
        // before tailing in.
        if (RuntimeDispatcher.CheckEntry(0x003CAFD4u, ctx, ram)) return;

        // addiu $sp,$sp,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);             // sp

        // lwc1 $f5,40($t4)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 40u));    // t4

        // addiu $t3,$t5,4
        ctx->SetS32(11, ctx->GetS32(13) + 4);               // t5

        // add.s $f0,$f4,$f3
        ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[3]);

        // add.s $f2,$f0,$f5
        ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[5]);

        // c.lt.s $f1,$f2
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
        // The diagonal sits at byte offsets 0, 20 and 40, so each matrix row is 16 bytes wide. The
        // fast path runs only when 0 < trace; a zero or negative trace takes the else branch.
        bool t_cond = !ctx->Cop1Condition;

        // addiu $t7,$t5,8
        ctx->SetS32(15, ctx->GetS32(13) + 8);               // t5

        // bc1f
        if (!t_cond)
        {
            // lui $at,0x3f80
            ctx->SetS32(1, unchecked((int)(0x3F800000u)));
            // 0x3F800000 is the IEEE single-precision bit pattern for 1.0. It is added to the
            // trace, so identity gives sqrt(3 + 1) = 2.
            ctx->SetFpuBits(0, ctx->GetU32(1));             // at

            // add.s $f0,$f2,$f0
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);

            // sqrt.s $f0,$f0
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);

            // lui $at,0x3f00
            ctx->SetS32(1, unchecked((int)(0x3F000000u)));
            // 0x3F000000 is 0.5. With s = 2 for identity, w = 1 and f3 = 0.5 / 2 = 0.25, so x, y
            // and z come out as 0.
            ctx->SetFpuBits(3, ctx->GetU32(1));             // at

            // mul.s $f1,$f0,$f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

            // div.s $f3,$f3,$f0
            ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);

            // swc1 $f1,12($t5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 12u, ctx->GetFpuBits(1));

            // lwc1 $f1,36($t4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 36u));

            // lwc1 $f0,24($t4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 24u));

            // sub.s $f0,$f0,$f1
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);

            // mul.s $f0,$f0,$f3
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

            // swc1 $f0,0($t5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13), ctx->GetFpuBits(0));

            // lwc1 $f0,8($t4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u));

            // lwc1 $f1,32($t4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 32u));

            // sub.s $f1,$f1,$f0
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);

            // mul.s $f1,$f1,$f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

            // swc1 $f1,4($t5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4u, ctx->GetFpuBits(1));

            // lwc1 $f2,16($t4)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 16u));

            // lwc1 $f0,4($t4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));

            // sub.s $f0,$f0,$f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);

            // mul.s $f0,$f0,$f3
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

            // swc1 $f0,8($t5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 8u, ctx->GetFpuBits(0));
        }
        else
        {
            // c.lt.s $f4,$f3
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[3]);

            // addu $t6,$zero,$zero
            ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));     // t6

            // t6 picks the largest diagonal element. It becomes 1 only when m00 < m11 strictly, so
            // a tie keeps index 0.
            if (ctx->Cop1Condition) { ctx->SetS32(14, 1); }

            // addiu $t2,$zero,20
            ctx->SetS32(10, 20);                                // t2

            // mult $t6,$t2
            {
                // HI and LO are written to mirror the side effects of mult. The product is at most
                // 2 * 20, so it never overflows 32 bits.
                long prod = (long)ctx->GetS32(14) * (long)ctx->GetS32(10);
                ctx->LO = unchecked((ulong)(int)prod);
                ctx->HI = unchecked((ulong)(int)(prod >> 32));
            }
            // t6 * 20 is the byte offset of diagonal element t6, because 20 = row stride 16 +
            // column step 4.
            ctx->SetS32(3, (int)((long)ctx->GetS32(14) * (long)ctx->GetS32(10))); // mflo $v1

            // addu $v0,$v1,$t4
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(12));   // v0

            // lwc1 $f0,0($v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));          // v0

            // c.lt.s $f0,$f5
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[5]);

            // This compares the current winner with m22, and a tie keeps the earlier index.
            // Afterwards t6 holds i in the range 0 to 2.
            if (ctx->Cop1Condition) { ctx->SetS32(14, 2); }

            // mult $t6,$t2
            {
                long prod2 = (long)ctx->GetS32(14) * (long)ctx->GetS32(10);
                ctx->LO = unchecked((ulong)(int)prod2);
                ctx->HI = unchecked((ulong)(int)(prod2 >> 32));
            }
            ctx->SetS32(3, (int)((long)ctx->GetS32(14) * (long)ctx->GetS32(10))); // mflo $v1

            // lui $v0,0x4a
            ctx->SetS32(2, 4849664);                            // v0

            // addiu $v0,$v0,-744
            ctx->SetS32(2, ctx->GetS32(2) + -744);              // v0

            // sll $t0,$t6,2
            ctx->SetS32(8, unchecked((int)(uint)ctx->GetS32(14)) << 2); // t6

            // lui $at,0x3f80
            ctx->SetS32(1, unchecked((int)(0x3F800000u)));
            // This 1.0 is the +1 term in sqrt(m_ii - m_jj - m_kk + 1).
            ctx->SetFpuBits(3, ctx->GetU32(1));                 // at

            // addu $a3,$v1,$t4
            ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(12));   // v1

            // addu $v1,$t0,$v0
            ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(2));    // t0, v0

            // lwc1 $f2,0($a3)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));          // a3

            // lw $a0,0($v1)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));       // v1

            // sll $t1,$a0,2
            ctx->SetS32(9, unchecked((int)(uint)ctx->GetS32(4)) << 2); // a0

            // mult $a0,$t2
            {
                // a0 is index j, read from the word table at t6 * 4. The second table read, taken
                // at j * 4, gives k.
                long prod3 = (long)ctx->GetS32(4) * (long)ctx->GetS32(10);
                ctx->LO = unchecked((ulong)(int)prod3);
                ctx->HI = unchecked((ulong)(int)(prod3 >> 32));
                ctx->SetS32(3, (int)prod3);                     // mflo $v1
            }

            // addu $v0,$t1,$v0
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));    // t1, v0

            // lw $a2,0($v0)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));       // v0

            // mult $a2,$t2
            {
                long prod4 = (long)ctx->GetS32(6) * (long)ctx->GetS32(10);
                ctx->LO = unchecked((ulong)(int)prod4);
                ctx->HI = unchecked((ulong)(int)(prod4 >> 32));
                ctx->SetS32(2, (int)prod4);                     // mflo $v0
            }

            // addu $a1,$v1,$t4
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(12));   // v1, t4

            // lwc1 $f0,0($a1)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));          // a1

            // sub.s $f2,$f2,$f0
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);

            // addu $v1,$v0,$t4
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(12));   // v0, t4

            // lwc1 $f1,0($v1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

            // sub.s $f2,$f2,$f1
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);

            // add.s $f2,$f2,$f3
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);

            // sqrt.s $f2,$f2
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);

            // lui $at,0x3f00
            ctx->SetS32(1, unchecked((int)(0x3F000000u)));
            // The 0.5 scales s into the dominant component. Afterwards f3 becomes 0.5 / s and
            // scales the other three components.
            ctx->SetFpuBits(3, ctx->GetU32(1));

            // addu $v1,$sp,$t0
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(8));   // sp, t0

            // sw $t3,4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(11));

            // sll $a0,$a0,4
            ctx->SetS32(4, unchecked((int)(uint)ctx->GetS32(4)) << 4); // a0

            // sw $t7,8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(15));

            // mul.s $f0,$f2,$f3
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);

            // sw $t5,0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(13));

            // sll $t3,$a2,4 ; sll $a2,$a2,2
            ctx->SetS32(11, unchecked((int)(uint)ctx->GetS32(6)) << 4); // a2
            // t3 must take k << 4 before a2 is overwritten with k << 2. Swapping these two lines
            // would make t3 use the already-shifted value.
            ctx->SetS32(6, unchecked((int)(uint)ctx->GetS32(6)) << 2); // a2

            // div.s $f3,$f3,$f2
            ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[2]);

            // lw $a1,0($v1)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));

            // addu $v0,$a2,$a0
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(4));    // a2, a0

            // addu $v1,$t1,$t3
            ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(11));   // t1, t3

            // addu $v0,$t4,$v0
            ctx->SetS32(2, ctx->GetS32(12) + ctx->GetS32(2));   // t4, v0

            // swc1 $f0,0($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));

            // addu $v1,$t4,$v1
            ctx->SetS32(3, ctx->GetS32(12) + ctx->GetS32(3));   // t4

            // sll $a1,$t6,4
            ctx->SetS32(5, unchecked((int)(uint)ctx->GetS32(14)) << 4); // t6

            // addu $a0,$t0,$a0
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));    // t0, a0

            // lwc1 $f0,0($v1)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));          // v1

            // addu $a3,$t1,$a1
            ctx->SetS32(7, ctx->GetS32(9) + ctx->GetS32(5));    // t1

            // lwc1 $f1,0($v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

            // addu $a3,$t4,$a3
            ctx->SetS32(7, ctx->GetS32(12) + ctx->GetS32(7));   // t4

            // addu $v0,$sp,$t1
            ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(9));   // sp, t1

            // addu $a0,$t4,$a0
            ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(4));   // t4

            // sub.s $f1,$f1,$f0
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);

            // lw $t2,0($v0)
            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));

            // addu $a1,$a2,$a1
            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));    // a2, a1

            // addu $t0,$t0,$t3
            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(11));   // t0, t3

            // addu $a1,$t4,$a1
            ctx->SetS32(5, ctx->GetS32(12) + ctx->GetS32(5));   // t4

            // addu $t0,$t4,$t0
            ctx->SetS32(8, ctx->GetS32(12) + ctx->GetS32(8));   // t4

            // mul.s $f1,$f1,$f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

            // addu $v1,$sp,$a2
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(6));   // sp

            // swc1 $f1,12($t5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 12u, ctx->GetFpuBits(1));

            // lwc1 $f1,0($a0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));

            // lwc1 $f0,0($a3)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));

            // add.s $f0,$f0,$f1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);

            // mul.s $f0,$f0,$f3
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

            // swc1 $f0,0($t2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetFpuBits(0));

            // lwc1 $f1,0($a1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));

            // lwc1 $f0,0($t0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));

            // lw $v0,0($v1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));

            // add.s $f1,$f1,$f0
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);

            // mul.s $f1,$f1,$f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

            // swc1 $f1,0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
        }

        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // The 16-byte frame holds pointers to components x, y and z at sp+0, +4 and +8. Indexing
        // it by i, j or k selects which component to write. The frame is popped before returning
        // through ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
