using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Looks up key $a1 in the hash table whose header is at $a0+0x6dc. When the key is absent, it
    /// inserts it with value $a3, or with a new $a2-byte block when $a3 is zero. Returns 1 when the
    /// key is found or inserted, or when the word at 0x6d8 is zero; otherwise returns 0.
    /// </summary>
    public static unsafe void sub_003C4470(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true nothing below runs: no frame is pushed and no register is
        // saved.
        if (RuntimeDispatcher.CheckEntry(0x003C4470, ctx, ram)) return;
        // 003c4470: addiu $sp, $sp, -0x90
        ctx->SetS32(29, (ctx->GetS32(29) + -(144)));
        // 003c4474: sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(18));
        // 003c4478: sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(19));
        // 003c447c: addu $s2, $a0, $zero
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 003c4480: sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(20));
        // 003c4484: addu $s3, $a3, $zero
        ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0)));
        // 003c4488: sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(21));
        // 003c448c: addu $s4, $a2, $zero
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        // 003c4490: sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(22));
        // 003c4494: addu $s5, $a1, $zero
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 003c4498: sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(16));
        // 003c449c: sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(17));
        // 003c44a0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // 003c44a4: lw $v0, 0x6d8($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1752)));
        // 003c44a8: beqz $v0, 0x003c44cc
        bool f = ctx->GetU64(2) == ctx->GetU64(0);
        // 003c44ac: addiu $s6, $zero, 1
        ctx->SetS32(22, (0 + 1));
        // A zero word at 0x6d8 skips everything and returns 1, because $s6 was set in the delay
        // slot.
        if (!(f))
        {
            // 003c44b4: lw $a1, 0x6dc($s2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1756)));
            // 003c44b8: bnez $a1, 0x003c44d0
            bool g = ctx->GetU64(5) == ctx->GetU64(0);
            // 003c44bc: addiu $s1, $s2, 0x6dc
            ctx->SetS32(17, (ctx->GetS32(18) + 1756));
            // A zero bucket-array pointer at 0x6dc counts as not found, with no division.
            if (!(g))
            {
                // 003c44c0: lw $a0, 0x8($s1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)8)));
                // Hash: the key in $s5 is shifted right by 3, then taken modulo the bucket count.
                // Keys 0x1230 and 0x1237 both give 582 and share a bucket. With 7 buckets, 582 % 7
                // = 1, so the slot is at offset 4.
                ctx->SetS32(2, (int)(ctx->GetU32(21) >>> (int)(3)));
                {
                    uint b = ctx->GetU32(2);
                    uint c = ctx->GetU32(4);
                    // A zero divisor sets LO to all ones and HI to the dividend instead of letting
                    // the C# division throw. Break 7 is raised just after.
                    if (c == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFul; ctx->HI = (ulong)(int)b; } else { ctx->LO = (ulong)(int)(b / c); ctx->HI = (ulong)(int)(b % c); }
                }
                // 003c44d4: bnez $a0, 0x003c44e4
                if (ctx->GetU64(4) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                // 003c44d8: break 7
                // 003c44dc: mfhi $v1
                ctx->SetU64(3, ctx->HI);
                // 003c44e0: sll $v1, $v1, 2
                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(2)));
                // 003c44e4: addu $v1, $v1, $a1
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                // 003c44e8: lw $v1, 0x0($v1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)0)));
                // 003c44ec: beqz $v1, 0x003c457c
                bool h = ctx->GetU64(3) == ctx->GetU64(0);
                // 003c44f0: addu $v0, $zero, $zero
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                // An empty bucket ends the lookup as not found.
                if (h)
                {
                    goto L0;
                }
                // 003c44f4: lw $v0, 0x0($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)0)));
                // 003c44f8: beq $v0, $s5, 0x003c453c
                while (true)
                {
                    // Word 0 of each node holds the key and word 8 the next pointer. A match
                    // leaves $v0 = 1; a null next pointer leaves 0.
                    bool i = ctx->GetU64(2) == ctx->GetU64(21);
                    // 003c44fc: addiu $v0, $zero, 1
                    ctx->SetS32(2, (0 + 1));
                    if (i)
                    {
                        goto L0;
                    }
                    // 003c4500: lw $v1, 0x8($v1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)8)));
                    // 003c4504: beq $v1, $zero, 0x003c457c
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // 003c4508: lw $v0, 0x0($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)0)));
                }
            }
            // 003c450c: addu $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A non-zero lookup result returns 1 with no insertion. Otherwise $s6 drops to 0 and
            // becomes the return value unless the insertion succeeds.
            L0: ;
            // 003c4510: bnez $v0, 0x003c4518
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 003c4514: addu $v0, $s6, $zero
                ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
                goto L5;
            }
            // 003c4518: addu $s6, $zero, $zero
            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 003c451c: bnez $s3, 0x003c459c
            bool j = !(ctx->GetU64(19) == ctx->GetU64(0));
            // 003c4520: addu $s0, $zero, $zero
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A non-zero $s3 is inserted directly as the value. When $s3 is zero, a block of $s4
            // bytes is made first; if $s4 is also zero, 0 is returned.
            if (!(j))
            {
                // 003c4528: bnez $s4, 0x003c45d0
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    // 003c452c: lw $s0, 0x6d0($s2)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1744)));
                    // 003c4530: beq $s0, $s2, 0x003c4598
                    if (!(ctx->GetU64(16) == ctx->GetU64(18)))
                    {
                        // 003c4534: lw $a0, 0x53c($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1340)));
                    }
                    else
                    {
                        // 003c4538: lw $s0, 0x48c($s2)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1164)));
                        // 003c453c: sw $zero, 0x48c($s2)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + (uint)1164), 0);
                        // Each attempt starts with the requested size in $a1. The loop bottom
                        // reloads it because the previous result overwrote it.
                        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                        int m;
                        do
                        {
                            // 003c4544: addu $a0, $s2, $zero
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            // 003c4548: jal 0x003d8be0
                            ctx->SetU64(31, 3949900);
                            // $a2 = 0x80000000 fills the call's delay slot.
                            ctx->SetS32(6, (int)(unchecked((int)0x80000000)));
                            sub_003D8BE0(ctx, ram);
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            bool k = !(ctx->GetU64(5) == ctx->GetU64(0));
                            // $v1 = result - 8 is computed on every pass. After a non-zero result,
                            // bit 0x4 is set in the word at result - 4; for example, result 0x1000
                            // marks the word at 0xFFC.
                            ctx->SetS32(3, (ctx->GetS32(5) + -(8)));
                            if (k)
                            {
                                break;
                            }
                            // 003c4554: lw $v1, 0x5ac($s2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1452)));
                            // 003c4558: addiu $v0, $s2, 0x5a0
                            ctx->SetS32(2, (ctx->GetS32(18) + 1440));
                            // Retries stop, leaving $a1 = 0, once the word at 0x5ac equals
                            // $s2+0x5a0. Otherwise sub_003C3460 runs with zero arguments and the
                            // allocation is tried again.
                            bool l = ctx->GetU64(3) == ctx->GetU64(2);
                            // 003c455c: addu $a0, $s2, $zero
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            if (l)
                            {
                                goto L1;
                            }
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            // 003c4564: jal 0x003c3460
                            ctx->SetU64(31, 3949940);
                            // 003c4568: addu $a2, $zero, $zero
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_003C3460(ctx, ram);
                            m = 1;
                            // 003c456c: b 0x003c4544
                            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                        } while (m != 0);
                        // 003c4570: lw $v0, 0x4($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)4)));
                        // 003c4574: ori $v0, $v0, 0x4
                        ctx->SetU64(2, (ctx->GetU64(2) | (uint)(4)));
                        // 003c4578: sw $v0, 0x4($v1)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)4), ctx->GetU32(2));
                        // The word at 0x48c, cleared before the loop, is put back on both exits.
                        L1: ;
                        // 003c457c: sw $s0, 0x48c($s2)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + (uint)1164), ctx->GetU32(16));
                        // $n is always 1, so the jump to L2 is unconditional. Copying $a1 into $s3
                        // is the branch delay slot, so it happens first.
                        int n = 1;
                        // 003c4580: b 0x003c45d4
                        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
                        if (n != 0) { goto L2; }
                    }
                    // Reached when the word at 0x6d0 differs from $s2. $a0 then holds the word at
                    // 0x53c of that object.
                    bool o = ctx->GetU64(4) == ctx->GetU64(0);
                    // $a0 is parked in stack slot 0 because the calls overwrite it. Reloading it
                    // makes sub_003D8510 run exactly when sub_003D8428 ran, with the same
                    // argument.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                    if (!(o))
                    {
                        // 003c4588: jal 0x003d8428
                        ctx->SetU64(31, 3949988);
                        sub_003D8428(ctx, ram);
                    }
                    // 003c458c: addu $a0, $s0, $zero
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                    // 003c4594: jal 0x003c1958
                    ctx->SetU64(31, 3950004);
                    // 003c4598: addu $a2, $zero, $zero
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003C1958(ctx, ram);
                    // 003c459c: lw $a0, 0x0($sp)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // 003c45a0: bnez $a0, 0x003c45b4
                    bool p = ctx->GetU64(4) == ctx->GetU64(0);
                    // 003c45a4: addu $s0, $v0, $zero
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!(p))
                    {
                        // 003c45a8: jal 0x003d8510
                        ctx->SetU64(31, 3950024);
                        sub_003D8510(ctx, ram);
                    }
                    // The block from sub_003C1958 becomes the value to insert. Zero reaches L4 and
                    // returns 0.
                    ctx->SetU64(19, (ctx->GetU64(16) + ctx->GetU64(0)));
                    L2: ;
                    bool q = ctx->GetU64(19) == ctx->GetU64(0);
                    // The block end is computed ahead of the null test and used only when the
                    // block exists.
                    ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(20)));
                    if (q)
                    {
                        goto L4;
                    }
                    // A new block keeps its size in its first halfword, as the low 16 bits of $s4,
                    // so larger sizes wrap. The call below gets the block's last two bytes: $a0 =
                    // $s3+$s4-2, $a1 = 0, $a2 = 2.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19), (ushort)(ctx->GetU32(20)));
                    ctx->SetS32(4, (ctx->GetS32(4) + -(2)));
                    // 003c45bc: addu $a1, $zero, $zero
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // 003c45c0: addiu $a2, $zero, 0x2
                    ctx->SetS32(6, (0 + 2));
                    // 003c45c4: jal 0x0047c480
                    ctx->SetU64(31, 3950060);
                    // $s0 = 1 records that this call made the block in $s3. The failure path after
                    // L3 checks this flag before passing the block to sub_003C2130.
                    ctx->SetS32(16, (0 + 1));
                    sub_0047C480(ctx, ram);
                }
                // 003c45cc: addiu $v0, $s6, 0x0
                bool r = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(22) + (ulong)(long)(0)));
                if (r)
                {
                    goto L5;
                }
            }
            // 003c45d0: lw $v0, 0x10($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)16)));
            // 003c45d4: lw $v1, 0x8($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)8)));
            // 003c45d8: addiu $v0, $v0, 0x1
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            // 003c45dc: addu $a1, $v1, $v1
            ctx->SetS32(5, (int)(ctx->GetU32(3) << (int)(1)));
            // 003c45e0: sll $v0, $v0, 2
            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(2)));
            // 003c45e4: sltu $v0, $v0, $a1
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
            // 003c45e8: bnez $v0, 0x003c462c
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 003c45ec: lw $a1, 0x1c($s1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)28)));
            }
            else
            {
                // 003c45f0: lw $v1, 0xc($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)12)));
                // 003c45f4: addiu $a1, $a1, 0x1
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                // 003c45f8: addu $a0, $s1, $zero
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // 003c45fc: sltu $v0, $a1, $v1
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                // 003c4600: jal 0x003c3330
                ctx->SetU64(31, 3950124);
                // This is a conditional move: $a1 takes the word at 0xc when 2*buckets+1 is below
                // it. The requested size is therefore the unsigned maximum of the two, so 8
                // buckets ask for at least 17.
                if (ctx->GetU64(2) != 0) { ctx->SetU64(5, (ctx->GetU64(3))); }
                // Growth is reached only when (count+1)*4 is not below buckets*2. With 8 buckets,
                // storing a third entry passes (12 < 16), but a fourth asks for growth (16). A
                // zero return skips the node and fails at L3 with $v0 = 0.
                sub_003C3330(ctx, ram);
                // 003c4608: bnez $v0, 0x003c462c
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // 003c460c: lw $a1, 0x1c($s1)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)28)));
                }
                else
                {
                    int s = 1;
                    // 003c4610: b 0x003c4638
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (s != 0) { goto L3; }
                }
            }
            // Gets a new 12-byte chain node through the function pointer at 0x14 of the table
            // header, with 12 in $a0 and the word at 0x1c in $a1. The 12 covers the three words
            // written below at offsets 0, 4 and 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)20)));
            uint t = (ctx->GetU32(2));
            ctx->SetU64(31, 3950152);
            ctx->SetS32(4, unchecked((int)(12)));
            RuntimeDispatcher.CallIndirect(t, ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool u = ctx->GetU64(5) == ctx->GetU64(0);
            // 003c4628: sra $v0, $s5, 3
            ctx->SetS32(2, (int)(ctx->GetU32(21) >>> (int)(3)));
            // The bucket index is worked out again here, not reused. The grow call above may have
            // changed the bucket count at 0x8 and the array at 0x0.
            if (!(u))
            {
                // 003c462c: lw $v1, 0x8($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)8)));
                {
                    uint b = ctx->GetU32(2);
                    uint c = ctx->GetU32(3);
                    if (c == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFul; ctx->HI = (ulong)(int)b; } else { ctx->LO = (ulong)(int)(b / c); ctx->HI = (ulong)(int)(b % c); }
                }
                if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0)));
                ctx->SetU64(4, (ctx->HI));
                ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)(2)));
                ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)0)));
                // Head insertion. The old bucket head is read before the node is stored in the
                // slot, so node+8 links to the previous chain. Node+0 gets the key and node+4 gets
                // the value in $s3.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + (uint)0), ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + (uint)8), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + (uint)4), ctx->GetU32(19));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + (uint)0), ctx->GetU32(5));
                // 003c4664: lw $v0, 0x10($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)16)));
                // 003c4668: addiu $v0, $v0, 0x1
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                // 003c466c: sw $v0, 0x10($s1)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)16), ctx->GetU32(2));
            }
            // $v0 = 1 when a node was obtained.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(5) ? 1 : 0));
            L3: ;
            // 003c4674: bnez $v0, 0x003c4684
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                int v = 1;
                // 003c4678: b 0x003c46f4
                ctx->SetS32(22, (0 + 1));
                if (v != 0)
                {
                    goto L4;
                }
            }
            // On failure, only a block made here ($s0 = 1) is handed to sub_003C2130; otherwise
            // the routine returns 0.
            bool w = ctx->GetU64(16) == ctx->GetU64(0);
            // 003c4680: beqz $s0, 0x003c46e8
            ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
            if (w)
            {
                goto L5;
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1744)));
            if (!(ctx->GetU64(17) == ctx->GetU64(18)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)1340)));
            }
            else
            {
                // When the word at 0x568 is zero, no call is made for the block and 0 is returned.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)1384)));
                // 003c4694: beq $v0, $zero, 0x003c46f4
                bool x = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (x)
                {
                    goto L4;
                }
                // Saves, clears and restores 0x48c around sub_003C2130($s2, $s3), in the same way
                // as around the allocation loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)1164)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)1164), 0);
                // 003c46a4: jal 0x003c2130
                ctx->SetU64(31, 3950304);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003C2130(ctx, ram);
                int y = 1;
                // 003c46ac: b 0x003c46ec
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)1164), ctx->GetU32(16));
                if (y != 0) { goto L4; }
            }
            // As at allocation, sub_003D8428 and sub_003D8510 bracket the call only when the word
            // at 0x53c is non-zero.
            bool z = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
            if (!(z))
            {
                // 003c46b4: jal 0x003d8428
                ctx->SetU64(31, 3950328);
                sub_003D8428(ctx, ram);
            }
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 003c46bc: jal 0x003c2130
            ctx->SetU64(31, 3950340);
            // 003c46c0: addu $a1, $s3, $zero
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003C2130(ctx, ram);
            // 003c46c4: lw $a0, 0x0($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // 003c46c8: beqz $a0, 0x003c46dc
            bool aa = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
            if (aa)
            {
                goto L5;
            }
            // 003c46d0: jal 0x003d8510
            ctx->SetU64(31, 3950360);
            sub_003D8510(ctx, ram);
        }
        L4: ;
        // L4 returns $s6. Jumps to L5 have already put the return value in $v0.
        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
        L5: ;
        // $sp is raised by 144 only after all reloads, since they address the frame through it.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        // 003c4700: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_003C4750 then runs with $sp 64 bytes higher than on entry here; nothing runs after it
    /// returns.
    /// </summary>
    public static unsafe void sub_003C4748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C4748, ctx, ram)) return;
        // 003c4748: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // 003c474c: b 0x003c4750
        sub_003C4750(ctx, ram);
    }

    /// <summary>
    /// Checks that the block at $a1, from $a1+8 and capped at 256 bytes, holds only the byte at
    /// $a0+0x561. Returns 1 on a match or when the length is below 9. Otherwise it calls
    /// sub_003D8EC8($a0, $a1, 0x4FDD80) and returns 0.
    /// </summary>
    public static unsafe void sub_003C4750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C4750, ctx, ram)) return;
        // 003c4750: addiu $sp, $sp, -0x60
        ctx->SetS32(29, (ctx->GetS32(29) + -(96)));
        // 003c4754: sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
        // 003c4758: sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
        // 003c475c: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
        // 003c4760: addu $s2, $a0, $zero
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 003c4764: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        // 003c4768: addu $s3, $a1, $zero
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 003c476c: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // 003c4770: lw $v1, 0x4($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + (uint)4)));
        // 003c4774: bltzl $v1, 0x003c47c0
        bool b = ctx->GetS64(3) < 0L;
        // 003c4778: addiu $s1, $s3, 0x8
        ctx->SetS32(17, (ctx->GetS32(19) + 8));
        // A set sign bit in the header word at +4 takes the length from sub_003C2C58 instead of
        // the trailer.
        if (b)
        {
            goto L2;
        }
        // 003c477c: andi $v0, $v1, 0x2
        ctx->SetU64(2, (ctx->GetU64(3) & (uint)(2)));
        // 003c4780: bnez $v0, 0x003c478c
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 003c4784: lui $v0, 0x7fff
        ctx->SetS32(2, (int)((uint)(32767) << 16));
        // Block size is header & 0x7FFFFFF8, plus 4 when bit 0x2 is clear. A header of 0x31 gives
        // 0x34; 0x33 gives 0x30.
        if (!(c))
        {
            // 003c4788: ori $v0, $v0, 0xfff8
            ctx->SetU64(2, (ctx->GetU64(2) | (uint)(65528)));
            // 003c478c: and $v0, $v1, $v0
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            int d = 1;
            // 003c4790: b 0x003c4794
            ctx->SetS32(2, (ctx->GetS32(2) + 4));
            if (d != 0) { goto L0; }
        }
        // 003c4794: ori $v0, $v0, 0xfff8
        ctx->SetU64(2, (ctx->GetU64(2) | (uint)(65528)));
        ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
        L0: ;
        // 003c479c: addu $s0, $s3, $v0
        ctx->SetS32(16, (ctx->GetS32(19) + ctx->GetS32(2)));
        // The two bytes ending the block, at $s3+size-2, are copied into stack slot 0 by
        // sub_00463750 and read back as a halfword.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(16, (ctx->GetS32(16) + -(2)));
        // 003c47a8: addiu $a2, $zero, 0x2
        ctx->SetS32(6, (0 + 2));
        // 003c47ac: jal 0x00463750
        ctx->SetU64(31, 3950520);
        // 003c47b0: addu $a1, $zero, $s0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // 003c47b4: lhu $v1, 0x0($sp)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        // 003c47b8: subu $v1, $s0, $v1
        ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(3)));
        // 003c47bc: sltu $v0, $v1, $s1
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(17) ? 1 : 0));
        // 003c47c0: beqz $v0, 0x003c4820
        bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // Length = (end - trailer) - ($s3+8), and a trailer pointing before $s3+8 falls back to
        // sub_003C2C58. For example, size 0x34 with trailer 0x10 gives $s3+0x32-0x10, which is
        // 0x1A past $s3+8.
        if (e)
        {
            goto L3;
        }
        // $f is always 1, so the jump to L4 follows the subtraction in its delay slot.
        int f = 1;
        // 003c47cc: subu $s0, $v1, $s1
        ctx->SetS32(16, (ctx->GetS32(3) - ctx->GetS32(17)));
        if (f != 0) { goto L4; }
        L1: ;
        // 003c47d0: b 0x003c4880
        {
            int g = 1;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (g != 0) { goto L8; }
        }
        L2: ;
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        L3: ;
        // 003c47d8: jal 0x003c2c58
        ctx->SetU64(31, 3950568);
        // 003c47dc: addu $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003C2C58(ctx, ram);
        // 003c47e0: addu $s0, $v0, $zero
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        L4: ;
        // 003c47e4: sltiu $v0, $s0, 0x9
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 9ul ? 1 : 0));
        // 003c47e8: beqz $v0, 0x003c478c
        bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 003c47ec: addiu $v0, $zero, 0x1
        ctx->SetS32(2, (0 + 1));
        // Lengths below 9 return 1 without scanning.
        if (h)
        {
            goto L9;
        }
        // Scan end is $s3+8 + min(length, 256).
        ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 257ul ? 1 : 0));
        ctx->SetS32(2, (0 + 256));
        if (ctx->GetU64(3) != 0) { ctx->SetU64(2, (ctx->GetU64(16))); }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)1432)));
        ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
        // 003c4804: lbu $a3, 0x561($s2)
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(18) + (uint)1377)));
        ctx->SetS32(17, (ctx->GetS32(17) + 8));
        // 003c480c: xori $a0, $a0, 0x3
        ctx->SetU64(4, (ctx->GetU64(4) ^ (uint)(3)));
        ctx->SetS32(3, (ctx->GetS32(17) + 4));
        // Scanning starts 8 bytes past $s3+8, or 12 bytes past it when the word at 0x598 equals 3.
        if (ctx->GetU64(4) == 0) { ctx->SetU64(17, (ctx->GetU64(3))); }
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(17)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // Splits the span into whole words and a byte tail: 13 bytes give 12 bytes by words, then
        // 1 byte.
        ctx->SetS32(3, (int)(ctx->GetU32(2) >>> (int)(2)));
        ctx->SetS32(8, (ctx->GetS32(5) + ctx->GetS32(2)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(2)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 4ul ? 1 : 0));
        // 003c482c: bnez $v0, 0x003c48e8
        bool i = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, (ctx->GetS32(5) + ctx->GetS32(3)));
        if (i)
        {
            goto L6;
        }
        // The word loop runs only from a 4-aligned start. Otherwise every byte goes through L5.
        ctx->SetU64(2, (ctx->GetU64(5) & (uint)(3)));
        // 003c4838: bnez $v0, 0x003c4898
        bool j = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(8) ? 1 : 0));
        if (j)
        {
            goto L7;
        }
        // Copies the byte into all four byte lanes: 0x20 becomes 0x20202020.
        ctx->SetS32(3, (int)(ctx->GetU32(7) << (int)(16)));
        ctx->SetS32(2, (int)(ctx->GetU32(7) << (int)(24)));
        // 003c4848: or $v0, $v0, $v1
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(7) << (int)(8)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        bool k = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(2) | ctx->GetU64(7)));
        if (k)
        {
            goto L6;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)0)));
        while (true)
        {
            // $a1 advances in the delay slot even on a mismatch, but it is not read again on that
            // path.
            bool l = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(5, (ctx->GetS32(5) + 4));
            if (l)
            {
                goto L1;
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)0)));
        }
        // $m is always 1, so the bytes left after the words are checked from L7.
        int m = 1;
        // 003c486c: b 0x003c489c
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(8) ? 1 : 0));
        if (m != 0) { goto L7; }
        L5: ;
        // 003c4870: beq $v0, $a3, 0x003c47d0
        bool n = !(ctx->GetU64(2) == ctx->GetU64(7));
        ctx->SetS32(5, (ctx->GetS32(5) + 1));
        if (n)
        {
            goto L1;
        }
        // Bytes are compared one at a time until $a1 reaches the end in $t0.
        L6: ;
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(8) ? 1 : 0));
        L7: ;
        // 003c487c: bnez $v0, 0x003c4860
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + (uint)0)));
            goto L5;
        }
        // 003c4884: b 0x003c488c
        ctx->SetS32(2, (0 + 1));
        L8: ;
        // 003c4888: addiu $v0, $zero, 0x1
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (0 + 1));
        if (!(o))
        {
            // lui 0x50 and the sign-extended -0x2280 combine to 0x4FDD80 in $a2.
            ctx->SetS32(6, (int)((uint)(80) << 16));
            // 003c4890: addu $a0, $s2, $zero
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // 003c4894: addu $a1, $s3, $zero
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            // 003c4898: jal 0x003d8ec8
            ctx->SetU64(31, 3950792);
            // 003c489c: addiu $a2, $a2, -0x2280
            ctx->SetS32(6, (ctx->GetS32(6) + -(8832)));
            sub_003D8EC8(ctx, ram);
            // $v0 is forced to 0, whatever the call returned.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        L9: ;
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)80))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)64))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)48))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32))));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        // 003c48bc: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
