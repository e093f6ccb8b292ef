using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x0019D5E0 — 16 bytes</summary>
    public static unsafe void sub_0019D5E0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 when the signed count at a0+0x10 is greater than 0, else 0. This is the same
        // test that guards sub_0019D5F8.
        if (CheckEntry(0x0019D5E0, ctx, ram)) return;
        // 0019D5E0  lw $v0, 0x10($a0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x10u));
        // 0019D5E4  slt $v0, $zero, $v0
        ctx->SetU64(2, ctx->GetS64(0) < ctx->GetS64(2) ? 1UL : 0UL);
        // 0019D5E8  jr $ra
        // 0019D5EC  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D5F0 — 8 bytes</summary>
    public static unsafe void sub_0019D5F0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D5F0, ctx, ram)) return;
        // 0019D5F0  jr $ra
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D5F8 — 24 bytes</summary>
    public static unsafe void sub_0019D5F8(CpuContext* ctx, byte* ram)
    {
        // Returns the last word of the array at a0+0x1c, using the count at a0+0x10, or 0 when the
        // count is zero or negative. Example: count 3 with the array at B reads B + 3*4 - 4 = B+8.
        if (CheckEntry(0x0019D5F8, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x10u));
        // v1 is zeroed in the delay slot whether or not the branch is taken, which gives the 0
        // result.
        bool __branch = ctx->GetS64(2) <= 0;
        // 0019D604  addu $v1, $zero, $zero
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch)
        {
            // 0019D608  lw $v1, 0x1c($a0)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x1cu));
            // 0019D60C  sll $v0, $v0, 2
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            // 0019D610  addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // 0019D614  lw $v1, -4($v0)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcu));
        }
        // 0019D618  jr $ra
        // 0019D61C  addu $v0, $v1, $zero
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D620 — 64 bytes</summary>
    public static unsafe void sub_0019D620(CpuContext* ctx, byte* ram)
    {
        // Follows the pointer at a0+0xc to a block with a count at +0x10 and a word array at
        // +0x1c. It compares entries 0 to count-2 with a0 and returns the entry after a match, or
        // 0. There is no early exit, so the last match wins. Example: count 4 and array {a0, 7,
        // a0, 9} returns 9.
        if (CheckEntry(0x0019D620, ctx, ram)) return;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0xcu));
        // A null pointer at +0xc returns 0.
        bool __branch = ctx->GetU64(3) == ctx->GetU64(0);
        // 0019D628  addu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch)
        {
            // 0019D62C  lw $a1, 0x10($v1)
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x10u));
            // 0019D630  addiu $v0, $a1, -1
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            // A count of 1 or less returns 0, since the last entry has no follower.
            bool __branch_1 = ctx->GetS64(2) <= 0;
            // 0019D634  or $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (!__branch_1)
            {
                // 0019D638  lw $v1, 0x1c($v1)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x1cu));
                uint __label;
                do
                {
                    // 0019D640  lw $v0, 0($v1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        // 0019D644  lw $a2, 4($v1)
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
                    }
                    // 0019D648  addiu $a1, $a1, -1
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    // The counter starts at count-1 and is tested before the pointer advance, so
                    // exactly count-1 entries are compared.
                    __label = ctx->GetU64(5) == ctx->GetU64(0) ? 1U : 0U;
                    // 0019D64C  addiu $v1, $v1, 4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (__label == 0);
            }
        }
        // 0019D654  jr $ra
        // 0019D658  addu $v0, $a2, $zero
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D660 — 104 bytes</summary>
    public static unsafe void sub_0019D660(CpuContext* ctx, byte* ram)
    {
        // Returns the address 0x50FE68 (0x510000 - 408) when two things hold: the word at a0+8
        // equals 1, and sub_0019D980 returns a positive value. That call gets the word at a0+4,
        // that address and 128. In every other case it returns 0.
        if (CheckEntry(0x0019D660, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        // 0019D668  addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // ra is saved because the call below overwrites it.
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019D670  lw $v1, 8($a0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
        bool __branch = !(ctx->GetU64(3) == ctx->GetU64(2));
        // 0019D678  addu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch)
        {
            // 0019D67C  lui $s0, 0x51
            ctx->SetS32(16, 5308416);
            // 0019D680  lw $a0, 4($a0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
            // 0019D684  addiu $s0, $s0, -408
            ctx->SetS32(16, ctx->GetS32(16) + -408);
            // 0019D688  addiu $a2, $zero, 0x80
            ctx->SetS32(6, 128);
            // 0019D68C  jal 0x19d980
            ctx->SetU64(31, 1693332UL);
            // 0019D690  addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The address is kept in s0, which the callee must preserve, so it is still valid
            // after the call.
            sub_0019D980(ctx, ram);
            // A result of zero or less gives 0.
            ctx->SetU64(2, ctx->GetS64(2) < 1L ? 1UL : 0UL);
            // 0019D698  addu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0UL)
            {
                // 0019D69C  addu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16));
            }
        }
        // 0019D6A0  lq $s0, 0x10($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 0019D6A4  addu $v0, $a1, $zero
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // 0019D6A8  ld $ra, 0($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0019D6AC  jr $ra
        // 0019D6B0  addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D6B8 — 8 bytes</summary>
    public static unsafe void sub_0019D6B8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D6B8, ctx, ram)) return;
        // 0019D6B8  jr $ra
        // 0019D6BC  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D6C0 — 8 bytes</summary>
    public static unsafe void sub_0019D6C0(CpuContext* ctx, byte* ram)
    {
        // Returns the word at a0+8, the value that sub_0019D660 compares with 1 and sub_0019D6C8
        // with 3.
        if (CheckEntry(0x0019D6C0, ctx, ram)) return;
        // 0019D6C0  lw $v0, 8($a0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
        // 0019D6C4  jr $ra
        // 0019D6C8  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D6C8 — 104 bytes</summary>
    public static unsafe void sub_0019D6C8(CpuContext* ctx, byte* ram)
    {
        // Same as sub_0019D660, but it needs the word at a0+8 to equal 3 and calls sub_0019DA00.
        if (CheckEntry(0x0019D6C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        // 0019D6D0  addiu $v0, $zero, 3
        ctx->SetS32(2, 3);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019D6D8  lw $v1, 8($a0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
        bool __branch = !(ctx->GetU64(3) == ctx->GetU64(2));
        // 0019D6E0  addu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch)
        {
            // 0019D6E4  lui $s0, 0x51
            ctx->SetS32(16, 5308416);
            // 0019D6E8  lw $a0, 4($a0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
            // 0019D6EC  addiu $s0, $s0, -408
            ctx->SetS32(16, ctx->GetS32(16) + -408);
            // 0019D6F0  addiu $a2, $zero, 0x80
            ctx->SetS32(6, 128);
            // 0019D6F4  jal 0x19da00
            ctx->SetU64(31, 1693436UL);
            // 0019D6F8  addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0019DA00(ctx, ram);
            ctx->SetU64(2, ctx->GetS64(2) < 1L ? 1UL : 0UL);
            // 0019D700  addu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0UL)
            {
                // 0019D704  addu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16));
            }
        }
        // 0019D708  lq $s0, 0x10($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 0019D70C  addu $v0, $a1, $zero
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // 0019D710  ld $ra, 0($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0019D714  jr $ra
        // 0019D718  addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D720 — 8 bytes</summary>
    public static unsafe void sub_0019D720(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D720, ctx, ram)) return;
        // 0019D720  jr $ra
        // 0019D724  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D728 — 8 bytes</summary>
    public static unsafe void sub_0019D728(CpuContext* ctx, byte* ram)
    {
        // Returns the pointer at a0+0xc that sub_0019D620 and sub_0019D730 follow.
        if (CheckEntry(0x0019D728, ctx, ram)) return;
        // 0019D728  lw $v0, 0xc($a0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0xcu));
        // 0019D72C  jr $ra
        // 0019D730  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D730 — 72 bytes</summary>
    public static unsafe void sub_0019D730(CpuContext* ctx, byte* ram)
    {
        // Mirror of sub_0019D620: it compares entries 1 to count-1 with a0 and returns the entry
        // before a match, or 0; the last match wins. A null pointer at +0xc also returns 0.
        // Example: count 4 and array {5, a0, 6, a0} returns 6.
        if (CheckEntry(0x0019D730, ctx, ram)) return;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0xcu));
        bool __branch = ctx->GetU64(3) == ctx->GetU64(0);
        // 0019D738  addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch)
        {
            // 0019D73C  lw $a2, 0x10($v1)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x10u));
            // 0019D740  addiu $a1, $zero, 1
            ctx->SetS32(5, 1);
            // A count below 2 returns 0.
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(6) ? 1UL : 0UL);
            bool __branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0019D748  addiu $a1, $a2, -1
            ctx->SetS32(5, ctx->GetS32(6) + -1);
            if (!__branch_1)
            {
                // 0019D74C  lw $v0, 0x1c($v1)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x1cu));
                // 0019D754  addiu $v1, $v0, 4
                ctx->SetS32(3, ctx->GetS32(2) + 4);
                uint __label;
                do
                {
                    // 0019D758  lw $v0, 0($v1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        // 0019D75C  lw $a3, -4($v1)
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffcu));
                    }
                    // 0019D760  addiu $a1, $a1, -1
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    __label = ctx->GetU64(5) == ctx->GetU64(0) ? 1U : 0U;
                    // 0019D764  addiu $v1, $v1, 4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (__label == 0);
            }
        }
        // 0019D76C  jr $ra
        // 0019D770  addu $v0, $a3, $zero
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D778 — 8 bytes</summary>
    public static unsafe void sub_0019D778(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D778, ctx, ram)) return;
        // 0019D778  jr $ra
        // 0019D77C  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D780 — 8 bytes</summary>
    public static unsafe void sub_0019D780(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D780, ctx, ram)) return;
        // 0019D780  jr $ra
        // 0019D784  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D788 — 256 bytes</summary>
    public static unsafe void sub_0019D788(CpuContext* ctx, byte* ram)
    {
        // Takes an object in a0 and a flag word in a1. It stores fixed addresses into the words at
        // +0 and +0x20 in three stages. It passes the word at +4 and the array at +0x1c to
        // sub_003C0540 when they are nonzero, and calls a routine for every nonzero array entry.
        // Last, it passes the object to sub_003C0480 only when bit 0 of a1 is set.
        if (CheckEntry(0x0019D788, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0019D78C  lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // The saves of s0–s3 and ra are interleaved with the address setup. All five are restored
        // from the same offsets of the 80-byte frame before the return.
        Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        // 0019D794  lui $v1, 0x4b
        ctx->SetS32(3, 4915200);
        Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        // 0x4B0000 + 16232 = 0x4B3F68 goes to +0x20, and 0x4B0000 + 16552 = 0x4B40A8 goes to +0.
        ctx->SetS32(2, ctx->GetS32(2) + 16232);
        Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        // s1 keeps the object across the calls below, since a0 is overwritten for each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + 16552);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0019D7A4  addu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0019D7A8  sw $v0, 0x20($s1)
        Write32(ctx, ram, ctx->GetU32(17) + 0x20u, ctx->GetU32(2));
        // 0019D7AC  lw $a0, 4($s1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
        bool __branch = ctx->GetU64(4) == ctx->GetU64(0);
        // 0019D7B4  sw $v1, 0($s1)
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        if (!__branch)
        {
            ctx->SetU64(31, 1693648UL);
            sub_003C0540(ctx, ram);
        }
        // 0019D7C0  lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 0019D7C4  lui $v1, 0x4b
        ctx->SetS32(3, 4915200);
        // 0019D7CC  addu $s3, $v0, $zero
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // 0019D7D0  addiu $v1, $v1, 16744
        ctx->SetS32(3, ctx->GetS32(3) + 16744);
        // 0019D7D4  addiu $v0, $v0, 18736
        ctx->SetS32(2, ctx->GetS32(2) + 18736);
        // In the second stage, +0x20 gets 0x4B4930 and +0 gets 0x4B4168, before any array entry is
        // visited.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x10u));
        // 0019D7DC  sw $v0, 0x20($s1)
        Write32(ctx, ram, ctx->GetU32(17) + 0x20u, ctx->GetU32(2));
        // Bit 0 of a1 must be copied into s2 here, before s0, which still holds a1, is reused as
        // the loop index.
        ctx->SetU64(18, ctx->GetU64(16) & 1UL);
        // With a count of zero or less at +0x10, neither the entry loop nor the release of the
        // array at +0x1c runs; only the final store to +0 follows.
        bool __branch_1 = ctx->GetS64(4) <= 0;
        // 0019D7E0  sw $v1, 0($s1)
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        if (!__branch_1)
        {
            bool __branch_2 = ctx->GetS64(4) <= 0;
            // 0019D7E8  addu $s0, $zero, $zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!__branch_2)
            {
                // 0019D7EC  lw $v1, 0x1c($s1)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x1cu));
                uint __label;
                do
                {
                    // 0019D7F0  sll $v0, $s0, 2
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                    // 0019D7F4  addu $v0, $v0, $v1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // 0019D7F8  lw $a2, 0($v0)
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    // Null entries are skipped. a1 = 3 is set for every entry because it sits in
                    // the branch delay slot.
                    bool __branch_3 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    // Each entry's first word points to a table. The signed halfword at table+8 is
                    // added to the entry address to form a0, and the word at table+0xc is the
                    // function called. Example: an entry at 0x1000 with halfword -8 is called with
                    // a0 = 0xFF8.
                    if (!__branch_3)
                    {
                        // 0019D7FC  lw $v0, 0($a2)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                        // 0019D804  lh $a0, 8($v0)
                        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
                        // 0019D808  lw $v1, 0xc($v0)
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
                        uint __rt;
                        // The target is taken from v1 before the delay-slot add changes a0, as
                        // jalr reads its register first.
                        __rt = ctx->GetU32(3);
                        // 0019D810  jalr $v1
                        ctx->SetU64(31, 1693744UL);
                        // 0019D814  addu $a0, $a2, $a0
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        CallIndirect(__rt, ctx, ram);
                    }
                    // 0019D818  lw $v0, 0x10($s1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x10u));
                    // 0019D81C  addiu $s0, $s0, 1
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The count at +0x10 is read again after every call, so a called routine that
                    // changes it changes how many entries are visited.
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                    __label = ctx->GetU64(2) == ctx->GetU64(0) ? 1U : 0U;
                    if (__label != 0)
                    {
                        // Leaving here skips the reload of the array base; on every other pass the
                        // base at +0x1c is read again.
                        break;
                    }
                    // 0019D820  lw $v1, 0x1c($s1)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x1cu));
                }
                while (__label == 0);
            }
            // 0019D824  lw $a0, 0x1c($s1)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x1cu));
            // The array is released only when its pointer is nonzero. On every path v0 ends up as
            // 0x4B4930 for the final store to +0.
            bool __branch_4 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0019D82C  addiu $v0, $s3, 18736
            ctx->SetS32(2, ctx->GetS32(19) + 18736);
            if (!__branch_4)
            {
                ctx->SetU64(31, 1693784UL);
                sub_003C0540(ctx, ram);
                // 0019D838  addiu $v0, $s3, 18736
                ctx->SetS32(2, ctx->GetS32(19) + 18736);
            }
        }
        else
        {
            // 0019D838  addiu $v0, $s3, 18736
            ctx->SetS32(2, ctx->GetS32(19) + 18736);
        }
        // Bit 0 of the original a1 decides whether the object itself goes to sub_003C0480, after
        // all stores into it are done.
        bool __branch_5 = ctx->GetU64(18) == ctx->GetU64(0);
        // 0019D83C  sw $v0, 0($s1)
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!__branch_5)
        {
            ctx->SetU64(31, 1693804UL);
            // 0019D844  addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // 0019D848  lq $s0, 0x40($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 0019D84C  lq $s1, 0x30($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 0019D850  lq $s2, 0x20($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 0019D854  lq $s3, 0x10($sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 0019D858  ld $ra, 0($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0019D85C  jr $ra
        // 0019D860  addiu $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D888 — 8 bytes</summary>
    public static unsafe void sub_0019D888(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D888, ctx, ram)) return;
        // 0019D888  jr $ra
        // 0019D88C  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D890 — 8 bytes</summary>
    public static unsafe void sub_0019D890(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D890, ctx, ram)) return;
        // 0019D890  jr $ra
        // 0019D894  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D898 — 8 bytes</summary>
    public static unsafe void sub_0019D898(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D898, ctx, ram)) return;
        // 0019D898  jr $ra
        // 0019D89C  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8A0 — 8 bytes</summary>
    public static unsafe void sub_0019D8A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8A0, ctx, ram)) return;
        // 0019D8A0  jr $ra
        // 0019D8A4  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8A8 — 8 bytes</summary>
    public static unsafe void sub_0019D8A8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8A8, ctx, ram)) return;
        // 0019D8A8  jr $ra
        // 0019D8AC  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8B0 — 8 bytes</summary>
    public static unsafe void sub_0019D8B0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8B0, ctx, ram)) return;
        // 0019D8B0  jr $ra
        // 0019D8B4  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8B8 — 8 bytes</summary>
    public static unsafe void sub_0019D8B8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8B8, ctx, ram)) return;
        // 0019D8B8  jr $ra
        // 0019D8BC  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8C0 — 8 bytes</summary>
    public static unsafe void sub_0019D8C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8C0, ctx, ram)) return;
        // 0019D8C0  jr $ra
        // 0019D8C4  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8C8 — 8 bytes</summary>
    public static unsafe void sub_0019D8C8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8C8, ctx, ram)) return;
        // 0019D8C8  jr $ra
        // 0019D8CC  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8D0 — 8 bytes</summary>
    public static unsafe void sub_0019D8D0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8D0, ctx, ram)) return;
        // 0019D8D0  addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // 0019D8D4  jr $ra
        // 0019D8D8  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8D8 — 8 bytes</summary>
    public static unsafe void sub_0019D8D8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8D8, ctx, ram)) return;
        // 0019D8D8  jr $ra
        // 0019D8DC  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8E0 — 8 bytes</summary>
    public static unsafe void sub_0019D8E0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8E0, ctx, ram)) return;
        // 0019D8E0  addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // 0019D8E4  jr $ra
        // 0019D8E8  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8E8 — 8 bytes</summary>
    public static unsafe void sub_0019D8E8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8E8, ctx, ram)) return;
        // 0019D8E8  jr $ra
        // 0019D8EC  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8F0 — 8 bytes</summary>
    public static unsafe void sub_0019D8F0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8F0, ctx, ram)) return;
        // 0019D8F0  jr $ra
        // 0019D8F4  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D8F8 — 8 bytes</summary>
    public static unsafe void sub_0019D8F8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019D8F8, ctx, ram)) return;
        // 0019D8F8  addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // 0019D8FC  jr $ra
        // 0019D900  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>PS2 0x0019D900 — 112 bytes</summary>
    public static unsafe void sub_0019D900(CpuContext* ctx, byte* ram)
    {
        // Skips the byte at a0 and scans from a0+1. Returns 0 if a byte of 47 comes before any NUL
        // or 60, or if a 60 is directly followed by 47. Otherwise returns the address of the first
        // 60 or of the ending NUL. Example: a0 → {any, 65, 60, 66} gives a0+2; {any, 65, 60, 47}
        // gives 0; {any, 0} gives a0+1.
        if (CheckEntry(0x0019D900, ctx, ram)) return;
        // 0019D900  addiu $a0, $a0, 1
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4)));
        // A NUL right after the skipped byte goes straight to the tail checks. They return a0+1,
        // since 0 matches neither 47 nor 60.
        bool __branch = ctx->GetU64(3) == ctx->GetU64(0);
        // 0019D910  addiu $v0, $zero, 47
        ctx->SetS32(2, 47);
        if (!__branch)
        {
            // A 47 as the first scanned byte returns 0 at once.
            bool __branch_1 = ctx->GetU64(3) == ctx->GetU64(2);
            // 0019D918  addiu $v0, $zero, 60
            ctx->SetS32(2, 60);
            if (__branch_1)
            {
                // 0019D954  addu $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            bool __branch_2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(5, 47);
            // A 60 as the first scanned byte skips the loop with v1 already holding it, so the
            // tail checks the byte after it.
            if (!__branch_2)
            {
                // 0019D924  addiu $v1, $zero, 60
                ctx->SetS32(3, 60);
                // 0019D928  addiu $a0, $a0, 1
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                // Each pass stops on a NUL or a 60 and leaves a0 on that byte; a 47 met first ends
                // the routine with 0.
                while (true)
                {
                    // 0019D92C  lbu $v0, 0($a0)
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(5))
                    {
                        // 0019D954  addu $v0, $zero, $zero
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    bool __branch_4 = ctx->GetU64(2) == ctx->GetU64(3);
                    if (__branch_4)
                    {
                        break;
                    }
                    // 0019D948  addiu $a0, $a0, 1
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
                // v1 must be reloaded here because the loop kept its bytes in v0, and the tail
                // tests v1.
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4)));
            }
        }
        ctx->SetS32(5, 47);
        bool __branch_5 = !(ctx->GetU64(3) == ctx->GetU64(5));
        // 0019D944  addiu $v0, $zero, 60
        ctx->SetS32(2, 60);
        if (!__branch_5)
        {
            // 0019D954  addu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // 0019D958  jr $ra
            // 0019D95C  nop
            OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Only a NUL or a 60 can reach this point; a NUL returns the current address unchanged.
        bool __branch_6 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // 0019D95C  addu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (!__branch_6)
        {
            // 0019D960  lbu $v1, 1($a0)
            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0x1u));
            // A 60 followed by 47 returns 0; any other next byte, NUL included, returns the
            // address of the 60.
            bool __branch_7 = ctx->GetU64(3) == ctx->GetU64(5);
            // 0019D968  addu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!__branch_7)
            {
                // 0019D96C  addu $v0, $a0, $zero
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        // 0019D970  jr $ra
        // 0019D974  nop
        OnReturn(ctx, ctx->GetU32(31));
    }
}
