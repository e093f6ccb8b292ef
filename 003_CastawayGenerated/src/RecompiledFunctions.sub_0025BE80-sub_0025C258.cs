using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resets word 0 of the object to 0x4BD7F8. Only when bit 0 of $a1 is set is sub_003C0480
    /// called, with $a0 still pointing at the object. The store comes first, so the callee sees the
    /// reset word.
    /// </summary>
    public static unsafe void sub_0025BE80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BE80u, ctx, ram)) return;
        ctx->SetS32(2, 4980736); // lui $v0, 0x4c
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
        ctx->SetS32(2, ctx->GetS32(2) + -10248); // addiu $v0, $v0, -0x2808
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1ul); // andi $a1, $a1, 1
        bool _cond = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!_cond)
        {
            ctx->SetU64(31, 0x0025BEA4ul); // jal, return to 0x25bea4
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tests the member at +12 with sub_00262BB0. On a nonzero result it passes $a1 as $a0 and the
    /// member as $a1 to sub_00262D98 and returns 1; otherwise it returns 0 without that call.
    /// </summary>
    public static unsafe void sub_0025BEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BEB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $sp, $sp, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(4) + 12); // addiu $s0, $a0, 0xc
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $s1, $a1
        ctx->SetU64(31, 0x0025BED0ul); // jal, return to 0x25bed0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        sub_00262BB0(ctx, ram);
        bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
        // Loaded on both paths before the test, as in a branch delay slot; only the call path uses
        // it.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $a0, $s1
        if (!_cond)
        {
            ctx->SetU64(31, 0x0025BEE0ul); // jal, return to 0x25bee0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
            sub_00262D98(ctx, ram);
            ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes the same call as the success path of sub_0025BEB0, but with the member as $a0 and $a1
    /// passed through. Always returns 1.
    /// </summary>
    public static unsafe void sub_0025BF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BF00u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025BF10ul); // jal, return to 0x25bf10
        ctx->SetS32(4, ctx->GetS32(4) + 12); // addiu $a0, $a0, 0xc
        sub_00262D98(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed halfword at offset 2 of the record the word at 0x54 points to. That
    /// pointer is used without a test, and sub_0025C018 leaves it zero, so it must be set before
    /// these readers run.
    /// </summary>
    public static unsafe void sub_0025BF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BF28u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v1, 0x54($a0)
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u)); // lh $v0, 2($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0025BF38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BF38u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v1, 0x54($a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4u)); // lbu $v0, 4($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the byte at offset 5 of the record at 0x54, filtered by the signed halfword at
    /// offset 0. Halfword -32768 gives 4 outright. Halfword -32767 passes the byte only if it is
    /// below 5: byte 3 gives 3, byte 9 gives 4. Any other halfword returns the byte unchecked, so
    /// byte 9 with halfword 10 gives 9.
    /// </summary>
    public static unsafe void sub_0025BF50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BF50u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v1, 0x54($a0)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lh $a0, ($v1)
        // slti against -32766 is true only for -32768 and -32767; the equality test below
        // separates the two.
        ctx->SetU64(2, (ctx->GetS64(4) < -32766L ? 1UL : 0UL)); // slti $v0, $a0, -0x7ffe
        bool _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Loaded on every path as the comparison value; it is always overwritten before returning.
        ctx->SetS32(2, -32767); // addiu $v0, $zero, -0x7fff
        if (_cond)
        {
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, 4); // addiu $v0, $zero, 4
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 5u)); // lbu $v0, 5($v1)
            ctx->SetU64(2, (ctx->GetU64(2) < 5ul ? 1UL : 0UL)); // sltiu $v0, $v0, 5
            _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 4 is the result when the byte is 5 or more. On the other path the byte is reloaded
            // below.
            ctx->SetS32(2, 4); // addiu $v0, $zero, 4
            if (!_cond)
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 5u)); // lbu $v0, 5($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same filter as sub_0025BF50 on the byte at offset 6. The one difference is that halfword
    /// -32768 returns 0; the out-of-range result for -32767 is still 4.
    /// </summary>
    public static unsafe void sub_0025BFA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BFA0u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v1, 0x54($a0)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lh $a0, ($v1)
        ctx->SetU64(2, (ctx->GetS64(4) < -32766L ? 1UL : 0UL)); // slti $v0, $a0, -0x7ffe
        bool _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, -32767); // addiu $v0, $zero, -0x7fff
        if (_cond)
        {
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 6u)); // lbu $v0, 6($v1)
            ctx->SetU64(2, (ctx->GetU64(2) < 5ul ? 1UL : 0UL)); // sltiu $v0, $v0, 5
            _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4); // addiu $v0, $zero, 4
            if (!_cond)
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 6u)); // lbu $v0, 6($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0025BFF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BFF0u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v1, 0x54($a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 8u)); // lbu $v0, 8($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address of entry $a1 in 12-byte entries that start 12 bytes into the record at
    /// 0x54. Example: record 0x400000 and $a1 = 2 give 0x400000 + 24 + 12 = 0x400024. $a1 = -1
    /// gives the record itself; $a1 has no bound check.
    /// </summary>
    public static unsafe void sub_0025C000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C000u, ctx, ram)) return;
        ctx->SetS32(3, 12); // addiu $v1, $zero, 0xc
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)); // lw $v0, 0x54($a0)
        long _product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); // mult $a1, $v1
        // LO and HI are left as mult leaves them, with HI holding the upper 32 bits sign-extended.
        ctx->LO = (ulong)(int)_product;
        ctx->HI = (ulong)(int)(_product >> 32);
        ctx->SetS32(5, (int)_product); // mflo $a1
        ctx->SetS32(5, ctx->GetS32(5) + 12); // addiu $a1, $a1, 0xc
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); // addu $v0, $v0, $a1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds the object at $a0 and returns it in $v0. Word 0 becomes 0x4BD7F8 (0x4C0000 - 0x2808)
    /// before the member calls, and 0x4BD780 (0x4C0000 - 0x2880) only after them. sub_0025C0E8
    /// writes the same two values in reverse order.
    /// </summary>
    public static unsafe void sub_0025C018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C018u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $sp, $sp, -0x40
        ctx->SetS32(2, 4980736); // lui $v0, 0x4c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -10248); // addiu $v0, $v0, -0x2808
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(17, 4980736); // lui $s1, 0x4c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(16) + 12); // addiu $s2, $s0, 0xc
        // Word 8 is the flag sub_0025C0E8 tests before releasing the pointer at 0x60.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4u, (ushort)ctx->GetU64(0)); // sh $zero, 4($s0)
        ctx->SetS32(17, ctx->GetS32(17) + -12560); // addiu $s1, $s1, -0x3110
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0)); // sw $zero, 8($s0)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $a0, $s2
        ctx->SetS32(5, ctx->GetS32(16) + 20); // addiu $a1, $s0, 0x14
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, 0($s0)
        ctx->SetU64(31, 0x0025C060ul); // jal, return to 0x25c060
        ctx->SetS32(6, 64); // addiu $a2, $zero, 0x40
        sub_00262B80(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $a0, $s2
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
        ctx->SetU64(31, 0x0025C070ul); // jal, return to 0x25c070
        ctx->SetS32(6, -1); // addiu $a2, $zero, -1
        sub_00262BE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0)); // sw $zero, 0x54($s0)
        ctx->SetS32(4, ctx->GetS32(16) + 88); // addiu $a0, $s0, 0x58
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
        ctx->SetU64(31, 0x0025C084ul); // jal, return to 0x25c084
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
        sub_0025C5B8(ctx, ram);
        ctx->SetS32(3, 4980736); // lui $v1, 0x4c
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $v0, $s0
        ctx->SetS32(3, ctx->GetS32(3) + -10368); // addiu $v1, $v1, -0x2880
        // Word 0x60 and the flag at 8 both start zero, so tearing down a fresh object passes
        // nothing to sub_004525B8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0)); // sw $zero, 0x64($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $v1, 0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0)); // sw $zero, 0x60($s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through slot 0x30 of the method table at word 0. The signed halfword at 0x30 is added
    /// to $a0 and the function at 0x34 is called. Example: adjustment -12 on object 0x400100 passes
    /// 0x4000F4. $a1 and $a2 pass through, $a3 is clobbered, and the callee's $v0 is returned.
    /// </summary>
    public static unsafe void sub_0025C0B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C0B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, ($a0)
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)); // lh $a3, 0x30($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)); // lw $v0, 0x34($v1)
        uint _target = ctx->GetU32(2);
        ctx->SetU64(31, 0x0025C0D4ul); // jalr, return to 0x25c0d4
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7)); // addu $a0, $a0, $a3
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0025C0E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C0E0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tears down the object built by sub_0025C018. The pointer at 0x60 reaches sub_004525B8 only
    /// when both it and the word at 8 are nonzero; both words end zero on that path. If bit 0 of
    /// $a1 is set, the block then goes back through sub_0025C1D8.
    /// </summary>
    public static unsafe void sub_0025C0E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C0E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $sp, $sp, -0x30
        ctx->SetS32(2, 4980736); // lui $v0, 0x4c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -10368); // addiu $v0, $v0, -0x2880
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw $v1, 8($s0)
        bool _cond = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $s1, $a1
        if (!_cond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u)); // lw $a0, 0x60($s0)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0)); // sw $zero, 0x60($s0)
            }
            else
            {
                ctx->SetU64(31, 0x0025C128ul); // jal, return to 0x25c128
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0)); // sw $zero, 0x60($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0)); // sw $zero, 0x60($s0)
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0)); // sw $zero, 8($s0)
        }
        ctx->SetS32(2, 4980736); // lui $v0, 0x4c
        ctx->SetU64(3, ctx->GetU64(17) & 1ul); // andi $v1, $s1, 1
        ctx->SetS32(2, ctx->GetS32(2) + -10248); // addiu $v0, $v0, -0x2808
        _cond = (ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, 0($s0)
        // The release comes last, after every field read, because sub_0025C1D8 overwrites words 0
        // and 4 of the block.
        if (!_cond)
        {
            ctx->SetU64(31, 0x0025C150ul); // jal, return to 0x25c150
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
            sub_0025C1D8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Allocates $a0 bytes and returns the block in $v0. Only a request of exactly 104 uses the
    /// free list. That is the size of the object built by sub_0025C018, whose last field is the
    /// word at 0x64 (0x64 + 4 = 0x68 = 104). Any other size, or an empty list, goes to sub_003BFB58
    /// with the size in $a1 and zero in $a2.
    /// </summary>
    public static unsafe void sub_0025C168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C168u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
        ctx->SetS32(2, 104); // addiu $v0, $zero, 0x68
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        bool _cond = !(ctx->GetU64(16) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool _fromPool = false;
        if (!_cond)
        {
            ctx->SetS32(2, 5308416); // lui $v0, 0x51
            ctx->SetS32(5, ctx->GetS32(2) + 2488); // addiu $a1, $v0, 0x9b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)); // lw $a0, 8($a1)
            _cond = (ctx->GetU64(4) == ctx->GetU64(0));
            // The upper half of the marker is loaded on both paths; the ori below completes it
            // only when a block is popped.
            ctx->SetS32(2, 1145372672); // lui $v0, 0x4445
            if (!_cond)
            {
                // The head advances to the block's word 4 before the marker overwrites word 0.
                // Word 4 keeps the old link value, so callers must not expect it cleared.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)); // lw $v1, 4($a0)
                ctx->SetU64(2, ctx->GetU64(2) | 21333ul); // ori $v0, $v0, 0x5355
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3)); // sw $v1, 8($a1)
                _cond = (ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, ($a0)
                if (!_cond)
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move $v0, $a0
                    _fromPool = true;
                }
            }
        }
        // The $v0 of sub_003BFB58 is returned unchanged.
        if (!_fromPool)
        {
            ctx->SetU64(31, 0x0025C1B8ul); // jal, return to 0x25c1b8
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
            ctx->SetU64(31, 0x0025C1C8ul); // jal, return to 0x25c1c8
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
            sub_003BFB58(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases a block. An address between the bounds at 0x5109B8 and 0x5109BC, inclusive at both
    /// ends, is pushed on the free list whose head is at 0x5109C0. Any other address goes to
    /// sub_003BFF60, with the result of sub_003BD250 as its first argument.
    /// </summary>
    public static unsafe void sub_0025C1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C1D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
        ctx->SetS32(3, 5308416); // lui $v1, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2488u)); // lw $v0, 0x9b8($v1)
        ctx->SetS32(4, ctx->GetS32(3) + 2488); // addiu $a0, $v1, 0x9b8
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu $v0, $s0, $v0
        bool _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // $v1 = 0 means outside the bounds. It stays 0 when the lower-bound test already fails,
        // which sends the block to the fallback.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // move $v1, $zero
        if (!_cond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)); // lw $v0, 4($a0)
            // sltu gives upper < $s0 and the xor flips it, so $v1 = 1 for $s0 <= upper. Example:
            // bounds 0x600000..0x610000 and $s0 = 0x610000 give 0, flipped to 1, so the upper
            // bound itself counts as inside.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(16) ? 1UL : 0UL)); // sltu $v0, $v0, $s0
            ctx->SetU64(3, ctx->GetU64(2) ^ 1ul); // xori $v1, $v0, 1
        }
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // A zero pointer inside the bounds is dropped with no call; that can only happen when
            // the lower bound is zero. Below a nonzero lower bound, zero goes to sub_003BFF60.
            _cond = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, 1162149888); // lui $v0, 0x4545
            if (!_cond)
            {
                ctx->SetU64(2, ctx->GetU64(2) | 21062ul); // ori $v0, $v0, 0x5246
                // Nothing here reads the marker before pushing, so a block released twice is
                // linked twice. sub_0025C168 writes a different marker when it hands the block
                // out.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, ($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw $v1, 8($a0)
                // The old head goes into word 4 before the head is replaced, or the rest of the
                // list would be lost. sub_0025C168 pops from the same head and follows word 4, so
                // reuse is last-in, first-out.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3)); // sw $v1, 4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(16)); // sw $s0, 8($a0)
            }
        }
        else
        {
            ctx->SetU64(31, 0x0025C23Cul); // jal, return to 0x25c23c
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            ctx->SetU64(31, 0x0025C248ul); // jal, return to 0x25c248
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
            sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When $a2 is nonzero and $a1 is 1 or 0x2BEB2426, calls slot 0x10 of the method table with the
    /// adjusted pointer, stores the unadjusted object at *$a2 and returns 1. Any other $a1, or a
    /// zero $a2, returns 0 and leaves *$a2 untouched.
    /// </summary>
    public static unsafe void sub_0025C258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025C258u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $sp, $sp, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // move $s1, $a2
        bool _cond = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
        if (!_cond)
        {
            ctx->SetS32(2, 1); // addiu $v0, $zero, 1
            if (!(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                // Only when $a1 is not 1 is $v0 replaced; otherwise it stays 1, so the single test
                // below accepts both values.
                ctx->SetS32(2, 736821248); // lui $v0, 0x2beb
                ctx->SetU64(2, ctx->GetU64(2) | 9254ul); // ori $v0, $v0, 0x2426
            }
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, ($s0)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $a0, 0x10($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $v0, 0x14($v1)
                uint _target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0025C2A8ul); // jalr, return to 0x25c2a8
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $a0, $s0, $a0
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                // The callee runs before *$a2 is written, and its return value is dropped.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16)); // sw $s0, ($s1)
                ctx->SetS32(2, 1); // addiu $v0, $zero, 1
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
