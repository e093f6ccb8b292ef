using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    /// <summary>
    /// Each routine is a static method over a CpuContext and a raw pointer to emulated RAM.
    /// Registers live in ctx and every load and store goes through Ps2Memory, which is why the
    /// class is unsafe.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>0x002B4590: addiu $29, $29, -0x00A0</summary>
        public static void sub_002B4590(CpuContext* ctx, byte* ram)
        {
            // 2835856 is 0x002B4590, this routine's own address. When CheckEntry returns true the
            // method leaves before sp or any register changes. The frame is 160 bytes: $18, $17
            // and $16 are saved as full 128-bit values at +112, +128 and +144, $31 at +96, and a
            // 40-byte record is built at sp+0.
            if (RuntimeDispatcher.CheckEntry(2835856, ctx, ram)) return;
            // 0x002B4590: addiu $29, $29, -0x00A0
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -160));

            // 0x002B4594: sq $17, 0x0080($29)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128), ctx->GetVec(17));

            // 0x002B4598: sq $16, 0x0090($29)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144), ctx->GetVec(16));

            // 0x002B459C: daddu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

            // 0x002B45A0: sq $18, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112), ctx->GetVec(18));

            // 0x002B45A4: daddu $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

            // 0x002B45A8: daddu $18, $6, $0
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));

            // 0x002B45AC: sd $31, 0x0060($29)
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96), ctx->GetU64(31));

            // 0x002B45B0: jal 0x00176738
            ctx->SetU64(31, 2835896ul);
            // 0x002B45B4: or $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            {
                // The delay-slot move above has already set $4 to sp, so this call gets the record
                // base. 2835896 is 0x002B45B8, the instruction after the delay slot. Record word
                // +12 becomes 0x002C0000 - 0x798 = 0x002BF868.
                sub_00176738(ctx, ram);
                // 0x002B45B8: lui $3, 0x002C
                ctx->SetS32(3, (int)((int)2883584));

                // 0x002B45BC: sw $0, 0x0004($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 4), ctx->GetU32(0));

                // 0x002B45C0: addiu $3, $3, -0x0798
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -1944));

                // 0x002B45C4: sw $17, 0x0008($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 8), ctx->GetU32(17));

                // 0x002B45C8: sw $3, 0x000C($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 12), ctx->GetU32(3));
            }

            // 0x002B45CC: sw $0, 0x0020($29)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetU32(0));

            // 0x002B45D0: beq $16, $0, 0x002B45EC
            bool _flag_0 = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x002B45D4: sw $18, 0x0024($29)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 36), ctx->GetU32(18));
            // The store to sp+36 sits in the branch delay slot, so it runs on both paths. With $16
            // zero, word +24 is 0 and word +20 comes from a chain of three loads starting at
            // 0x00510000 + 0x4EB4 = 0x00514EB4.
            if (!_flag_0)
            {
                // 0x002B45D8: lw $2, 0x0004($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 4)));

                // 0x002B45DC: lw $3, 0x0014($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20)));

                // 0x002B45E0: sw $2, 0x0018($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 24), ctx->GetU32(2));

                // _d0 is always 1, so this branch is always taken. Its delay-slot store to sp+20
                // has to run first, which is why it sits between the flag and the goto.
                int _d0 = 1;
                // 0x002B45E4: b 0x002B4604
                // 0x002B45E8: sw $3, 0x0014($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 20), ctx->GetU32(3));
                if (_d0 != 0) goto label_55;
            }
            // 0x002B45EC: lui $2, 0x0051
            ctx->SetS32(2, (int)((int)5308416));

            // 0x002B45F0: lw $3, 0x4EB4($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 20148)));

            // 0x002B45F4: lw $4, 0x0000($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 0)));

            // 0x002B45F8: lw $2, 0x0000($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 0)));

            // 0x002B45FC: sw $0, 0x0018($29)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 24), ctx->GetU32(0));

            // 0x002B4600: sw $2, 0x0014($29)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 20), ctx->GetU32(2));

        // Both paths meet here with record words +20 and +24 filled.
        label_55:;
            // 0x002B4604: beq $16, $0, 0x002B4670
            bool _flag_1 = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x002B4608: or $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // $2 was cleared in the delay slot, so a zero $16 passes 0 to the call at label_57.
            if (!_flag_1)
            {
                // 0x002B460C: lw $3, 0x0000($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 0)));
                // 0x002B4610: sltiu $2, $3, 0x0005
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) < 5 ? 1 : 0));

                // 0x002B4614: beq $2, $0, 0x002B466C
                bool _flag_2 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x002B4618: lui $2, 0x004D
                ctx->SetS32(2, (int)((int)5046272));
                // The unsigned compare against 5 limits the kind word at $16+0 to 0..4. A negative
                // word sign-extends to a huge value and fails too, ending at label_54 with $2 = 0.
                if (!_flag_2)
                {
                    // 0x002B461C: sll $3, $3, 2
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));

                    // 0x002B4620: addiu $2, $2, -0x27F0
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -10224));

                    // 0x002B4624: addu $3, $3, $2
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));

                    // 0x002B4628: lw $4, 0x0000($3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 0)));
                    // The table base is 0x004D0000 - 0x27F0 = 0x004CD810, one word per kind, so
                    // kind 3 reads 0x004CD81C. That word is a code address, matched against the
                    // four targets in this routine.
                    uint _jt_252 = (uint)ctx->GetU32(4);
                    // The split at 0x002B4644 only halves the case list. Each switch still needs
                    // an exact match.
                    if (_jt_252 <= 0x002B4644)
                    {
                        switch (_jt_252)
                        {
                             // Jump table entry -> 0x002B4634
                            case 0x002B4634:
                                goto label_51;
                             // Jump table entry -> 0x002B4644
                            case 0x002B4644:
                                goto label_52;
                        }
                    }
                    else
                    {
                        switch (_jt_252)
                        {
                             // Jump table entry -> 0x002B4658
                            case 0x002B4658:
                                goto label_53;
                             // Jump table entry -> 0x002B466C
                            case 0x002B466C:
                                goto label_54;
                        }
                    }
                    // Any other table value hands control to the dispatcher and this method
                    // returns at once. The restore code at the end does not run on this path.
                    RuntimeDispatcher.JumpIndirect(_jt_252, ctx, ram);
                    return;

                // This handler calls sub_002E8AE0 with the word at $16+20, and its $2 becomes the
                // value passed on. 2836028 is 0x002B463C.
                label_51:;
                    // 0x002B4634: jal 0x002E8AE0
                    ctx->SetU64(31, 2836028ul);
                    // 0x002B4638: lw $4, 0x0014($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20)));
                    {
                        sub_002E8AE0(ctx, ram);
                    }

                    // 0x002B463C: b 0x002B4670
                    goto label_57;

                // This loads the pointer at $16+20. A zero pointer leaves $2 = 0; otherwise $2 is
                // the word at pointer+4.
                label_52:;
                    // 0x002B4644: lw $5, 0x0014($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20)));

                    // 0x002B4648: beq $5, $0, 0x002B4670
                    bool _flag_3 = ctx->GetU64(5) == ctx->GetU64(0);
                    // 0x002B464C: or $2, $0, $0
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_flag_3) goto label_57;

                    // This branch is always taken. The load into $2 is its delay slot, so it runs
                    // before the jump.
                    int _d2 = 1;
                    // 0x002B4650: b 0x002B4670
                    // 0x002B4654: lw $2, 0x0004($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 4)));
                    if (_d2 != 0) goto label_57;

                // Same as label_52, but reads the word at pointer+0.
                label_53:;
                    // 0x002B4658: lw $5, 0x0014($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20)));

                    // 0x002B465C: beq $5, $0, 0x002B4670
                    bool _flag_4 = ctx->GetU64(5) == ctx->GetU64(0);
                    // 0x002B4660: or $2, $0, $0
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_flag_4) goto label_57;

                    int _d3 = 1;
                    // 0x002B4664: b 0x002B4670
                    // 0x002B4668: lw $2, 0x0000($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 0)));
                    if (_d3 != 0) goto label_57;
                }

            // Kinds 5 and up, and table entries that point here, yield $2 = 0.
            label_54:;
                // 0x002B466C: or $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

        // $2 holds the value picked by kind and is passed in $4. 2836088 is 0x002B4678.
        label_57:;
            // 0x002B4670: jal 0x00176768
            ctx->SetU64(31, 2836088ul);
            // 0x002B4674: or $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            {
                // The result is stored at record +28. Storing $18 into $17+244 is a delay slot, so
                // it happens whether $18 is zero or not.
                sub_00176768(ctx, ram);
                // 0x002B4678: sw $2, 0x001C($29)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 28), ctx->GetU32(2));

                // 0x002B467C: beq $18, $0, 0x002B4690
                bool _flag_5 = ctx->GetU64(18) == ctx->GetU64(0);
                // 0x002B4680: sw $18, 0x00F4($17)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 244), ctx->GetU32(18));
                // A non-zero $18 selects mode 4 and zero selects 7. Both paths load $3 from
                // $17+576.
                if (!_flag_5)
                {
                    // 0x002B4684: lw $3, 0x0240($17)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 576)));

                    int _d4 = 1;
                    // 0x002B4688: b 0x002B4698
                    // 0x002B468C: addiu $2, $0, 0x0004
                    ctx->SetS32(2, (int)(0 + 4));
                    if (_d4 != 0) goto label_63;
                }
                // 0x002B4690: lw $3, 0x0240($17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 576)));

                // 0x002B4694: addiu $2, $0, 0x0007
                ctx->SetS32(2, (int)(0 + 7));
            }

        // The store of the mode into $3+184 is the call's delay slot, so it lands before
        // sub_00177FC8 runs.
        label_63:;
            // 0x002B4698: jal 0x00177FC8
            ctx->SetU64(31, 2836128ul);
            // 0x002B469C: sw $2, 0x00B8($3)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 184), ctx->GetU32(2));
            {
                // $17 is replaced by the result of sub_00177FC8, so the first argument is no
                // longer held. $16 is reloaded from record +4 and used as a slot number.
                sub_00177FC8(ctx, ram);
                // 0x002B46A0: lw $16, 0x0004($29)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 4)));

                // 0x002B46A4: daddu $17, $2, $0
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                // 0x002B46A8: daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                // 0x002B46AC: jal 0x00178038
                ctx->SetU64(31, 2836148ul);
                // 0x002B46B0: daddu $5, $16, $0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                {
                    // A zero result skips to the end with $7 = 0, so the method returns 0.
                    sub_00178038(ctx, ram);
                    // 0x002B46B4: beq $2, $0, 0x002B46D4
                    bool _flag_6 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0x002B46B8: addiu $2, $0, 0x0001
                    ctx->SetS32(2, (int)(0 + 1));
                    // The mask is 1 << (slot & 31) cut to 8 bits, so slot 3 gives 0x08 and only
                    // slots 0..7 give a non-zero mask. For slot 8 or higher the test always finds
                    // the bit clear, and the byte at +60 is written back unchanged.
                    if (!_flag_6)
                    {
                        // 0x002B46BC: lbu $4, 0x003C($17)
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(17) + 60)));

                        // 0x002B46C0: sllv $2, $2, $16
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31)));

                        // 0x002B46C4: andi $2, $2, 0x00FF
                        ctx->SetU64(2, ctx->GetU64(2) & 255);

                        // 0x002B46C8: and $3, $4, $2
                        ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                        // 0x002B46CC: beq $3, $0, 0x002B46DC
                        bool _flag_7 = ctx->GetU64(3) == ctx->GetU64(0);
                        // 0x002B46D0: or $2, $2, $4
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        // A set bit falls through to return 0. A clear bit goes on with $2 = mask
                        // | old byte.
                        if (_flag_7) goto label_74;
                    }

                    int _d5 = 1;
                    // 0x002B46D4: b 0x002B4784
                    // 0x002B46D8: or $7, $0, $0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_d5 != 0) goto label_75;

                // The updated slot byte is stored in the delay slot, before sub_003C03B0 runs. 40
                // is the size of the record copied into that call's result.
                label_74:;
                    // 0x002B46DC: addiu $4, $0, 0x0028
                    ctx->SetS32(4, (int)(0 + 40));

                    // 0x002B46E0: jal 0x003C03B0
                    ctx->SetU64(31, 2836200ul);
                    // 0x002B46E4: sb $2, 0x003C($17)
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(17) + 60), (byte)ctx->GetU32(2));
                    {
                        // From here $2 serves as the base of the new 40-byte block.
                        sub_003C03B0(ctx, ram);
                        // 0x002B46E8: jal 0x00176738
                        ctx->SetU64(31, 2836208ul);
                        // 0x002B46EC: or $4, $2, $0
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // After this call, the word at block+16 is saved and the 40 bytes at sp+0
                        // are copied with ldl/ldr pairs, so neither side needs 8-byte alignment.
                        // Then +16 is put back, so the block takes the record everywhere except
                        // +16. The pair (block word 0, block address) goes to *($17+44) + slot*8;
                        // slot 2 lands at offset 16.
                        sub_00176738(ctx, ram);
                        // 0x002B46F0: lw $3, 0x0010($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 16)));

                        // 0x002B46F4: sll $6, $16, 3
                        ctx->SetS32(6, (int)((uint)ctx->GetU32(16) << 3));

                        // 0x002B46F8: addiu $7, $0, 0x0001
                        ctx->SetS32(7, (int)(0 + 1));

                        // 0x002B46FC: sw $3, 0x0030($29)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetU32(3));

                        // 0x002B4700: ldl $3, 0x0007($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + 7));

                        // 0x002B4704: ldr $3, 0x0000($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + 0));

                        // 0x002B4708: ldl $4, 0x000F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + 15));

                        // 0x002B470C: ldr $4, 0x0008($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + 8));

                        // 0x002B4710: ldl $5, 0x0017($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + 23));

                        // 0x002B4714: ldr $5, 0x0010($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + 16));

                        // 0x002B4718: ldl $8, 0x001F($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((uint)ctx->GetU32(29) + 31));

                        // 0x002B471C: ldr $8, 0x0018($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((uint)ctx->GetU32(29) + 24));

                        // 0x002B4720: sdl $3, 0x0007($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + 7));

                        // 0x002B4724: sdr $3, 0x0000($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + 0));

                        // 0x002B4728: sdl $4, 0x000F($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + 15));

                        // 0x002B472C: sdr $4, 0x0008($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + 8));

                        // 0x002B4730: sdl $5, 0x0017($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + 23));

                        // 0x002B4734: sdr $5, 0x0010($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + 16));

                        // 0x002B4738: sdl $8, 0x001F($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((uint)ctx->GetU32(2) + 31));

                        // 0x002B473C: sdr $8, 0x0018($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((uint)ctx->GetU32(2) + 24));

                        // 0x002B4740: ldl $3, 0x0027($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + 39));

                        // 0x002B4744: ldr $3, 0x0020($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + 32));

                        // 0x002B4748: sdl $3, 0x0027($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + 39));

                        // 0x002B474C: sdr $3, 0x0020($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + 32));

                        // 0x002B4750: lw $4, 0x0030($29)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));

                        // 0x002B4754: lw $5, 0x0000($2)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 0)));

                        // 0x002B4758: sw $4, 0x0010($2)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 16), ctx->GetU32(4));

                        // 0x002B475C: lw $3, 0x002C($17)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 44)));

                        // 0x002B4760: sw $5, 0x0040($29)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetU32(5));

                        // 0x002B4764: addu $3, $3, $6
                        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(6)));

                        // 0x002B4768: sw $2, 0x0044($29)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 68), ctx->GetU32(2));

                        // 0x002B476C: sw $5, 0x0050($29)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetU32(5));

                        // 0x002B4770: sw $2, 0x0054($29)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 84), ctx->GetU32(2));

                        // 0x002B4774: ldl $2, 0x0047($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + 71));

                        // 0x002B4778: ldr $2, 0x0040($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + 64));

                        // 0x002B477C: sdl $2, 0x0007($3)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(3) + 7));

                        // 0x002B4780: sdr $2, 0x0000($3)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(3) + 0));
                    }

                // $7 is 1 when a block was copied and its slot entry written. It is 0 when
                // sub_00178038 returned 0 or the bit was already set.
                label_75:;
                }
            }

            // 0x002B4784: lui $3, 0x004B
            ctx->SetS32(3, (int)((int)4915200));

            // 0x002B4788: lq $16, 0x0090($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144)));

            // 0x002B478C: addiu $3, $3, 0x16D8
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 5848));

            // 0x002B4790: lq $17, 0x0080($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128)));

            // 0x002B4794: lq $18, 0x0070($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112)));

            // 0x002B4798: or $2, $7, $0
            ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));

            // 0x002B479C: ld $31, 0x0060($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96)));

            // 0x002B47A0: sw $3, 0x0010($29)
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetU32(3));

            // 0x002B47A4: jr $31
            // 0x002B47A8: addiu $29, $29, 0x00A0
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 160));

            // By now $2 = $7, $16-$18 and $31 are restored, and sp is back up by 160. The word
            // 0x004B0000 + 0x16D8 = 0x004B16D8 was written into the released frame at sp+16.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
