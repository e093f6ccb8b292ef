using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>VifPack_BufAlign @ 0x0032D448</summary>
    public static void sub_0032D448(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the routine returns at once without building a frame or
        // touching memory.
        if (RuntimeDispatcher.CheckEntry(0x0032D448, ctx, ram)) return;
        // The frame is 128 bytes. s0 to s6 are saved with sq because the registers are 128 bits
        // wide, and the lq loads at the end must restore the full values. ra is saved at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // daddiu $sp, $sp, -128
        ctx->SetS32(2, 65536); // lui $v0, 1
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(17)); // sq $s1, 96($sp)
        ctx->SetU64(2, ctx->GetU64(2) | 24580UL); // ori $v0, $v0, 24580
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(18)); // sq $s2, 80($sp)
        ctx->SetS32(3, 5308416); // lui $v1, 81
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(19)); // sq $s3, 64($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(21)); // sq $s5, 32($sp)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $s3, $a1, $zero
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(22)); // sq $s6, 16($sp)
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $s5, $a2, $zero
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(16)); // sq $s0, 112($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(20)); // sq $s4, 48($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31)); // sd $ra, 0($sp)
        // s6 holds the word at 0x508CD4 (5308416 - 29484 = 5278932). It is read once here, so a
        // change to that word during the loop is not seen by the sub_00254590 calls.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -29484))); // lw $s6, -29484($v1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 0))); // lw $a3, 0($a0)
        ctx->SetU64(3, ctx->GetU64(0) | 32772UL); // ori $v1, $zero, 32772
        // The counter word is at *a0 + 0x16004 (65536 | 24580 = 90116). The table of 28-byte
        // entries starts at *a0 + 0x8004, so entry n starts at s2 + n*28; for example, entry 3 is
        // at s2 + 84. sub_0032D6D0 uses the same two offsets from its own a0.
        ctx->SetS32(17, ctx->GetS32(7) + ctx->GetS32(2)); // addu $s1, $a3, $v0
        // Resetting the counter makes every call start at entry 0.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(0)); // sw $zero, 0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 12))); // lw $v0, 12($s3)
        // When word 12 of the a1 block is zero, no slot is skipped. Filling starts at entry 0, and
        // later continues at the next entry, whatever their word 0 and word 24 hold.
        bool br0 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
        ctx->SetS32(18, ctx->GetS32(7) + ctx->GetS32(3)); // addu $s2, $a3, $v1
        long __mul1;
        if (!br0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 0))); // lw $v0, 0($s2)
            // Scan rule: an entry is free when its word 0 or its word 24 is zero. Entries with
            // both set are stepped over. The scan has no upper limit, so it stops only at such a
            // free entry.
            bool br1 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_78
            ctx->SetS32(3, (int)ctx->GetU32(18)); // daddu $v1, $s2, $zero
            if (!br1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 24))); // lw $v0, 24($v1)
                bool br2 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_55
                if (br2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                    goto L0;
                }
                ctx->SetS32(5, 28); // addiu $a1, $zero, 28
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                // .LBB_VifPack_BufAlign_47:
                while (true)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $v0, $v0, 1
                    __mul1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); // mult $v0, $a1
                    // mult sets both LO and HI to the sign-extended low and high 32-bit halves of
                    // the product. Both are written even though only LO is read here, so the
                    // register state matches the instruction.
                    ctx->LO = (ulong)(long)(int)__mul1; ctx->HI = (ulong)(long)(int)(__mul1 >> 32);
                    ctx->SetS32(3, (int)__mul1); // mflo $v1
                    // The incremented counter is stored before the entry is tested, so the counter
                    // ends on the first free entry. For example, if entries 0 and 1 are taken and
                    // entry 2 is free, the counter is left at 2.
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(2)); // sw $v0, 0($s1)
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(18)); // addu $a0, $v1, $s2
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 0))); // lw $v1, 0($a0)
                    bool br3 = ctx->GetU64(3) == ctx->GetU64(0); // beq $v1, $zero, .LBB_VifPack_BufAlign_79
                    if (br3) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); goto L0; }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 24))); // lw $v0, 24($a0)
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break; // beq $v0, $zero, .LBB_VifPack_BufAlign_48
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                }
            }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
        L0:
        ctx->SetS32(16, 28); // addiu $s0, $zero, 28
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
        ctx->SetS32(6, 1); // addiu $a2, $zero, 1
        __mul1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(16); // mult $a1, $s0
        ctx->LO = (ulong)(long)(int)__mul1; ctx->HI = (ulong)(long)(int)(__mul1 >> 32);
        ctx->SetS32(2, (int)__mul1); // mflo $v0
        // ra holds the address just past this call site (0x32D504), as jal would leave it.
        // Routines in this file pass ra to OnReturn when they finish.
        ctx->SetU64(31, (ulong)3331332); // pcaddu2i $ra, 32
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
        // Called with a0 = s3, a1 = the address of word 0 of the current entry, and a2 = 1. That
        // word is read back right after the call, so if it is zero the routine returns with
        // nothing else filled and the counter left on that entry.
        sub_001B7348(ctx, ram); // pcaddu2i $t9, 1728276 + jalr $t9
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
        __mul1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); // mult $v0, $s0
        ctx->LO = (ulong)(long)(int)__mul1; ctx->HI = (ulong)(long)(int)(__mul1 >> 32);
        ctx->SetS32(3, (int)__mul1); // mflo $v1
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18)); // addu $v0, $v1, $s2
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $v1, 0($v0)
        bool br4 = ctx->GetU64(3) == ctx->GetU64(0); // beq $v1, $zero, .LBB_VifPack_BufAlign_83
        ctx->SetS32(20, 28); // addiu $s4, $zero, 28
        if (!br4)
        {
            do
            {
                // s5 comes from the caller's a2 and is tested as a signed 64-bit value. If it is
                // zero or negative, the fields at +4 and +8 are skipped. If it is 2 or more, the
                // halfword at +14 is also passed to sub_001B71B8.
                bool br5 = ctx->GetS64(21) <= 0L; // blez $s5, .LBB_VifPack_BufAlign_53
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                if (!br5)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                    ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                    long __mul; __mul = (long)ctx->GetS32(5) * (long)ctx->GetS32(20); ctx->LO = (ulong)(long)(int)__mul; ctx->HI = (ulong)(long)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); // mflo $v0
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                    ctx->SetU64(31, (ulong)3331392); // pcaddu2i $ra, 37
                    ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu $a1, $a1, 4
                    sub_001B7348(ctx, ram); // pcaddu2i $t9, 1728259 + jalr $t9
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                    ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                    __mul = (long)ctx->GetS32(5) * (long)ctx->GetS32(20); ctx->LO = (ulong)(long)(int)__mul; ctx->HI = (ulong)(long)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); // mflo $v0
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                    ctx->SetU64(31, (ulong)3331420); // pcaddu2i $ra, 42
                    ctx->SetS32(5, ctx->GetS32(5) + 8); // addiu $a1, $a1, 8
                    sub_001B7348(ctx, ram); // pcaddu2i $t9, 1728251 + jalr $t9
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                ctx->SetS32(16, 28); // addiu $s0, $zero, 28
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                long __mul2; __mul2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul2; ctx->HI = (ulong)(long)(int)(__mul2 >> 32); ctx->SetS32(2, (int)__mul2); // mflo $v0
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                ctx->SetU64(31, (ulong)3331452); // pcaddu2i $ra, 46
                ctx->SetS32(5, ctx->GetS32(5) + 12); // addiu $a1, $a1, 12
                sub_001B71B8(ctx, ram); // pcaddu2i $t9, 1728115 + jalr $t9
                // If s5 is below 2, the halfword at +14 is set to 0xFFFF instead of being passed
                // to sub_001B71B8.
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 2L ? 1 : 0)); // slti $v0, $s5, 2
                if (ctx->GetU64(2) != ctx->GetU64(0)) // bne $v0, $zero, ...
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                    ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                    long __mul; __mul = (long)ctx->GetS32(5) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul; ctx->HI = (ulong)(long)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); // mflo $v0
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                    ctx->SetU64(31, (ulong)3331492); // pcaddu2i $ra, 49
                    ctx->SetS32(5, ctx->GetS32(5) + 14); // addiu $a1, $a1, 14
                    sub_001B71B8(ctx, ram); // pcaddu2i $t9, 1728059 + jalr $t9
                    // __bchain_v is always 1, so this branch always jumps to L1 and never reaches
                    // the 0xFFFF store below. That store happens only when s5 is below 2.
                    int __bchain_v = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                    if (__bchain_v != 0) goto L1;
                }
                ctx->SetS32(3, -1); // addiu $v1, $zero, -1
                long __mul3; __mul3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul3; ctx->HI = (ulong)(long)(int)(__mul3 >> 32); ctx->SetS32(4, (int)__mul3); // mflo $a0
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(18)); // addu $v0, $a0, $s2
                Ps2Memory.Write16(ctx, ram, (uint)((int)ctx->GetU32(2) + 14), (ushort)ctx->GetU32(3)); // sh $v1, 14($v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                L1:
                ctx->SetS32(16, 28); // addiu $s0, $zero, 28
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                long __mul4; __mul4 = (long)ctx->GetS32(5) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul4; ctx->HI = (ulong)(long)(int)(__mul4 >> 32); ctx->SetS32(2, (int)__mul4); // mflo $v0
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                ctx->SetU64(31, (ulong)3331544); // pcaddu2i $ra, 54
                ctx->SetS32(5, ctx->GetS32(5) + 16); // addiu $a1, $a1, 16
                sub_001B77C8(ctx, ram); // pcaddu2i $t9, 1728450 + jalr $t9
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $a0, $s6, $zero
                long __mul5; __mul5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul5; ctx->HI = (ulong)(long)(int)(__mul5 >> 32); ctx->SetS32(3, (int)__mul5); // mflo $v1
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18)); // addu $v0, $v1, $s2
                ctx->SetU64(31, (ulong)3331568); // pcaddu2i $ra, 57
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $a1, 0($v0)
                // The call gets a0 = s6 and a1 = the entry's word 0. Its v0 result is stored in
                // word 20 of the same entry. The entry address is recomputed from the counter in
                // memory after every call rather than kept in a register.
                sub_00254590(ctx, ram); // pcaddu2i $t9, 2367980 + jalr $t9
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v1, 0($s1)
                long __mul6; __mul6 = (long)ctx->GetS32(3) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul6; ctx->HI = (ulong)(long)(int)(__mul6 >> 32); ctx->SetS32(4, (int)__mul6); // mflo $a0
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(18)); // addu $v1, $a0, $s2
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20), ctx->GetU32(2)); // sw $v0, 20($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                long __mul7; __mul7 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul7; ctx->HI = (ulong)(long)(int)(__mul7 >> 32); ctx->SetS32(3, (int)__mul7); // mflo $v1
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18)); // addu $v0, $v1, $s2
                // Word 24 is cleared, then the counter moves past this entry, so the next scan
                // starts at counter + 1.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 24), ctx->GetU32(0)); // sw $zero, 24($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v1, 0($s1)
                ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $v1, $v1, 1
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(3)); // sw $v1, 0($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 12))); // lw $v0, 12($s3)
                // This is the same free-slot scan as at the start, now beginning just after the
                // entry that was filled.
                bool br6 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_54
                long __mul8; __mul8 = (long)ctx->GetS32(3) * (long)ctx->GetS32(16); ctx->LO = (ulong)(long)(int)__mul8; ctx->HI = (ulong)(long)(int)(__mul8 >> 32); ctx->SetS32(2, (int)__mul8); // mflo $v0
                long __mul9;
                if (!br6)
                {
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(18)); // addu $v1, $v0, $s2
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0))); // lw $v0, 0($v1)
                    bool br7 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_79
                    if (br7) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); goto L2; }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 24))); // lw $v0, 24($v1)
                    bool br8 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_79
                    if (br8) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); goto L2; }
                    ctx->SetS32(5, 28); // addiu $a1, $zero, 28
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                    // .LBB_VifPack_BufAlign_72:
                    while (true)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $v0, $v0, 1
                        __mul9 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); // mult $v0, $a1
                        ctx->LO = (ulong)(long)(int)__mul9; ctx->HI = (ulong)(long)(int)(__mul9 >> 32);
                        ctx->SetS32(3, (int)__mul9); // mflo $v1
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(2)); // sw $v0, 0($s1)
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(18)); // addu $a0, $v1, $s2
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 0))); // lw $v1, 0($a0)
                        bool br9 = ctx->GetU64(3) == ctx->GetU64(0); // beq $v1, $zero, .LBB_VifPack_BufAlign_79
                        if (br9) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); goto L2; }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 24))); // lw $v0, 24($a0)
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break; // beq $v0, $zero, .LBB_VifPack_BufAlign_73
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                    }
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $a1, 0($s1)
                L2:
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $a0, $s3, $zero
                ctx->SetS32(6, 1); // addiu $a2, $zero, 1
                // Word 0 of the next entry is passed to sub_001B7348. The loop continues while
                // that word is non-zero afterwards.
                long __mul10; __mul10 = (long)ctx->GetS32(5) * (long)ctx->GetS32(20); ctx->LO = (ulong)(long)(int)__mul10; ctx->HI = (ulong)(long)(int)(__mul10 >> 32); ctx->SetS32(2, (int)__mul10); // mflo $v0
                ctx->SetU64(31, (ulong)3331728); // pcaddu2i $ra, 65
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18)); // addu $a1, $v0, $s2
                sub_001B7348(ctx, ram); // pcaddu2i $t9, 1727523 + jalr $t9
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))); // lw $v0, 0($s1)
                long __mul11; __mul11 = (long)ctx->GetS32(2) * (long)ctx->GetS32(20); ctx->LO = (ulong)(long)(int)__mul11; ctx->HI = (ulong)(long)(int)(__mul11 >> 32); ctx->SetS32(3, (int)__mul11); // mflo $v1
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18)); // addu $v0, $v1, $s2
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $v1, 0($v0)
            } while (ctx->GetU64(3) != ctx->GetU64(0)); // bne $v1, $zero, .LBB_VifPack_BufAlign_51
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112))); // lq $s0, 112($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96))); // lq $s1, 96($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80))); // lq $s2, 80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64))); // lq $s3, 64($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48))); // lq $s4, 48($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32))); // lq $s5, 32($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16))); // lq $s6, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 128); // daddiu $sp, $sp, 128
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>VifPack_BufAlign_RLE @ 0x0032D6D0</summary>
    public static void sub_0032D6D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0032D6D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu $sp, $sp, -80
        ctx->SetS32(6, 1868693504); // lui $a2, 28514
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(16)); // sq $s0, 64($sp)
        ctx->SetU64(6, ctx->GetU64(6) | 27252UL); // ori $a2, $a2, 27252
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(18)); // sq $s2, 32($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $s0, $a1, $zero
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(17)); // sq $s1, 48($sp)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s2, $a0, $zero
        ctx->SetS32(17, ctx->GetS32(29) + 4); // addiu $s1, $sp, 4
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $a0, $sp, $zero
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd $ra, 16($sp)
        // Both stack slots start as a0 before their addresses are passed to sub_00350DE0 (sp+0)
        // and sub_00350E40 (sp+4). A call that does not write its slot leaves a0 there.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU32(18)); // sw $s2, 0($sp)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a3, $zero, $zero
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetU32(18)); // sw $s2, 4($sp)
        ctx->SetU64(31, (ulong)3331856); // pcaddu2i $ra, 45
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $t0, $zero, $zero
        sub_00350DE0(ctx, ram); // pcaddu2i $t9, 349328 + jalr $t9
        ctx->SetS32(6, 1331822592); // lui $a2, 20335
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $a0, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $a1, $s0, $zero
        ctx->SetU64(6, ctx->GetU64(6) | 27213UL); // ori $a2, $a2, 27213
        ctx->SetS32(7, 1); // addiu $a3, $zero, 1
        ctx->SetU64(31, (ulong)3331884); // pcaddu2i $ra, 48
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $t0, $zero, $zero
        sub_00350E40(ctx, ram); // pcaddu2i $t9, 349376 + jalr $t9
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12))); // lw $v1, 12($s0)
        ctx->SetS32(5, 1146421248); // lui $a1, 17482
        ctx->SetU64(5, ctx->GetU64(5) | 19792UL); // ori $a1, $a1, 19792
        ctx->SetS32(6, 1); // addiu $a2, $zero, 1
        // The signed halfword at +128 of the object at word 12 of s0 is added to s0 to form a0.
        // The word at +132 is the call target, with a1 = the constant built just above, a2 = 1 and
        // a3 = 0.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 128))); // lh $a0, 128($v1)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a3, $zero, $zero
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 132))); // lw $v0, 132($v1)
        uint __fn0 = ctx->GetU32(2); // jalr $v0, $zero
        ctx->SetU64(31, (ulong)3331920); // pcaddu2i $ra, 54
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $a0, $s0, $a0
        RuntimeDispatcher.CallIndirect(__fn0, ctx, ram);
        // A null result is treated as empty: v1 becomes 0 and the routine returns with no entry
        // flagged. Otherwise, word 0 of the result is used as a byte length and word 4 as the
        // address of the identifier list.
        bool br10 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_RLE_109
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $v1, $zero, $zero
        if (!br10)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $v1, 0($v0)
        }
        if (ctx->GetU64(3) == ctx->GetU64(0)) // beq $v1, $zero, .LBB_VifPack_BufAlign_RLE_55
        {
            // s0 is restored on each path separately. s1, s2 and ra are restored below for both
            // paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64))); // lq $s0, 64($sp)
        }
        else
        {
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4))); // lw $t2, 4($v0)
            bool br11 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, .LBB_VifPack_BufAlign_RLE_56
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $v1, $zero, $zero
            if (!br11)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $v1, 0($v0)
            }
            // A logical shift turns the byte length into a count of 4-byte identifiers; for
            // example, 12 gives 3. The low two bits are dropped, so a length of 3 gives no
            // identifiers.
            ctx->SetS32(8, (int)ctx->GetU32(3) >>> 2); // srl $t0, $v1, 2
            bool br12 = ctx->GetU64(8) == ctx->GetU64(0); // beq $t0, $zero, .LBB_VifPack_BufAlign_RLE_50
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
            if (!br12)
            {
                ctx->SetS32(2, 65536); // lui $v0, 1
                ctx->SetU64(3, ctx->GetU64(0) | 32796UL); // ori $v1, $zero, 32796
                // t1 + 24580 addresses the entry count at a0 + 0x16004. t3 = 0x8004 is the start
                // of the table, and t6 = 0x801C is word 24 of entry 0, so entry j's flag is at t6
                // + j*28.
                ctx->SetS32(9, ctx->GetS32(18) + ctx->GetS32(2)); // addu $t1, $s2, $v0
                ctx->SetS32(14, ctx->GetS32(18) + ctx->GetS32(3)); // addu $t6, $s2, $v1
                ctx->SetS32(13, 28); // addiu $t5, $zero, 28
                ctx->SetS32(12, 1); // addiu $t4, $zero, 1
                ctx->SetU64(11, ctx->GetU64(0) | 32772UL); // ori $t3, $zero, 32772
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2); // sll $v0, $a0, 2
                bool mgNestLoop;
                do
                {
                    ctx->SetS32(7, ctx->GetS32(4) + 1); // addiu $a3, $a0, 1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10)); // addu $v0, $v0, $t2
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(9) + 24580))); // lw $a1, 24580($t1)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))); // lw $a2, 0($v0)
                    // If the count is zero or negative, nothing can match and v0 becomes -1.
                    bool br13 = ctx->GetS64(5) <= 0L; // blez $a1, .LBB_VifPack_BufAlign_RLE_49
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
                    if (!br13)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(18) + ctx->GetS32(11)); // addu $v1, $s2, $t3
                        bool mgDo;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0))); // lw $v0, 0($v1)
                            // First match wins. The search stops at the lowest index whose word 0
                            // equals the identifier, so later entries holding the same value are
                            // never flagged. A repeated identifier just flags the same entry
                            // again.
                            bool br14 = ctx->GetU64(2) == ctx->GetU64(6); // beq $v0, $a2, .LBB_VifPack_BufAlign_RLE_53
                            if (!br14) ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0, $a0, 1
                            else
                            {
                                int __bchain_v = 1;
                                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $v0, $a0, $zero
                                if (__bchain_v != 0) goto mg_RLE_Done;
                            }
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0)); // slt $v0, $a0, $a1
                            mgDo = ctx->GetU64(2) != ctx->GetU64(0); // bne $v0, $zero, .LBB_VifPack_BufAlign_RLE_51
                            // The pointer step comes after the exit test, as in a branch delay
                            // slot. v1 is overwritten by the multiply before its next use.
                            ctx->SetS32(3, ctx->GetS32(3) + 28); // addiu $v1, $v1, 28
                        }
                        while (mgDo);
                    }
                    ctx->SetS32(2, -1); // addiu $v0, $zero, -1
                    mg_RLE_Done:
                    bool br15 = ctx->GetS64(2) < 0L; // bltz $v0, .LBB_VifPack_BufAlign_RLE_53
                    // The product is formed even when the index is -1, but it is used only when
                    // the index is non-negative.
                    long __mul12; __mul12 = (long)ctx->GetS32(2) * (long)ctx->GetS32(13); ctx->LO = (ulong)(long)(int)__mul12; ctx->HI = (ulong)(long)(int)(__mul12 >> 32); ctx->SetS32(3, (int)__mul12); // mflo $v1
                    if (!br15)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(14)); // addu $v0, $v1, $t6
                        // Sets word 24 of the matched entry to 1. sub_0032D448's scan steps over
                        // entries whose word 0 and word 24 are both non-zero.
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0), ctx->GetU32(12)); // sw $t4, 0($v0)
                    }
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0)); // daddu $a0, $a3, $zero
                    // The comparison is signed 64-bit. After the logical shift t0 is below 2^30,
                    // so the outer loop runs exactly t0 times.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(8) ? 1 : 0)); // slt $v0, $a3, $t0
                    mgNestLoop = ctx->GetU64(2) != ctx->GetU64(0); // bne $v0, $zero, .LBB_VifPack_BufAlign_RLE_48
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 2); // sll $v0, $a3, 2
                }
                while (mgNestLoop);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64))); // lq $s0, 64($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48))); // lq $s1, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32))); // lq $s2, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16))); // ld $ra, 16($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu $sp, $sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
