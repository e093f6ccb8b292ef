namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs an object at a0 through its entries. It does nothing and returns 0 when the halfword at
    /// +0x48 is nonzero. The other arguments are a1, t0, and the low 16 bits of a2 and a3, each
    /// sign-extended. Each method-table slot is a signed 16-bit offset added to the object pointer,
    /// followed by a function address.
    /// </summary>
    public static unsafe void sub_001C27B8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the function returns before the frame
        // is allocated. No register or memory state is touched.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001C27B8, ctx, ram)) return;
        // 208-byte frame. 0x00–0x1F hold a local record, 0x20 holds ra, 0x30–0xB0 hold s0–s7 and
        // fp as full 128-bit values, and 0xC0 holds f20. Every restore below uses the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // sll $a2, $a2, 0x10
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // sq $s1, 0xa0($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)160), ctx->GetVec(17));
        // sll $a3, $a3, 0x10
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        // sq $s2, 0x90($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)144), ctx->GetVec(18));
        // addiu $s1, $a0, 0
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        // sq $s3, 0x80($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)128), ctx->GetVec(19));
        // addiu $s2, $a1, 0
        ctx->SetU64(18, ctx->GetU64(5) + 0);
        // sq $s4, 0x70($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)112), ctx->GetVec(20));
        // addiu $s3, $t0, 0
        ctx->SetU64(19, ctx->GetU64(8) + 0);
        // sq $s5, 0x60($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)96), ctx->GetVec(21));
        // sra $s4, $a3, 0x10
        ctx->SetS32(20, (int)(ctx->GetS32(7) >> 16));
        // sq $s0, 0xb0($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)176), ctx->GetVec(16));
        // sq $s6, 0x50($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)80), ctx->GetVec(22));
        // sq $s7, 0x40($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)64), ctx->GetVec(23));
        // sq $fp, 0x30($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48), ctx->GetVec(30));
        // sd $ra, 0x20($sp)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)32), ctx->GetU64(31));
        // swc1 $f20, 0xc0($sp)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)192), ctx->GetFpuBits(20));
        // lh $v0, 0x48($s1)
        ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)72)));
        // bnez $v0
        bool b = !(((ulong)ctx->GetU64(2)) == ((ulong)0));
        // sra $s5, $a2, 0x10
        ctx->SetS32(21, (int)(ctx->GetS32(6) >> 16));
        // The body runs only when the halfword at +0x48 is zero. Otherwise control falls to the
        // shared exit with v0 = 0.
        if (!b)
        {
            // li $v0, 1
            ctx->SetS32(2, 1);
            // addiu $a0, $sp, 0
            ctx->SetU64(4, ctx->GetU64(29) + 0);
            // sw $v0, 0x8($sp)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)8), ctx->GetU32(2));
            // li $a1, 0xffffffff
            ctx->SetS32(5, -1);
            // sh $zero, 0x2($sp)
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)2), (ushort)(ctx->GetU32(0)));
            // addiu $s0, $s1, 0x20
            ctx->SetS32(16, ctx->GetS32(17) + 32);
            // sw $zero, 0x10($sp)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)16), ctx->GetU32(0));
            // jal 0x1e3ac0
            ctx->SetU64(31, 1845296ul);
            // fp keeps object+0x20 because s0 is later reused for the current entry pointer. The
            // sub_001C36E8 calls further down still need object+0x20 in fp.
            ctx->SetU64(30, ctx->GetU64(16) + 0);
            // The local record at sp is passed with a1 = -1. Its word at +8 is 1, and the halfword
            // at +2 and the word at +0x10 are zero.
            sub_001E3AC0(ctx, ram);
            // addiu $a1, $sp, 0
            ctx->SetU64(5, ctx->GetU64(29) + 0);
            // addiu $a0, $s0, 0
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            // move $a2, $zero
            ctx->SetU64(6, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
            // sh $zero, 0x4($sp)
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)4), (ushort)(ctx->GetU32(0)));
            // sb $zero, 0x6($sp)
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)6), (byte)(ctx->GetU32(0)));
            // jal 0x1c34d8
            ctx->SetU64(31, 1845324ul);
            // sb $zero, 0x7($sp)
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)7), (byte)(ctx->GetU32(0)));
            // Called with a0 = object+0x20, a1 = the same record and a2 = 0. The halfword at +4
            // and the bytes at +6 and +7 were cleared first.
            sub_001C34D8(ctx, ram);
            // addiu $a1, $s2, 0
            ctx->SetU64(5, ctx->GetU64(18) + 0);
            // addiu $a2, $s3, 0
            ctx->SetU64(6, ctx->GetU64(19) + 0);
            // addiu $a3, $s4, 0
            ctx->SetU64(7, ctx->GetU64(20) + 0);
            // jal 0x1c25d8
            ctx->SetU64(31, 1845344ul);
            // addiu $a0, $s1, 0
            ctx->SetU64(4, ctx->GetU64(17) + 0);
            // Gets the original a0, a1 and t0, plus the sign-extended low half of a3. For example,
            // a3 = 0x0001FFFF becomes 0xFFFF0000 after the left shift, then -1 after the
            // arithmetic shift.
            sub_001C25D8(ctx, ram);
            // beqz $v0
            bool c = ((ulong)ctx->GetU64(2)) == ((ulong)0);
            // lw $v1, 0x50($s1)
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
            // A nonzero result runs the entry loop. A zero result skips to the single slot-0x70
            // pass below, with v1 already holding the method table.
            if (!c)
            {
                // lh $a0, 0x70($v1)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)112)));
                // lw $v0, 0x74($v1)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)116)));
                uint d = (uint)(ctx->GetU32(2));
                // jalr $v0
                ctx->SetU64(31, 1845368ul);
                // addu $a0, $s1, $a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Calls slot 0x70 with a0 = object + signed offset. With offset 0 the object
                // pointer itself is passed. The returned pointer gets the low 16 bits of the
                // original a2 at +4.
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                // sh $s5, 0x4($v0)
                Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)4), (ushort)ctx->GetU32(21));
                // lui $v0, 0x49
                ctx->SetS32(2, 4784128);
                // lw $a0, 0x0($s1)
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)0)));
                // lw $s7, 0x2414($v0)
                ctx->SetS32(23, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)9236)));
                // lw $s6, 0x18($s1)
                ctx->SetS32(22, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)24)));
                // lwc1 $f20, 0x1c($s1)
                ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)28)));
                // lh $v1, 0x48($a0)
                ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)72)));
                // beqz $v1
                bool e = ((ulong)ctx->GetU64(3)) == ((ulong)0);
                // sw $zero, 0x2414($v0)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)9236), (ushort)(ctx->GetU32(0)));
                // The owner's +0x48 halfword is written only when it is already nonzero.
                if (!e)
                {
                    // sh $zero, 0x48($a0)
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)72), (ushort)(ctx->GetU32(0)));
                }
                // sw $zero, 0x18($s1)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)24), (ushort)(ctx->GetU32(0)));
                // li $s5, 0xffffffff
                ctx->SetS32(21, -1);
                // sw $zero, 0x1c($s1)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)28), (ushort)(ctx->GetU32(0)));
                // lui $s3, 0x51
                ctx->SetS32(19, 5308416);
                // li $s2, 0x1
                ctx->SetS32(18, 1);
                // b
                int f = 1;
                // li $s4, 0x44f
                ctx->SetS32(20, 1103);
                // Always taken. The loop is entered at its fetch step, so sub_001C2A28 never runs
                // before the first entry is obtained from slot 0x70.
                if (f != 0) goto L_001C3390;
                L_001C330C:;
                // jal 0x1c2a28
                ctx->SetU64(31, 1845448ul);
                // addiu $a0, $s1, 0
                ctx->SetU64(4, ctx->GetU64(17) + 0);
                // a1 is the entry fetched last, moved from s0 just before the branch back here.
                sub_001C2A28(ctx, ram);
                // beqz $v0
                if (((ulong)ctx->GetU64(2)) == ((ulong)0))
                {
                    // lw $v1, 0x50($s1)
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                    // Result 0 reloads the method table and fetches the next entry.
                    goto L_001C33F0;
                }
                // bltz $v0
                bool g = ctx->GetS64(2) < 0L;
                // slti $v0, $v0, 0x3
                ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < 3L ? 1 : 0)));
                // A negative result skips this block and reaches L_001C3390, which also fetches
                // the next entry.
                if (!g)
                {
                    // beqz $v0
                    if (((ulong)ctx->GetU64(2)) == ((ulong)0))
                    {
                        // lw $v1, 0x50($s1)
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                        // Results of 3 or more also fetch the next entry. Only 1 and 2 leave the
                        // loop.
                        goto L_001C33F0;
                    }
                    // lw $v0, 0x0($s1)
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)0)));
                    // lh $v1, 0x48($v0)
                    ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)72)));
                    // bnez $v1
                    bool h = !(((ulong)ctx->GetU64(3)) == ((ulong)0));
                    // li $a1, 0x44f
                    ctx->SetS32(5, 1103);
                    // If the owner's +0x48 halfword is zero, flag 1 is set at 0x0050A900. That
                    // address is 0x510000 plus the sign-extended -0x5700, truncated to 32 bits.
                    // Code 1103 is then stored in +0x48.
                    if (!h)
                    {
                        // sw $s2, -0x5700($s3)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + (nuint)4294945024), ctx->GetU32(18));
                        // lw $v0, 0x50($s1)
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                        // sh $s4, 0x48($s1)
                        Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)72), (ushort)(ctx->GetU32(20)));
                        // lh $a0, 0x38($v0)
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)56)));
                        // lw $v1, 0x3c($v0)
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)60)));
                        uint i = (uint)(ctx->GetU32(3));
                        // jalr $v1
                        ctx->SetU64(31, 1845516ul);
                        // addu $a0, $s1, $a0
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        // Slot 0x38 receives the adjusted object in a0 and code 1103 in a1.
                        Castaway.Core.RuntimeDispatcher.CallIndirect(i, ctx, ram);
                        // b
                        int j = 1;
                        // move $v0, $zero
                        ctx->SetU64(2, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                        // Returns 0 straight to the exit. The words at +0x18, +0x1C and 0x492414
                        // stay cleared on this path, because they are put back only on the -1
                        // exit.
                        if (j != 0) goto L_001C34CC;
                    }
                    // jal 0x254488
                    ctx->SetU64(31, 1845536ul);
                    // lw $a0, 0x0($s1)
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)0)));
                    // Used instead of recording 1103 when the owner already has a nonzero +0x48.
                    // It takes the owner pointer. The function then returns 0 with the same fields
                    // left cleared.
                    sub_00254488(ctx, ram);
                    // b
                    int k = 1;
                    // move $v0, $zero
                    ctx->SetU64(2, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                    if (k != 0) goto L_001C34CC;
                }
                // Reloads the table because the calls in the loop body may change the word at
                // +0x50.
                L_001C3390:;
                // lw $v1, 0x50($s1)
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                L_001C33F0:;
                // lh $a0, 0x70($v1)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)112)));
                // lw $v0, 0x74($v1)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)116)));
                uint l = (uint)(ctx->GetU32(2));
                // jalr $v0
                ctx->SetU64(31, 1845564ul);
                // addu $a0, $s1, $a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Fetches the next entry through slot 0x70. s0 holds it across the call to
                // sub_001E3AA0.
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                // move $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + 0);
                // jal 0x1e3aa0
                ctx->SetU64(31, 1845576ul);
                // addiu $a0, $s0, 0
                ctx->SetU64(4, ctx->GetU64(16) + 0);
                // A result of -1 ends the loop. s5 was reset to -1 only after its original value
                // had been written to the slot-0x70 result.
                sub_001E3AA0(ctx, ram);
                // bne $v0, $s5
                bool m = !(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(21)));
                // move $a1, $s0
                ctx->SetU64(5, ctx->GetU64(16) + 0);
                if (m)
                {
                    // Any other result processes this entry with sub_001C2A28.
                    goto L_001C330C;
                }
                // jal 0x1e3aa0
                ctx->SetU64(31, 1845592ul);
                // move $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + 0);
                // On the -1 exit, sub_001E3AA0 runs once more on the last entry, then sub_001C36E8
                // runs on object+0x20 from fp.
                sub_001E3AA0(ctx, ram);
                // jal 0x1c36e8
                ctx->SetU64(31, 1845600ul);
                // move $a0, $fp
                ctx->SetU64(4, ctx->GetU64(30) + 0);
                sub_001C36E8(ctx, ram);
                // lw $v0, 0x50($s1)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                // lh $a0, 0x40($v0)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)64)));
                // lw $a1, 0x44($v0)
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)68)));
                uint n = (uint)(ctx->GetU32(5));
                // jalr $a1
                ctx->SetU64(31, 1845620ul);
                // addu $a0, $s1, $a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Slot 0x40 (offset at 0x40, address at 0x44).
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(5), ctx, ram);
                // lw $v1, 0x50($s1)
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                // lh $a0, 0xa0($v1)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)160)));
                // lw $v0, 0xa4($v1)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)164)));
                uint o = (uint)(ctx->GetU32(2));
                // jalr $v0
                ctx->SetU64(31, 1845640ul);
                // addu $a0, $s1, $a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Slot 0xA0. Its v0 is the function's result, because the jump below skips the
                // clearing of v0.
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                // swc1 $f20, 0x1c($s1)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)28), ctx->GetFpuBits(20));
                // lui $v1, 0x49
                ctx->SetS32(3, 4784128);
                // sw $s6, 0x18($s1)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)24), ctx->GetU32(22));
                // b
                int p = 1;
                // sw $s7, 0x2414($v1)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)9236), ctx->GetU32(23));
                // The saved words at +0x18, +0x1C and 0x492414 are written back here, and only
                // here.
                if (p != 0) goto L_001C34CC;
            }
            // lh $a0, 0x70($v1)
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)112)));
            // lw $v0, 0x74($v1)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)116)));
            // Reached when sub_001C25D8 returned zero. Slot 0x70 is called once, with no loop.
            uint q = (uint)(ctx->GetU32(2));
            // jalr $v0
            ctx->SetU64(31, 1845676ul);
            // addu $a0, $s1, $a0
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            // A nonzero result calls slot 0x70 a second time and hands that result to
            // sub_001E3AA0.
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // beqz $v0
            if (((ulong)ctx->GetU64(2)) != ((ulong)0))
            {
                // lw $v1, 0x50($s1)
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
                // lh $a0, 0x70($v1)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)112)));
                // lw $v0, 0x74($v1)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)116)));
                uint r = (uint)(ctx->GetU32(2));
                // jalr $v0
                ctx->SetU64(31, 1845704ul);
                // addu $a0, $s1, $a0
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                // jal 0x1e3aa0
                ctx->SetU64(31, 1845712ul);
                // move $a0, $v0
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                sub_001E3AA0(ctx, ram);
            }
            // jal 0x1c36e8
            ctx->SetU64(31, 1845720ul);
            // addiu $a0, $s0, 0
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            // s0 still holds object+0x20 on this path.
            sub_001C36E8(ctx, ram);
            // lw $v0, 0x50($s1)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)80)));
            // lh $a0, 0x40($v0)
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)64)));
            // lw $v1, 0x44($v0)
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)68)));
            uint s = (uint)(ctx->GetU32(3));
            // jalr $v1
            ctx->SetU64(31, 1845740ul);
            // addu $a0, $s1, $a0
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        }
        // move $v0, $zero
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
        // Shared exit. The saved registers are reloaded from the same offsets used in the
        // prologue.
        L_001C34CC:;
        // lq $s0, 0xb0($sp)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)176)));
        // lq $s1, 0xa0($sp)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)160)));
        // lq $s2, 0x90($sp)
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)144)));
        // lq $s3, 0x80($sp)
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)128)));
        // lq $s4, 0x70($sp)
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)112)));
        // lq $s5, 0x60($sp)
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)96)));
        // lq $s6, 0x50($sp)
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)80)));
        // lq $s7, 0x40($sp)
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)64)));
        // lq $fp, 0x30($sp)
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48)));
        // ld $ra, 0x20($sp)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)32)));
        // lwc1 $f20, 0xc0($sp)
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)192)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // The dispatcher is told the return target in ra after sp is restored.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Processes entry a1 for object a0. It returns 2 after storing an error code in +0x48, setting
    /// the word at 0x0050A900 to 1 and calling slot 0x38 with the code in a1. It returns 1 for a
    /// null entry when slot 0xB8 reports zero. Other paths return 0 or a callee's result.
    /// </summary>
    public static unsafe void sub_001C2A28(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001C2A28, ctx, ram)) return;
        // 64-byte frame. The word at sp+0 receives output from sub_001E85F8, ra sits at 0x10, s1
        // at 0x20 and s0 at 0x30.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s0, 0x30($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48), ctx->GetVec(16));
        // sq $s1, 0x20($sp)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)32), ctx->GetVec(17));
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(0));
        // addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(0));
        // bnez $s1
        bool b = !(((ulong)ctx->GetU64(17)) == ((ulong)0));
        // sd $ra, 0x10($sp)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)16), ctx->GetU64(31));
        // Null entry path.
        if (!b)
        {
            // lw $v1, 0x50($s0)
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
            // lh $a0, 0xb8($v1)
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)184)));
            // lw $v0, 0xbc($v1)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)188)));
            uint c = (uint)(ctx->GetU32(2));
            // jalr $v0
            ctx->SetU64(31, 1845848ul);
            // addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // Slot 0xB8 (offset at 0xB8, address at 0xBC) is asked about the object.
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // beqz $v0
            bool d = ((ulong)ctx->GetU64(2)) == ((ulong)0);
            // lui $a0, 0x51
            ctx->SetS32(4, 5308416);
            // A nonzero answer records error 1102 and returns 2.
            if (!d)
            {
                // li $v0, 0x1
                ctx->SetS32(2, 1);
                // sw $v0, -0x5700($a0)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)4294945024), ctx->GetU32(2));
                // li $v1, 0x44e
                ctx->SetS32(3, 1102);
                // lw $v0, 0x50($s0)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
                // b
                int e = 1;
                // li $a1, 0x44e
                ctx->SetS32(5, 1102);
                if (e != 0) goto L_001C2BDC;
            }
            // b
            int f = 1;
            // li $v0, 0x1
            ctx->SetS32(2, 1);
            // A zero answer returns 1 without touching +0x48.
            if (f != 0) goto L_001C2BF4;
        }
        else
        {
            // lw $v0, 0x10($s1)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)16)));
            // bnez $v0
            if (!(((ulong)ctx->GetU64(2)) == ((ulong)0)))
            {
                // lhu $v0, 0x2($s1)
                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)2)));
            }
            else
            {
                // addiu $s1, $s0, 0x20
                ctx->SetS32(17, ctx->GetS32(16) + (short)0x20);
                // jal 0x1e3a88
                ctx->SetU64(31, 1845912ul);
                // addu $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0));
                // s1 is replaced by object+0x20 here, because the entry pointer is not used again
                // on this path.
                sub_001E3A88(ctx, ram);
                // slti $v0, $v0, 0x2
                ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < 2L ? 1 : 0)));
                // beqz $v0
                bool g = ((ulong)ctx->GetU64(2)) == ((ulong)0);
                // lui $a0, 0x51
                ctx->SetS32(4, 5308416);
                // Signed compare, so negative counts also count as below 2 and record error 1001.
                if (!g)
                {
                    // li $v0, 0x1
                    ctx->SetS32(2, 1);
                    // sw $v0, -0x5700($a0)
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)4294945024), ctx->GetU32(2));
                    // li $v1, 0x3e9
                    ctx->SetS32(3, 1001);
                    // lw $v0, 0x50($s0)
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
                    // b
                    int h = 1;
                    // li $a1, 0x3e9
                    ctx->SetS32(5, 1001);
                    if (h != 0) goto L_001C2BDC;
                }
                // jal 0x1c36e8
                ctx->SetU64(31, 1845960ul);
                // move $a0, $s1
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0));
                sub_001C36E8(ctx, ram);
                // lw $v0, 0x50($s0)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
                // lh $a0, 0x40($v0)
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)64)));
                // lw $v1, 0x44($v0)
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)68)));
                uint i = (uint)(ctx->GetU32(3));
                // jalr $v1
                ctx->SetU64(31, 1845980ul);
                // addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
                // b
                int j = 1;
                // move $v0, $zero
                ctx->SetU64(2, (ulong)(0 + (ulong)(0)));
                // Returns 0 after sub_001C36E8 on object+0x20 and slot 0x40.
                if (j != 0) goto L_001C2BF4;
            }
            // sltiu $v0, $v0, 0xfb
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2) < 251ul ? 1 : 0)));
            // beqz $v0
            bool k = ((ulong)ctx->GetU64(2)) == ((ulong)0);
            // addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0));
            // The id was zero-extended, so the compare is unsigned. For example, 250 continues to
            // the lookup, while 251 through 65535 go to sub_001C2E18.
            if (k)
            {
                goto L_001C2BD4;
            }
            // jal 0x1e3aa0
            ctx->SetU64(31, 1846008ul);
            // sw $zero, 0x0($sp)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)0), (ushort)(ctx->GetU32(0)));
            // sp+0 is zeroed first, and its address is passed in a3 to sub_001E85F8.
            sub_001E3AA0(ctx, ram);
            // lw $a0, 0x10($s1)
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)16)));
            // move $a1, $v0
            ctx->SetU64(5, ctx->GetU64(2) + (ulong)(0));
            // lh $a2, 0x2($s1)
            ctx->SetS32(6, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + (nuint)2)));
            // jal 0x1e85f8
            ctx->SetU64(31, 1846028ul);
            // addiu $a3, $sp, 0x0
            ctx->SetU64(7, ctx->GetU64(29) + (ulong)(0));
            // Args: a0 = word at entry+0x10, a1 = result of sub_001E3AA0, a2 = id sign-extended
            // from entry+2, a3 = sp.
            sub_001E85F8(ctx, ram);
            // beqz $v0
            bool l = !(((ulong)ctx->GetU64(2)) == ((ulong)0));
            // lui $a0, 0x51
            ctx->SetS32(4, 5308416);
            // A zero result records error 1102.
            if (!l)
            {
                // li $v0, 0x1
                ctx->SetS32(2, 1);
                // sw $v0, -0x5700($a0)
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)4294945024), ctx->GetU32(2));
                // li $v1, 0x44e
                ctx->SetS32(3, 1102);
                // lw $v0, 0x50($s0)
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
                // b
                int m = 1;
                // li $a1, 0x44e
                ctx->SetS32(5, 1102);
                if (m != 0) goto L_001C2BDC;
            }
            // lw $v0, 0x18($s0)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)24)));
            // addiu $v0, $v0, 0x1
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            // sw $v0, 0x18($s0)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)24), ctx->GetU32(2));
            // lui $v1, 0x49
            ctx->SetS32(3, 4784128);
            // lh $a0, 0x2418($v1)
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (nuint)9240)));
            // slt $v0, $v0, $a0
            ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
            // bnez $v0
            bool n = !(((ulong)ctx->GetU64(2)) == ((ulong)0));
            // lui $a0, 0x51
            ctx->SetS32(4, 5308416);
            // The count at +0x18 is stored before the compare, so it stays raised even when error
            // 1101 follows. For example, with a limit of 4 and a count of 3, the new count 4 is
            // not below 4, so 1101 is recorded.
            if (n)
            {
                goto L_001C2B9C;
            }
            // li $v0, 0x1
            ctx->SetS32(2, 1);
            // sw $v0, -0x5700($a0)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (nuint)4294945024), ctx->GetU32(2));
            // li $v1, 0x44d
            ctx->SetS32(3, 1101);
            // lw $v0, 0x50($s0)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)80)));
            // li $a1, 0x44d
            ctx->SetS32(5, 1101);
        }
        // Shared error tail. v1 and a1 hold the code and v0 holds the method table. Only the low
        // 16 bits of the code reach +0x48.
        L_001C2BDC:;
        // sh $v1, 0x48($s0)
        Castaway.Core.Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + (nuint)72), (ushort)(ctx->GetU32(3)));
        // lh $a0, 0x38($v0)
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)56)));
        // lw $v1, 0x3c($v0)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (nuint)60)));
        uint o = (uint)(ctx->GetU32(3));
        // jalr $v1
        ctx->SetU64(31, 1846140ul);
        // addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        // b
        int p = 1;
        // li $v0, 0x2
        ctx->SetS32(2, 2);
        // Every error path returns 2.
        if (p != 0) goto L_001C2BF4;
        // The word written by sub_001E85F8 is read as a pointer to a halfword.
        L_001C2B9C:;
        // lw $a2, 0x0($sp)
        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)0)));
        // lhu $v0, 0x0($a2)
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + (nuint)0)));
        // andi $v0, $v0, 0x7fff
        ctx->SetU64(2, (ctx->GetU64(2) & (ulong)((ulong)(ulong)(uint)32767)));
        // slti $v0, $v0, 0x100
        ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < 256L ? 1 : 0)));
        // bnez $v0
        bool q = !(((ulong)ctx->GetU64(2)) == ((ulong)0));
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0));
        // Bit 15 is ignored. For example, 0x80FF gives 255 and goes to sub_001C2CE8, while 0x8105
        // gives 261 and goes to sub_001C2BE0.
        if (!q)
        {
            // jal 0x1c2be0
            ctx->SetU64(31, 1846180ul);
            // addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));
            sub_001C2BE0(ctx, ram);
            // b
            int r = 1;
            // lq $s0, 0x30($sp)
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48)));
            // s0 was reloaded inside the branch, so the jump skips that reload. v0 is the callee's
            // result.
            if (r != 0) goto L_001C2BC4;
        }
        else
        {
            // jal 0x1c2ce8
            ctx->SetU64(31, 1846196ul);
            // addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));
            sub_001C2CE8(ctx, ram);
            // b
            int s = 1;
            // lq $s0, 0x30($sp)
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48)));
            if (s != 0) goto L_001C2BC4;
        }
        // Ids of 251 or more. The result of sub_001C2E18 is returned.
        L_001C2BD4:;
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(0));
        // jal 0x1c2e18
        ctx->SetU64(31, 1846216ul);
        // addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(0));
        sub_001C2E18(ctx, ram);
        L_001C2BF4:;
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)48)));
        // ra and s1 are reloaded here on every path.
        L_001C2BC4:;
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)32)));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (nuint)16)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
