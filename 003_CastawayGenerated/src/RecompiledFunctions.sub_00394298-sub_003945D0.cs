using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;


namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds an object from the descriptor behind r5, passes r4 and r6 through, and returns it in
    /// r2. A local slot at sp+0x20 holds a counted reference. It starts as the shared record at
    /// 0x49F628 (0x4A0000 - 0x9D8) with its 16-bit count bumped, and it is dropped again before
    /// return.
    /// </summary>
    public unsafe static void sub_00394298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394298, ctx, ram)) return;
        ctx->SetS32(7, unchecked((int)0x004A0000));     // lui $r7, 0x4a
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x90)));    // addiu $r29, $r29, -0x90
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + unchecked((uint)-0x9D8)));      // lhu $r3, -0x9d8($r7)
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(7) - 0x9D8)));   // addiu $r2, $r7, -0x9d8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16));  // sq $r16[0x0], 0x80($r29)
        // r8 stays 0 unless the flag-0x20 path runs, which sets it to the slot address.
        // sub_00393850 therefore gets either 0 or the slot's address.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));    // daddu $r8, $r0, $r0
        ctx->SetS32(3, ctx->GetS32(3) + 1);     // addiu $r3, $r3, 0x1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17));  // sq $r17[0x0], 0x70($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18));  // sq $r18[0x0], 0x60($r29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));   // daddu $r17, $r5, $r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19));  // sq $r19[0x0], 0x50($r29)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));   // daddu $r18, $r4, $r0
        // The return address is saved because every call below loads r31 with its own return
        // point.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(31));   // sd $r31, 0x40($r29)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));   // daddu $r19, $r6, $r0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(2));    // sw $r2, 0x20($r29)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + unchecked((uint)-0x9D8), (ushort)ctx->GetU32(3));  // sh $r3, -0x9d8($r7)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));    // lw $r3, 0x0($r17)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4)));   // lw $r2, 0x4($r3)
        // Only bit 0x20 of the word at offset 4, in the record behind *r5, decides whether the
        // slot's record is replaced.
        ctx->SetU64(2, ctx->GetU64(2) & 32UL); // andi $r2, $r2, 0x20
        bool branchCondition = ctx->GetU64(2) == ctx->GetU64(0);    // beq $r2, $r0, L_00394368
        // This runs in the delay slot, so r16 points at the slot on both paths. It is overwritten
        // by the call result later.
        ctx->SetS32(16, ctx->GetS32(29) + 32);  // addiu $r16, $r29, 0x20
        if (!branchCondition)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x34)));  // lw $r5, 0x34($r3)
            ctx->SetU64(31, 3752696UL); // dla $r31, L_003942f8
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 48)));     // addiu $r4, $r29, 0x30
            sub_003B5168(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));   // lw $r3, 0x30($r29)
            ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));   // lhu $r2, 0x0($r3)
            // The new record gains a count before the slot's old record loses one. If both are the
            // same record, the reverse order could free it while it is still in use.
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $r2, $r2, 0x1
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));   // sh $r2, 0x0($r3)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));   // lw $r5, 0x20($r29)
            ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));   // lhu $r2, 0x0($r5)
            ctx->SetS32(2, ctx->GetS32(2) + -1);    // addiu $r2, $r2, -0x1
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL); // andi $r3, $r2, 0xffff
            // Counts are 16 bits, so the zero test masks with 0xFFFF. A count of 0 dropped to -1
            // reads 0xFFFF here and is not freed.
            branchCondition = !(ctx->GetU64(3) == ctx->GetU64(0));      // bne $r3, $r0, L_00394334
            // This store sits in the branch delay slot, so the decremented count is written
            // whether or not it reached zero.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));   // sh $r2, 0x0($r5)
            if (!branchCondition)
            {
                // A zero count frees the record. r4 is the word at 0x529918 (0x530000 - 0x66E8),
                // and r6 is the halfword at offset 4 plus 9, so 23 gives 32.
                ctx->SetZ32(6, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));  // lhu $r6, 0x4($r5)
                ctx->SetS32(2, 5439488);    // lui $r2, 0x53
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-0x66E8))));  // lw $r4, -0x66e8($r2)
                ctx->SetU64(31, 3752756UL); // dla $r31, L_00394334
                ctx->SetS32(6, ctx->GetS32(6) + 9);     // addiu $r6, $r6, 0x9
                sub_003AD7F8(ctx, ram);
            }
            // The slot takes the record left at sp+0x30. The +1 above and the -1 below cancel, so
            // its count ends where sub_003B5168 left it.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));  // lw $r5, 0x30($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(5));  // sw $r5, 0x20($r29)
            ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));   // lhu $r2, 0x0($r5)
            ctx->SetS32(2, ctx->GetS32(2) + -1);    // addiu $r2, $r2, -0x1
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL); // andi $r3, $r2, 0xffff
            branchCondition = !(ctx->GetU64(3) == ctx->GetU64(0));      // bne $r3, $r0, L_00394364
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));   // sh $r2, 0x0($r5)
            if (!branchCondition)
            {
                ctx->SetZ32(6, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));  // lhu $r6, 0x4($r5)
                ctx->SetS32(2, 5439488);    // lui $r2, 0x53
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-0x66E8))));  // lw $r4, -0x66e8($r2)
                ctx->SetU64(31, 3752804UL); // dla $r31, L_00394364
                ctx->SetS32(6, ctx->GetS32(6) + 9);     // addiu $r6, $r6, 0x9
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));   // daddu $r8, $r16, $r0
        }
        // L_00394368
        ctx->SetS32(12, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4))); // lw $r12, 0x4($r17)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));   // daddu $r4, $r18, $r0
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10)));     // lw $r6, 0x10($r17)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));    // daddu $r5, $r0, $r0
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 0x8)));  // lw $r2, 0x8($r12)
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));   // daddu $r9, $r19, $r0
        ctx->SetS32(11, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(12) + 0x1A));  // lh $r11, 0x1a($r12)
        ctx->SetS32(10, 1);     // addiu $r10, $r0, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));   // sw $r2, 0x0($r29)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 0x4)));  // lw $r2, 0x4($r12)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(2));     // sw $r2, 0x8($r29)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 0xC)));  // lw $r3, 0xc($r12)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(3));    // sw $r3, 0x10($r29)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 0x10)); // lwc1 $f12, 0x10($r12)
        ctx->SetU64(31, 3752872UL); // dla $r31, L_003943a8
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12))));    // lw $r7, 0x0($r12)
        // Stack words sp+0, sp+8 and sp+0x10 carry the extra arguments copied from offsets 8, 4
        // and 0xC of the record at descriptor+4. f12 carries the float at its offset 0x10.
        sub_00393850(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4)));  // lw $r5, 0x4($r17)
        // The result is kept in r16, which is saved on entry. That lets it survive the release
        // call and be returned in r2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));   // daddu $r16, $r2, $r0
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x58)));     // lw $r4, 0x58($r16)
        // Masking with r2 = 0x8001FFFF keeps bit 31 and bits 0-16 of the word at +0x58. Bits 17-30
        // then take the low 14 bits of the halfword at +0x18, so halfword 5 gives 5 << 17 =
        // 0xA0000.
        ctx->SetS32(2, unchecked((int)0x80010000));     // lui $r2, 0x8001
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x18));   // lh $r3, 0x18($r5)
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL); // ori $r2, $r2, 0xffff
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));    // and $r4, $r4, $r2
        ctx->SetU64(3, ctx->GetU64(3) & 16383UL); // andi $r3, $r3, 0x3fff
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 17)));    // sll $r3, $r3, 17
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));    // or $r4, $r4, $r3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x58, ctx->GetU32(4));    // sw $r4, 0x58($r16)
        // The slot is dropped only after sub_00393850 has had its address through r8.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));  // lw $r5, 0x20($r29)
        ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));   // lhu $r2, 0x0($r5)
        ctx->SetS32(2, ctx->GetS32(2) + -1);    // addiu $r2, $r2, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL); // andi $r3, $r2, 0xffff
        branchCondition = !(ctx->GetU64(3) == ctx->GetU64(0));      // bne $r3, $r0, L_00394400
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));   // sh $r2, 0x0($r5)
        if (!branchCondition)
        {
            ctx->SetZ32(6, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));  // lhu $r6, 0x4($r5)
            ctx->SetS32(2, 5439488);    // lui $r2, 0x53
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-0x66E8))));  // lw $r4, -0x66e8($r2)
            ctx->SetU64(31, 3752960UL); // dla $r31, L_00394400
            ctx->SetS32(6, ctx->GetS32(6) + 9);     // addiu $r6, $r6, 0x9
            sub_003AD7F8(ctx, ram);
        }
        // L_00394400
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));   // daddu $r2, $r16, $r0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $r17, 0x70($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $r16, 0x80($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));   // lq $r18, 0x60($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));   // lq $r19, 0x50($r29)
        // r31 and the saved registers are reloaded before sp moves back up, because the frame is
        // no longer reserved after that.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));     // ld $r31, 0x40($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)0x90)));  // addiu $r29, $r29, 0x90
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the object in r5; r4 is not read. Nothing happens when r5 is 0 or bit 4 of the
    /// object's first word is clear. Otherwise it may detach the object from a holder found at
    /// offset 0x48, then passes it to sub_00392D00 and sub_00389BA8.
    /// </summary>
    public unsafe static void sub_00394420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394420, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x40)));    // addiu $r29, $r29, -0x40
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));  // sq $r16[0x0], 0x30($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));  // sq $r17[0x0], 0x20($r29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));   // daddu $r16, $r5, $r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));  // sq $r18[0x0], 0x10($r29)
        bool branchCondition = ctx->GetU64(16) == ctx->GetU64(0);   // beq $r16, $r0, L_003944bc
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0x0($r29)
        if (!branchCondition)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));    // lw $r2, 0x0($r16)
            // The shift by 4, mask with 1 and xor with 1 leave r2 = 0 exactly when bit 4 is set,
            // so only such objects enter the block below.
            ctx->SetS32(2, ctx->GetS32(2) >> 4);    // sra $r2, $r2, 4
            ctx->SetU64(2, ctx->GetU64(2) & 1UL); // andi $r2, $r2, 0x1
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL); // xori $r2, $r2, 0x1
            if (ctx->GetU64(2) == ctx->GetU64(0))    // bne $r2, $r0, L_003944c0
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x48)));    // lw $r5, 0x48($r16)
                branchCondition = ctx->GetU64(5) == ctx->GetU64(0);         // beq $r5, $r0, L_003944ac
                ctx->SetS32(18, ctx->GetS32(16) + 12);  // addiu $r18, $r16, 0xc
                if (!branchCondition)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8)));  // lw $r3, 0x8($r5)
                    // This is an indirect call through the table at offset 8 of the holder. The
                    // table's halfword at 0x20 is a signed adjustment added to the holder pointer
                    // for r4, and its word at 0x24 is the target.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));   // lh $r4, 0x20($r3)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24)));  // lw $r2, 0x24($r3)
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 3753076UL); // dla $r31, L_00394474
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));    // addu $r4, $r5, $r4
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));   // daddu $r17, $r2, $r0
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xC)));  // lw $r3, 0xc($r16)
                    // 0x4A0000 - 2520 = 0x49F628, the shared default record used by sub_00394298.
                    // When offset 0xC refers to it, the detach calls are skipped.
                    ctx->SetS32(2, unchecked((int)0x004A0000));     // lui $r2, 0x4a
                    ctx->SetS32(2, ctx->GetS32(2) + -2520); // addiu $r2, $r2, -0x9d8
                    if (ctx->GetU64(3) != ctx->GetU64(2))    // beq $r3, $r2, L_003944ac
                    {
                        branchCondition = ctx->GetU64(17) == ctx->GetU64(0);    // beq $r17, $r0, L_003944ac
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));   // daddu $r4, $r17, $r0
                        if (!branchCondition)
                        {
                            ctx->SetU64(31, 3753116UL); // dla $r31, L_0039449c
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));   // daddu $r5, $r18, $r0
                            sub_003A2AB8(ctx, ram);
                            // sub_003A28B0 runs only when sub_003A2AB8 returned this same object
                            // for the list at offset 0xC.
                            branchCondition = ctx->GetU64(2) != ctx->GetU64(16);    // bne $r2, $r16, L_003944ac
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));   // daddu $r4, $r17, $r0
                            if (!branchCondition)
                            {
                                ctx->SetU64(31, 3753132UL); // dla $r31, L_003944ac
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));   // daddu $r5, $r18, $r0
                                sub_003A28B0(ctx, ram);
                            }
                        }
                    }
                }
                // L_003944ac
                ctx->SetU64(31, 3753140UL); // dla $r31, L_003944b4
                // These two calls run for every object that passed the bit-4 check, whether or not
                // it had a holder.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));   // daddu $r4, $r16, $r0
                sub_00392D00(ctx, ram);
                ctx->SetU64(31, 3753148UL); // dla $r31, L_003944bc
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));   // daddu $r4, $r16, $r0
                sub_00389BA8(ctx, ram);
            }
        }
        // L_003944bc
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $r16, 0x30($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $r17, 0x20($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $r18, 0x10($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));          // ld $r31, 0x0($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));        // addiu $r29, $r29, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00392820 with r4 = the word at *r4, r5 as given, r6 = 0, and output words at sp
    /// and sp+4. It then passes r4 and the word left at sp+4 to sub_00394420.
    /// </summary>
    public unsafe static void sub_003944D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003944D8, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x30)));   // addiu $r29, $r29, -0x30
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));   // daddu $r6, $r0, $r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));  // sq $r16[0x0], 0x20($r29)
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));  // daddu $r7, $r29, $r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));  // sd $r31, 0x10($r29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $r16, $r4, $r0
        // OR with 4 equals sp+4 only while bit 2 of sp is clear, which the 16-byte quadword slots
        // of this frame imply.
        ctx->SetU64(8, ctx->GetU64(29) | 0x4UL); // ori $r8, $r29, 0x4
        ctx->SetU64(31, 3753212UL);                         // dla $r31, L_003944fc
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));    // lw $r4, 0x0($r16)
        sub_00392820(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));   // lw $r5, 0x4($r29)
        ctx->SetU64(31, 3753224UL);                         // dla $r31, L_00394508
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $r4, $r16, $r0
        sub_00394420(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $r16, 0x20($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));     // ld $r31, 0x10($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));        // addiu $r29, $r29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_003944D8, except that r5 is first replaced by the word it points to.
    /// </summary>
    public unsafe static void sub_00394518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394518, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x10)));   // addiu $r29, $r29, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0x0($r29)
        ctx->SetU64(31, 3753256UL);                         // dla $r31, L_00394528
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));     // lw $r5, 0x0($r5)
        sub_003944D8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));          // ld $r31, 0x0($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));        // addiu $r29, $r29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_003944D8, but r5 becomes the low 17 bits of the word at r5+0x58, sign-extended.
    /// Both output words are cleared first, so if sp+4 stays 0 then sub_00394420 does nothing.
    /// </summary>
    public unsafe static void sub_00394538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394538, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x30)));   // addiu $r29, $r29, -0x30
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));   // daddu $r6, $r0, $r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));  // sq $r16[0x0], 0x20($r29)
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));  // daddu $r7, $r29, $r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));  // sd $r31, 0x10($r29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $r16, $r4, $r0
        ctx->SetU64(8, ctx->GetU64(29) | 0x4UL); // ori $r8, $r29, 0x4
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x58)));  // lw $r5, 0x58($r5)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));    // lw $r4, 0x0($r16)
        // The shift left 15 then arithmetic shift right 15 sign-extends bits 0-16, the part
        // sub_00394298 leaves in place. For example, 0x0FFFF stays 65535, 0x1FFFF becomes -1, and
        // 0x10000 becomes -65536.
        ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << 15)));    // sll $r5, $r5, 15
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));   // sw $r0, 0x0($r29)
        ctx->SetS32(5, ctx->GetS32(5) >> 15);   // sra $r5, $r5, 15
        ctx->SetU64(31, 3753328UL);                         // dla $r31, L_00394570
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(0));   // sw $r0, 0x4($r29)
        sub_00392820(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));   // lw $r5, 0x4($r29)
        ctx->SetU64(31, 3753340UL);                         // dla $r31, L_0039457c
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $r4, $r16, $r0
        sub_00394420(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $r16, 0x20($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));     // ld $r31, 0x10($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));        // addiu $r29, $r29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AD6B8 with 4 and the word at 0x529918, the same word the count-drop paths pass
    /// to sub_003AD7F8. It passes that result to sub_00395570, stores the outcome in *r4, and
    /// returns r4.
    /// </summary>
    public unsafe static void sub_00394590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394590, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x20)));   // addiu $r29, $r29, -0x20
        ctx->SetS32(2, 5439488);    // lui $r2, 0x53
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));  // sq $r16[0x0], 0x10($r29)
        ctx->SetS32(5, 4);      // addiu $r5, $r0, 0x4
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $r16, $r4, $r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0x0($r29)
        ctx->SetU64(31, 3753392UL);                         // dla $r31, L_003945b0
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-0x66E8))));  // lw $r4, -0x66e8($r2)
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 3753400UL);                         // dla $r31, L_003945b8
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));   // daddu $r4, $r2, $r0
        sub_00395570(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));   // sw $r2, 0x0($r16)
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $r2, $r16, $r0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));          // ld $r31, 0x0($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $r16, 0x10($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));        // addiu $r29, $r29, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00394D48(r4, 0). If *r4 is then nonzero, it calls sub_00395730 on it with 3. If
    /// bit 0 of r5 is set, it finally calls sub_003C0480(r4).
    /// </summary>
    public unsafe static void sub_003945D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003945D0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)-0x30)));   // addiu $r29, $r29, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));  // sq $r16[0x0], 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));  // sq $r17[0x0], 0x10($r29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $r16, $r4, $r0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // daddu $r17, $r5, $r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0x0($r29)
        ctx->SetU64(31, 3753456UL);                         // dla $r31, L_003945f0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));   // daddu $r5, $r0, $r0
        sub_00394D48(ctx, ram);
        // *r4 is read after sub_00394D48, so whatever that call leaves there decides the next
        // call.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));    // lw $r4, 0x0($r16)
        // This is computed in the delay slot, so r2 is valid on the path that skips the call.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL); // andi $r2, $r17, 0x1
        bool branchCondition = ctx->GetU64(4) == ctx->GetU64(0);    // beq $r4, $r0, L_00394608
        if (!branchCondition)
        {
            ctx->SetU64(31, 3753476UL); // dla $r31, L_00394604
            ctx->SetS32(5, 3);      // addiu $r5, $r0, 0x3
            sub_00395730(ctx, ram);
            // It is recomputed because the call may overwrite r2.
            ctx->SetU64(2, ctx->GetU64(17) & 1UL); // andi $r2, $r17, 0x1
        }
        // L_00394608
        if (ctx->GetU64(2) == ctx->GetU64(0))    // beq $r2, $r0, L_00394618
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $r16, 0x20($r29)
        }
        else
        {
            ctx->SetU64(31, 3753496UL); // dla $r31, L_00394618
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $r4, $r16, $r0
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $r16, 0x20($r29)
        }
        // L_00394618
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $r17, 0x10($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));          // ld $r31, 0x0($r29)
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));        // addiu $r29, $r29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
