#nullable disable
#pragma warning disable CS0219, CS0649, CS0162
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00424CB8 @ 0x00424CB8-0x00425090
        public static unsafe void sub_00424CB8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no registers or memory
            // are touched.
            if (RuntimeDispatcher.CheckEntry(0x00424CB8u, ctx, ram)) return;
            // The 272-byte frame holds a scratch text buffer at sp+0 (with an extra piece at
            // sp+128), out-words at sp+144, 148 and 152, and saved $16–$21 and $ra from sp+160 up.
            // Every exit must undo the -272.
            ctx->SetS32(29, ctx->GetS32(29) + -272); // 0x00424CB8: addiu $29, $29, -272
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16)); // 0x00424CBC: sq $16, 256($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17)); // 0x00424CC0: sq $17, 240($29)
            // Arguments are kept in saved registers across the calls: $16 = a0 (object base), $17
            // = a2, $18 = a3 (selector), $19 = a1 (index).
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // 0x00424CC4: move $16, $4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18)); // 0x00424CC8: sq $18, 224($29)
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // 0x00424CCC: move $17, $6
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19)); // 0x00424CD0: sq $19, 208($29)
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0)); // 0x00424CD4: move $18, $7
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20)); // 0x00424CD8: sq $20, 192($29)
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // 0x00424CDC: move $19, $5
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21)); // 0x00424CE0: sq $21, 176($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31)); // 0x00424CE4: sd $ra, 160($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // 0x00424CE8: lw $2, 0($17)
            // The xor with 2 is zero only when the word at a2 equals 2, so the branch below picks
            // the path for mode 2.
            ctx->SetU64(2, ctx->GetU64(2) ^ 0x0000000000000002uL); // 0x00424CEC: xori $2, $2, 2
            bool branch0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // This store is the branch delay slot and runs on both paths. It puts a zero byte at
            // the start of the buffer before anything is built into it.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(0))); // 0x00424CF4: sb $0, 0($29)
            if(!branch0) // 0x00424CF0: bne $2, $0, 0x00424D54
            {
                // Mode-2 path: three bytes are copied from 0x00502B58 to sp+128..130, then byte
                // 129 is replaced by the byte at a2+4 plus 48. For example, 3 becomes 51, the
                // ASCII digit '3'.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u)); // 0x00424CF8: lbu $2, 4($17)
                ctx->SetS32(3, 5242880); // 0x00424CFC: lui $3, 80
                ctx->SetS32(8, ctx->GetS32(3) + 11096); // 0x00424D00: addiu $8, $3, 11096
                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8))); // 0x00424D04: lb $4, 0($8)
                ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1u)); // 0x00424D08: lb $6, 1($8)
                ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2u)); // 0x00424D0C: lb $7, 2($8)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128u, (byte)(ctx->GetU32(4))); // 0x00424D10: sb $4, 128($29)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)(ctx->GetU32(6))); // 0x00424D14: sb $6, 129($29)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 130u, (byte)(ctx->GetU32(7))); // 0x00424D18: sb $7, 130($29)
                ctx->SetS32(5, 5242880); // 0x00424D1C: lui $5, 80
                ctx->SetS32(2, ctx->GetS32(2) + 48); // 0x00424D20: addiu $2, $2, 48
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424D24: move $4, $29
                ctx->SetS32(5, ctx->GetS32(5) + 11104); // 0x00424D28: addiu $5, $5, 11104
                ctx->SetU64(31, 0x00424D34u); // 0x00424D2C: jal 0x0047C954
                // This store sits in the delay slot of the jal, so it lands before sub_0047C954
                // runs.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129u, (byte)(ctx->GetU32(2))); // 0x00424D30: sb $2, 129($29)
                // The buffer at sp is always the first argument. The first piece goes through
                // sub_0047C954 (from 0x00502B60 here, or from a0+8 on the other path), and later
                // pieces go through sub_0047C538.
                sub_0047C954(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424D34: move $4, $29
                ctx->SetU64(31, 0x00424D40u); // 0x00424D38: jal 0x0047C538
                ctx->SetS32(5, ctx->GetS32(16) + 8); // 0x00424D3C: addiu $5, $16, 8
                sub_0047C538(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424D40: move $4, $29
                ctx->SetU64(31, 0x00424D4Cu); // 0x00424D44: jal 0x0047C538
                ctx->SetS32(5, ctx->GetS32(29) + 128); // 0x00424D48: addiu $5, $29, 128
                sub_0047C538(ctx, ram);
                if(true) // 0x00424D4C: b 0x00424D64
                {
                    // The upper half of $5 is set on both paths so that label1 completes the
                    // address 0x00502B50.
                    ctx->SetS32(5, 5242880); // 0x00424D50: lui $5, 80
                    goto label1;
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424D54: move $4, $29
            ctx->SetU64(31, 0x00424D60u); // 0x00424D58: jal 0x0047C954
            ctx->SetS32(5, ctx->GetS32(16) + 8); // 0x00424D5C: addiu $5, $16, 8
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 5242880); // 0x00424D60: lui $5, 80
            label1:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424D64: move $4, $29
            ctx->SetU64(31, 0x00424D70u); // 0x00424D68: jal 0x0047C538
            ctx->SetS32(5, ctx->GetS32(5) + 11088); // 0x00424D6C: addiu $5, $5, 11088
            sub_0047C538(ctx, ram);
            // The selector in a3 picks the next piece: 1 gives a0 + a1*1000 + 384, 0 gives +320,
            // and 2 gives +448. Any other value leaves $5 = 0 from the delay slot. Example: a1=2,
            // a3=1 gives a0+2384. The product keeps only its low 32 bits.
            ctx->SetS32(2, 1); // 0x00424D70: addiu $2, $0, 1
            bool branch1 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424D78: move $5, $0
            if(!branch1) // 0x00424D74: beq $18, $2, 0x00424DA8
            {
                bool branch2 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(2, 2); // 0x00424D80: addiu $2, $0, 2
                if(!branch2) // 0x00424D7C: beq $18, $0, 0x00424D94
                {
                    bool branch3 = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetS32(2, 1000); // 0x00424D88: addiu $2, $0, 1000
                    if(branch3) // 0x00424D84: beq $18, $2, 0x00424DBC
                    {
                        goto label3;
                    }
                    goto label2; // 0x00424D8C: b 0x00424DC8
                }
                ctx->SetS32(2, 1000); // 0x00424D94: addiu $2, $0, 1000
                long result0 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result0; ctx->HI = (ulong)(int)(result0 >> 32); ctx->SetS32(3, (int)result0); // 0x00424D98: mult $3, $19, $2
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16)); // 0x00424D9C: addu $2, $3, $16
                if(true) // 0x00424DA0: b 0x00424DC8
                {
                    ctx->SetS32(5, ctx->GetS32(2) + 320); // 0x00424DA4: addiu $5, $2, 320
                    goto label2;
                }
            }
            ctx->SetS32(2, 1000); // 0x00424DA8: addiu $2, $0, 1000
            long result1 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result1; ctx->HI = (ulong)(int)(result1 >> 32); ctx->SetS32(3, (int)result1); // 0x00424DAC: mult $3, $19, $2
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16)); // 0x00424DB0: addu $2, $3, $16
            if(true) // 0x00424DB4: b 0x00424DC8
            {
                ctx->SetS32(5, ctx->GetS32(2) + 384); // 0x00424DB8: addiu $5, $2, 384
                goto label2;
            }
            label3:
            long result2 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result2; ctx->HI = (ulong)(int)(result2 >> 32); ctx->SetS32(3, (int)result2); // 0x00424DBC: mult $3, $19, $2
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16)); // 0x00424DC0: addu $2, $3, $16
            ctx->SetS32(5, ctx->GetS32(2) + 448); // 0x00424DC4: addiu $5, $2, 448
            label2:
            ctx->SetU64(31, 0x00424DD0u); // 0x00424DC8: jal 0x0047C538
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424DCC: move $4, $29
            sub_0047C538(ctx, ram);
            // The word at a2 is read again after the calls. If it is not 2, control goes to label5
            // with $4 still holding it, so it becomes the first argument of sub_00476760.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // 0x00424DD0: lw $4, 0($17)
            ctx->SetU64(2, ctx->GetU64(4) ^ 0x0000000000000002uL); // 0x00424DD4: xori $2, $4, 2
            bool branch4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424DDC: move $6, $29
            if(branch4) // 0x00424DD8: bne $2, $0, 0x00424EC0
            {
                goto label5;
            }
            // The resource at 0x005311B0 must pass both sub_003DA158 and sub_003DA180 (nonzero
            // results). Otherwise the function returns -1.
            ctx->SetS32(2, 5439488); // 0x00424DE0: lui $2, 83
            ctx->SetS32(20, ctx->GetS32(2) + 4528); // 0x00424DE4: addiu $20, $2, 4528
            ctx->SetU64(31, 0x00424DF0u); // 0x00424DE8: jal 0x003DA158
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424DEC: move $4, $20
            sub_003DA158(ctx, ram);
            bool branch5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1); // 0x00424DF4: addiu $2, $0, -1
            if(branch5) // 0x00424DF0: beq $2, $0, 0x0042506C
            {
                goto label0;
            }
            ctx->SetU64(31, 0x00424E00u); // 0x00424DF8: jal 0x003DA180
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424DFC: move $4, $20
            sub_003DA180(ctx, ram);
            bool branch6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, ctx->GetS32(29) + 144); // 0x00424E04: addiu $21, $29, 144
            if(!branch6) // 0x00424E00: bne $2, $0, 0x00424E10
            {
                ctx->SetS32(2, -1); // 0x00424E0C: addiu $2, $0, -1
                if(true) // 0x00424E08: b 0x0042506C
                {
                    goto label0;
                }
            }
            // The arguments are 0x005311B0, sp+144, the built buffer at sp, 0x00502B80, 1,
            // 0x80000000 and 0x8497.
            ctx->SetS32(7, 5242880); // 0x00424E10: lui $7, 80
            ctx->SetS32(7, ctx->GetS32(7) + 11136); // 0x00424E14: addiu $7, $7, 11136
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424E18: move $4, $20
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // 0x00424E1C: move $5, $21
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // 0x00424E20: move $6, $29
            ctx->SetS32(8, 1); // 0x00424E24: addiu $8, $0, 1
            ctx->SetS32(9, int.MinValue); // 0x00424E28: lui $9, -32768
            ctx->SetU64(31, 0x00424E34u); // 0x00424E2C: jal 0x003C6858
            ctx->SetU64(10, ctx->GetU64(0) | 0x0000000000008497uL); // 0x00424E30: ori $10, $0, 33943
            sub_003C6858(ctx, ram);
            // A zero result from sub_003C6858 falls through to label4 and returns 0.
            bool branch7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 1000); // 0x00424E38: addiu $3, $0, 1000
            if(!branch7) // 0x00424E34: beq $2, $0, 0x00424EB8
            {
                // The slot index is a3*4 + a1*1000. The word at a0+index+36 is passed to
                // sub_004127D8 together with 0x00586FD0. Example: a1=1, a3=2 reads a0+1044.
                ctx->SetS32(2, (int)ctx->GetU32(18) << 2); // 0x00424E3C: sll $2, $18, 2
                long result3 = (long)ctx->GetS32(19) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)result3; ctx->HI = (ulong)(int)(result3 >> 32); ctx->SetS32(3, (int)result3); // 0x00424E40: mult $3, $19, $3
                ctx->SetS32(17, 5767168); // 0x00424E44: lui $17, 88
                ctx->SetS32(17, ctx->GetS32(17) + 28624); // 0x00424E48: addiu $17, $17, 28624
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424E4C: move $7, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // 0x00424E50: move $4, $17
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424E54: move $6, $0
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // 0x00424E58: addu $2, $2, $3
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // 0x00424E5C: addu $2, $16, $2
                ctx->SetU64(31, 0x00424E68u); // 0x00424E60: jal 0x004127D8
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)); // 0x00424E64: lw $5, 36($2)
                sub_004127D8(ctx, ram);
                // The word at sp+144 leads to a record whose +40 field points at a table. The
                // table's +36 entry is called, with a0 adjusted by the signed halfword at +32.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u)); // 0x00424E68: lw $7, 144($29)
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00424E6C: move $16, $2
                // $19 keeps the word at +24 of the returned object. The indirect call's result
                // must equal it for success. This overwrites the original a1.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)); // 0x00424E70: lw $19, 24($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u)); // 0x00424E74: lw $3, 40($7)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)); // 0x00424E78: lw $5, 20($16)
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // 0x00424E7C: move $6, $19
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)); // 0x00424E80: lh $4, 32($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)); // 0x00424E84: lw $2, 36($3)
                uint target0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00424E90u); // 0x00424E88: jalr $2
                // This add runs in the delay slot, before the indirect call starts.
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // 0x00424E8C: addu $4, $7, $4
                RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                // After the call, sub_0040DFA0(0x00586FD0, object, 1) and sub_003DA0A8(0x005311B0,
                // sp+144) run whatever the result is. The function then returns 1 on a match and 0
                // otherwise.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00424E90: move $18, $2
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // 0x00424E94: move $4, $17
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // 0x00424E98: move $5, $16
                ctx->SetU64(31, 0x00424EA4u); // 0x00424E9C: jal 0x0040DFA0
                ctx->SetS32(6, 1); // 0x00424EA0: addiu $6, $0, 1
                sub_0040DFA0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424EA4: move $4, $20
                ctx->SetU64(31, 0x00424EB0u); // 0x00424EA8: jal 0x003DA0A8
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // 0x00424EAC: move $5, $21
                sub_003DA0A8(ctx, ram);
                bool branch8 = ctx->GetU64(18) == ctx->GetU64(19);
                ctx->SetS32(2, 1); // 0x00424EB4: addiu $2, $0, 1
                if(branch8) // 0x00424EB0: beq $18, $19, 0x0042506C
                {
                    goto label0;
                }
            }
            // Shared exit that returns 0. Several status codes below also jump here.
            label4:
            if(true) // 0x00424EB8: b 0x0042506C
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424EBC: move $2, $0
                goto label0;
            }
            // Path for a mode other than 2: sub_00476760(mode, 0, buffer, 515) returns a handle or
            // a negative code. The value is stored at sp+148, and sub_00476DA0 receives it through
            // the pointer in $6.
            label5:
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424EC0: move $5, $0
            ctx->SetU64(31, 0x00424ECCu); // 0x00424EC4: jal 0x00476760
            ctx->SetS32(7, 515); // 0x00424EC8: addiu $7, $0, 515
            sub_00476760(ctx, ram);
            ctx->SetS32(20, ctx->GetS32(29) + 148); // 0x00424ECC: addiu $20, $29, 148
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2)); // 0x00424ED0: sw $2, 148($29)
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424ED4: move $4, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424ED8: move $5, $0
            ctx->SetU64(31, 0x00424EE4u); // 0x00424EDC: jal 0x00476DA0
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424EE0: move $6, $20
            sub_00476DA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u)); // 0x00424EE4: lw $3, 148($29)
            // This is a branch-likely: the $3 = 1000 in its delay slot runs only when the value is
            // non-negative. That is why the assignment sits inside the taken block.
            if(!(ctx->GetS64(3) < 0L)) // 0x00424EE8: bgezl $3, 0x00424F60
            {
                ctx->SetS32(3, 1000); // 0x00424EEC: addiu $3, $0, 1000
                goto label11;
            }
            // Negative codes map as follows: -1→-1, -2→-2, -3→-3, -4→-7, -6→-1. The codes -5, -7,
            // -8, -101, -120 and -121 give 0, and any other value below -8 gives -1. Later checks
            // reuse this ladder through labels 12, 14 and 15.
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6L) ? 1 : 0)); // 0x00424EF0: slti $2, $3, -6
            bool branch9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8L) ? 1 : 0)); // 0x00424EF8: slti $2, $3, -8
            if(branch9) // 0x00424EF4: beq $2, $0, 0x00425040
            {
                goto label14;
            }
            bool branch10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -120); // 0x00424F00: addiu $2, $0, -120
            if(branch10) // 0x00424EFC: beq $2, $0, 0x00424EB8
            {
                goto label4;
            }
            bool branch11 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -119L) ? 1 : 0)); // 0x00424F08: slti $2, $3, -119
            if(branch11) // 0x00424F04: beq $3, $2, 0x00424EB8
            {
                goto label4;
            }
            bool branch12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -101); // 0x00424F10: addiu $2, $0, -101
            if(branch12) // 0x00424F0C: beq $2, $0, 0x00424F28
            {
                goto label7;
            }
            ctx->SetS32(2, -121); // 0x00424F14: addiu $2, $0, -121
            label6:
            bool branch13 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -1); // 0x00424F1C: addiu $2, $0, -1
            if(branch13) // 0x00424F18: beq $3, $2, 0x00424EB8
            {
                goto label4;
            }
            if(true) // 0x00424F20: b 0x00425070
            {
                // $16 is restored here in the delay slot because label16 skips the restore at
                // label0.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // 0x00424F24: lq $16, 256($29)
                goto label16;
            }
            label7:
            bool branch14 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -1); // 0x00424F2C: addiu $2, $0, -1
            if(branch14) // 0x00424F28: beq $3, $2, 0x00424EB8
            {
                goto label4;
            }
            if(true) // 0x00424F30: b 0x00425070
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // 0x00424F34: lq $16, 256($29)
                goto label16;
            }
            label8:
            bool branch15 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -4); // 0x00424F3C: addiu $2, $0, -4
            if(branch15) // 0x00424F38: beq $3, $2, 0x00424EB8
            {
                goto label4;
            }
            bool branch16 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -1); // 0x00424F44: addiu $2, $0, -1
            if(branch16) // 0x00424F40: beq $3, $2, 0x00424F58
            {
                goto label10;
            }
            if(true) // 0x00424F48: b 0x00425070
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // 0x00424F4C: lq $16, 256($29)
                goto label16;
            }
            label9:
            if(true) // 0x00424F50: b 0x0042506C
            {
                ctx->SetS32(2, -3); // 0x00424F54: addiu $2, $0, -3
                goto label0;
            }
            label10:
            if(true) // 0x00424F58: b 0x0042506C
            {
                ctx->SetS32(2, -7); // 0x00424F5C: addiu $2, $0, -7
                goto label0;
            }
            label11:
            ctx->SetS32(2, (int)ctx->GetU32(18) << 2); // 0x00424F60: sll $2, $18, 2
            long result4 = (long)ctx->GetS32(19) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)result4; ctx->HI = (ulong)(int)(result4 >> 32); ctx->SetS32(3, (int)result4); // 0x00424F64: mult $3, $19, $3
            ctx->SetS32(17, 5767168); // 0x00424F68: lui $17, 88
            ctx->SetS32(17, ctx->GetS32(17) + 28624); // 0x00424F6C: addiu $17, $17, 28624
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424F70: move $7, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // 0x00424F74: move $4, $17
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424F78: move $6, $0
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // 0x00424F7C: addu $2, $2, $3
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // 0x00424F80: addu $2, $16, $2
            ctx->SetU64(31, 0x00424F8Cu); // 0x00424F84: jal 0x004127D8
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)); // 0x00424F88: lw $5, 36($2)
            sub_004127D8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00424F8C: move $16, $2
            // $18 now holds the handle from sp+148. The original a3 is no longer needed.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u)); // 0x00424F90: lw $18, 148($29)
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)); // 0x00424F94: lw $19, 24($16)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)); // 0x00424F98: lw $5, 20($16)
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // 0x00424F9C: move $4, $18
            ctx->SetU64(31, 0x00424FA8u); // 0x00424FA0: jal 0x00476C28
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // 0x00424FA4: move $6, $19
            // The result of sub_00476C28(handle, word at +20, word at +24) replaces the handle at
            // sp+148 and is passed through sub_00476DA0.
            sub_00476C28(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2)); // 0x00424FA8: sw $2, 148($29)
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0)); // 0x00424FAC: move $6, $20
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424FB0: move $4, $0
            ctx->SetU64(31, 0x00424FBCu); // 0x00424FB4: jal 0x00476DA0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424FB8: move $5, $0
            sub_00476DA0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // 0x00424FBC: move $5, $16
            ctx->SetS32(6, 1); // 0x00424FC0: addiu $6, $0, 1
            // sub_0040DFA0 and sub_004768C0 run before any result is checked, so they happen on
            // every path after label11.
            ctx->SetU64(31, 0x00424FCCu); // 0x00424FC4: jal 0x0040DFA0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // 0x00424FC8: move $4, $17
            sub_0040DFA0(ctx, ram);
            ctx->SetU64(31, 0x00424FD4u); // 0x00424FCC: jal 0x004768C0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // 0x00424FD0: move $4, $18
            sub_004768C0(ctx, ram);
            // The result of sub_004768C0 is kept at sp+152 and checked only after sp+148 has
            // passed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2)); // 0x00424FD4: sw $2, 152($29)
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424FD8: move $4, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00424FDC: move $5, $0
            ctx->SetU64(31, 0x00424FE8u); // 0x00424FE0: jal 0x00476DA0
            ctx->SetS32(6, ctx->GetS32(29) + 152); // 0x00424FE4: addiu $6, $29, 152
            sub_00476DA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u)); // 0x00424FE8: lw $3, 148($29)
            // A negative value at sp+148 enters the ladder. The -3 in the delay slot is the value
            // label15 compares against.
            bool branch17 = ctx->GetS64(3) >= 0L;
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6L) ? 1 : 0)); // 0x00424FF0: slti $2, $3, -6
            if(branch17) // 0x00424FEC: bgez $3, 0x00425020
            {
                goto label13;
            }
            bool branch18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -3); // 0x00424FF8: addiu $2, $0, -3
            if(branch18) // 0x00424FF4: beq $2, $0, 0x00425044
            {
                goto label15;
            }
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8L) ? 1 : 0)); // 0x00424FFC: slti $2, $3, -8
            label12:
            bool branch19 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -120); // 0x00425004: addiu $2, $0, -120
            if(branch19) // 0x00425000: beq $2, $0, 0x00424EB8
            {
                goto label4;
            }
            bool branch20 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -119L) ? 1 : 0)); // 0x0042500C: slti $2, $3, -119
            if(branch20) // 0x00425008: beq $3, $2, 0x00424EB8
            {
                goto label4;
            }
            bool branch21 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -121); // 0x00425014: addiu $2, $0, -121
            if(branch21) // 0x00425010: bne $2, $0, 0x00424F18
            {
                goto label6;
            }
            if(true) // 0x00425018: b 0x00424F28
            {
                ctx->SetS32(2, -101); // 0x0042501C: addiu $2, $0, -101
                goto label7;
            }
            label13:
            bool branch22 = !(ctx->GetU64(3) == ctx->GetU64(19));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00425024: move $2, $0
            if(branch22) // 0x00425020: bne $3, $19, 0x0042506C
            {
                goto label0;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u)); // 0x00425028: lw $3, 152($29)
            bool branch23 = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, 1); // 0x00425030: addiu $2, $0, 1
            if(branch23) // 0x0042502C: bgez $3, 0x0042506C
            {
                goto label0;
            }
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6L) ? 1 : 0)); // 0x00425034: slti $2, $3, -6
            bool branch24 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8L) ? 1 : 0)); // 0x0042503C: slti $2, $3, -8
            if(branch24) // 0x00425038: bne $2, $0, 0x00425000
            {
                goto label12;
            }
            label14:
            ctx->SetS32(2, -3); // 0x00425040: addiu $2, $0, -3
            label15:
            bool branch25 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -2L) ? 1 : 0)); // 0x00425048: slti $2, $3, -2
            if(branch25) // 0x00425044: beq $3, $2, 0x00424F50
            {
                goto label9;
            }
            bool branch26 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, -5); // 0x00425050: addiu $2, $0, -5
            if(branch26) // 0x0042504C: bne $2, $0, 0x00424F38
            {
                goto label8;
            }
            ctx->SetS32(2, -2); // 0x00425054: addiu $2, $0, -2
            bool branch27 = ctx->GetU64(3) == ctx->GetU64(2);
            // $16 is restored in the delay slot on both outcomes, because label16 skips the
            // restore at label0.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // 0x0042505C: lq $16, 256($29)
            if(branch27) // 0x00425058: beq $3, $2, 0x00425070
            {
                goto label16;
            }
            bool branch28 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, -1); // 0x00425064: addiu $2, $0, -1
            if(branch28) // 0x00425060: bne $3, $0, 0x00425070
            {
                goto label16;
            }
            // This is reached only with $3 == 0, which gives 1.
            ctx->SetS32(2, 1); // 0x00425068: addiu $2, $0, 1
            label0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); // 0x0042506C: lq $16, 256($29)
            label16:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)); // 0x00425070: lq $17, 240($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u)); // 0x00425074: lq $18, 224($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u)); // 0x00425078: lq $19, 208($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u)); // 0x0042507C: lq $20, 192($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // 0x00425080: lq $21, 176($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u)); // 0x00425084: ld $ra, 160($29)
            ctx->SetS32(29, ctx->GetS32(29) + 272); // 0x0042508C: addiu $29, $29, 272
            // The epilogue restores $16–$21 and $ra from the same offsets used at entry and pops
            // the 272 bytes.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        } // 0x00425088: jr $ra

        // Function: sub_00425090 @ 0x00425090-0x00425170
        public static unsafe void sub_00425090(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely.
            if (RuntimeDispatcher.CheckEntry(0x00425090u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48); // 0x00425090: addiu $29, $29, -48
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0)); // 0x00425094: move $4, $5
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // 0x00425098: sq $16, 32($29)
            // $16 holds the constant 2. It is compared first with a1 and later with the word at
            // sp+0.
            ctx->SetS32(16, 2); // 0x0042509C: addiu $16, $0, 2
            bool branch0 = !(ctx->GetU64(4) == ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // 0x004250A4: sd $ra, 16($29)
            if(!branch0) // 0x004250A0: bne $4, $16, 0x004250EC
            {
                // Device 2: returns -1 unless sub_003DA158 and sub_003DA180 on 0x005311B0 both
                // give nonzero results. It then calls sub_00488368(0x00502BC8, 0) and returns 1
                // whatever that call returns.
                ctx->SetS32(2, 5439488); // 0x004250A8: lui $2, 83
                ctx->SetS32(16, ctx->GetS32(2) + 4528); // 0x004250AC: addiu $16, $2, 4528
                ctx->SetU64(31, 0x4250B8u); // 0x004250B0: jal 0x003DA158
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 0x004250B4: move $4, $16
                sub_003DA158(ctx, ram);
                bool branch1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1); // 0x004250BC: addiu $2, $0, -1
                if(branch1) // 0x004250B8: beq $2, $0, 0x00425160
                {
                    goto label0;
                }
                ctx->SetU64(31, 0x4250C8u); // 0x004250C0: jal 0x003DA180
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 0x004250C4: move $4, $16
                sub_003DA180(ctx, ram);
                bool branch2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5242880); // 0x004250CC: lui $4, 80
                if(!branch2) // 0x004250C8: bne $2, $0, 0x004250D8
                {
                    ctx->SetS32(2, -1); // 0x004250D4: addiu $2, $0, -1
                    if(true) // 0x004250D0: b 0x00425160
                    {
                        goto label0;
                    }
                }
                ctx->SetU64(5, ctx->GetU64(0)); // 0x004250D8: move $5, $0
                ctx->SetU64(31, 0x4250E4u); // 0x004250DC: jal 0x00488368
                ctx->SetS32(4, (int)ctx->GetU32(4) + 11208); // 0x004250E0: addiu $4, $4, 11208
                sub_00488368(ctx, ram);
                ctx->SetS32(2, 1); // 0x004250E8: addiu $2, $0, 1
                if(true) // 0x004250E4: b 0x00425160
                {
                    goto label0;
                }
            }
            // sub_00476EC0(a1, 0, sp, 0, sp|4) fills the words at sp+0 and sp+4. The ori equals
            // sp+4 only while the low bits of sp are clear.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // 0x004250EC: move $6, $29
            ctx->SetU64(5, ctx->GetU64(0)); // 0x004250F0: move $5, $0
            ctx->SetU64(7, ctx->GetU64(0)); // 0x004250F4: move $7, $0
            ctx->SetU64(31, 0x425100u); // 0x004250F8: jal 0x00476EC0
            ctx->SetU64(8, ctx->GetU64(29) | 0x0000000000000004uL); // 0x004250FC: ori $8, $29, 4
            sub_00476EC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(0)); // 0x00425100: move $4, $0
            // The result is saved at sp+8 and passed by pointer to sub_00476DA0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(2)); // 0x00425104: sw $2, 8($29)
            ctx->SetU64(5, ctx->GetU64(0)); // 0x00425108: move $5, $0
            ctx->SetU64(31, 0x425114u); // 0x0042510C: jal 0x00476DA0
            ctx->SetU64(6, ctx->GetU64(29) | 0x0000000000000008uL); // 0x00425110: ori $6, $29, 8
            sub_00476DA0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // 0x00425114: lw $4, 0($29)
            bool branch3 = !(ctx->GetU64(4) == ctx->GetU64(16));
            // A word at sp+0 other than 2 returns -6, except that 0 returns -1 (the movz below
            // picks $3).
            ctx->SetS32(3, -1); // 0x0042511C: addiu $3, $0, -1
            if(!branch3) // 0x00425118: bne $4, $16, 0x00425158
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // 0x00425120: lw $3, 8($29)
                ctx->SetS32(4, -2); // 0x00425124: addiu $4, $0, -2
                bool branch4 = ctx->GetU64(3) == ctx->GetU64(4);
                // Computed in the delay slot, before the equality test takes effect.
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(3) < -2L) ? 1 : 0)); // 0x0042512C: slti $2, $3, -2
                // With the word at sp+0 equal to 2, the value at sp+8 maps as follows: -2→-2,
                // below -2→0, above 0→0. For -1 or 0, the word at sp+4 decides: nonzero gives 1,
                // zero gives -2.
                if(!branch4) // 0x00425128: beq $3, $4, 0x00425150
                {
                    bool branch5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // These are branch-likely instructions, so each $2 = 0 runs only when its
                    // branch is taken.
                    if(branch5) // 0x00425130: bnel $2, $0, 0x00425160
                    {
                        ctx->SetU64(2, ctx->GetU64(0)); // 0x00425134: move $2, $0
                        goto label0;
                    }
                    bool branch6 = ctx->GetS64(3) > 0L;
                    if(branch6) // 0x00425138: bgtzl $3, 0x00425160
                    {
                        ctx->SetU64(2, ctx->GetU64(0)); // 0x0042513C: move $2, $0
                        goto label0;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // 0x00425140: lw $3, 4($29)
                    ctx->SetS32(2, 1); // 0x00425144: addiu $2, $0, 1
                    if(ctx->GetU64(3) == 0UL) // 0x0042514C: movz $2, $4, $3
                    {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    goto label0;
                }
                if(true) // 0x00425150: b 0x00425160
                {
                    ctx->SetS32(2, -2); // 0x00425154: addiu $2, $0, -2
                    goto label0;
                }
            }
            ctx->SetS32(2, -6); // 0x00425158: addiu $2, $0, -6
            if(ctx->GetU64(4) == 0UL) // 0x0042515C: movz $2, $3, $4
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            label0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // 0x00425160: lq $16, 32($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // 0x00425164: ld $ra, 16($29)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // 0x0042516C: addiu $29, $29, 48
            // The epilogue restores $16 and $ra and pops the 48-byte frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        } // 0x00425168: jr $ra
    }
}
