/*
 * Two MIPS-style routines run against a CpuContext register file and a flat RAM buffer, and both
 * follow one shape. RuntimeDispatcher runs an entry check, then $29 is lowered and the
 * callee-saved registers are stored. The body passes arguments in $4 to $11 and reads results from
 * $2, and the routine ends by restoring the registers and calling RuntimeDispatcher.OnReturn with
 * the saved $31. Before each direct call $31 is set to the address after the call, and calls
 * through pointers loaded from memory go through RuntimeDispatcher.CallIndirect. The first routine
 * follows object fields from its first argument, stopping at any zero result of sub_001249A0, and
 * then makes a series of calls on the objects it reaches. The second scans 12-byte records found
 * through sub_0040D9C0 and hands at most one of them to sub_0024A200.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $4 and a second pointer in $5, and returns nothing in $2 that its
    /// caller can rely on. Every early exit jumps to L_0x0012F928 with $16 already reloaded, so the
    /// whole frame is unwound on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0012F710(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the method returns before touching the stack or any
        // register, so there is nothing to unwind.
        if (RuntimeDispatcher.CheckEntry(0x0012F710, ctx, ram)) return;
        // 0xFFFFFF30 as an int is -208, which opens a 0xD0-byte frame. Saved registers sit at 0x60
        // to 0xCF, and the scratch area 0x10 to 0x5F is reused by the calls below.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF30)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0xA0)), (ctx->GetVec(18)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x80)), (ctx->GetVec(20)));
        // $18 keeps the first argument and $20 (set below) keeps the second, because callee-saved
        // registers survive the nested calls.
        ctx->SetU64(18, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0)), (ctx->GetVec(16)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0xB0)), (ctx->GetVec(17)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x90)), (ctx->GetVec(19)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70)), (ctx->GetVec(21)));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x60)), (ctx->GetU64(31)));
        // A zero word at $18+0 skips the whole body and goes straight to the full restore at the
        // end.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)))))); // lw $4, 0x0($18)
        ctx->SetU64(20, ((ctx->GetU64(5) + ctx->GetU64(0))));
        if (!((ctx->GetU64(4) == (ctx->GetU64(0)))))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 0x18))))); // lw $2, 0x18($4)
            // $16 is reloaded before the test because the exit label skips the $16 restore. On the
            // path that goes on, $16 is overwritten again further down.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
            if ((ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                goto L_0x0012F928;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 0x20))))); // lw $2, 0x20($4)
            // A nonzero word at +0x20 goes directly to the $18+0x118 check. Otherwise the object
            // at +0x1C must exist, and a second sub_001249A0 check must pass first.
            if (!((ctx->GetU64(2) == (ctx->GetU64(0)))))
            {
                ctx->SetS32(4, (ctx->GetS32(18) + 0x118)); // addiu $4, $18, 0x118
            }
            else
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 0x1C))))); // lw $4, 0x1c($4)
                // The divisor is fixed at 6, so HI ends up as the C# remainder of the word at
                // $18+0x104. For example, 20 gives LO 3 and HI 2, and -7 gives LO -1 and HI -1,
                // because the sign follows the dividend.
                ctx->SetS32(2, 0x6);
                if ((ctx->GetU64(4) == (ctx->GetU64(0))))
                {
                    goto L_0x0012F928;
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0x104))))); // lw $3, 0x104($18)
                if ((ctx->GetU64(2) == ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, 0x7);
                {
                    int _a = ctx->GetS32(3);
                    int _b = ctx->GetS32(2);
                    // Division by zero leaves LO at 1 or -1 depending on the dividend's sign and
                    // HI at the dividend. int.MinValue / -1 is handled on its own so it cannot
                    // overflow.
                    if (_b == 0) { ctx->LO = (ulong)(_a < 0 ? 1L : -1L); ctx->HI = (ulong)_a; }
                    else if (_a == int.MinValue && _b == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(_a / _b); ctx->HI = (ulong)(_a % _b); }
                }
                ;
                ctx->SetU64(5, ((ctx->HI))); // mfhi $5
                // Each direct call is preceded by loading $31 with the address of the instruction
                // after it. That is the value OnReturn eventually gets back.
                ctx->SetU64(31, 0x0012F780);
                ctx->SetS32(4, (ctx->GetS32(4) + 0xC4)); // addiu $4, $4, 0xc4
                sub_001249A0(ctx, ram);
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
                if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    goto L_0x0012F928;
                }
                ctx->SetS32(4, (ctx->GetS32(18) + 0x118)); // addiu $4, $18, 0x118
            }
            // Whichever branch was taken, $4 is $18+0x118 here. It is kept in $21 so that the
            // later check with $5 = 3 tests the same object as this one with $5 = 1.
            ctx->SetS32(5, 0x1);
            ctx->SetU64(31, 0x0012F798);
            ctx->SetU64(21, ((ctx->GetU64(4) + ctx->GetU64(0)))); // move $21, $4
            sub_001249A0(ctx, ram);
            // The call result is captured before $2 is overwritten with 0x4A0000. Without this,
            // the branch would test the constant instead of the result.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x4A0000); // lui $2, 0x4a
            if (!notFound)
            {
                ctx->SetS32(3, (ctx->GetS32(18) + 0xC)); // addiu $3, $18, 0xc
                // Reads the word at the fixed address 0x4A0000 - 0x248 = 0x49FDB8 as the third
                // argument of sub_003EED48.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(2) - 0x248)))));
                ctx->SetU64(4, ((ctx->GetU64(3) + ctx->GetU64(0))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0x8))))); // lw $5, 0x8($18)
                ctx->SetU64(31, 0x0012F7B8);
                ctx->SetU64(19, ((ctx->GetU64(3) + ctx->GetU64(0)))); // move $19, $3
                sub_003EED48(ctx, ram);
                // Both branches leave $19 = $18+0xC and $6 = the word at $18+0x38 before meeting
                // at L_0x0012F814.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0x38))))); // lw $6, 0x38($18)
                goto L_0x0012F814; // b
            }
            // The fallback builds three floats at sp+0x10. The first is the word at +0xF0, and the
            // next two are the sum of +0xF0 and +0xF4. For example, 1.5 and 2.0 give 1.5, 3.5,
            // 3.5.
            ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xf0))))); // lwc1 $f0, 0xf0($18)
            ctx->SetS32(2, (ctx->GetS32(29) + 0x10)); // addiu $2, $29, 0x10
            ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xf4))))); // lwc1 $f1, 0xf4($18)
            ctx->SetS32(17, (ctx->GetS32(29) + 0x20)); // addiu $17, $29, 0x20
            // The store of $f0 comes before the Add because the first slot must hold the unsummed
            // value.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 0x10)), (ctx->GetFpuBits(0))); // swc1 $f0, 0x10($29)
            ctx->SetU64(5, ((ctx->GetU64(2) + ctx->GetU64(0)))); // move $5, $2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetS32(4, (ctx->GetS32(18) + 0xd4)); // addiu $4, $18, 0xd4
            ctx->SetS32(6, (ctx->GetS32(18) + 0xe0)); // addiu $6, $18, 0xe0
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 0x4)), (ctx->GetFpuBits(0))); // swc1 $f0, 0x4($2)
            ctx->SetU64(7, ((ctx->GetU64(17) + ctx->GetU64(0)))); // move $7, $17
            ctx->SetS32(16, (ctx->GetS32(18) + 0xC)); // addiu $16, $18, 0xc
            ctx->SetU64(31, 0x0012F7F8);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 0x8)), (ctx->GetFpuBits(0))); // swc1 $f0, 0x8($2)
            // sub_00403470 receives $18+0xD4, the float triple, $18+0xE0 and sp+0x20. The sp+0x20
            // buffer is then passed as the second argument of sub_003EED48.
            sub_00403470(ctx, ram);
            ctx->SetU64(19, ((ctx->GetU64(16) + ctx->GetU64(0)))); // move $19, $16
            ctx->SetS32(2, 0x4A0000); // lui $2, 0x4a
            ctx->SetU64(5, ((ctx->GetU64(17) + ctx->GetU64(0)))); // move $5, $17
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(2) - 0x248)))));
            ctx->SetU64(31, 0x0012F810);
            ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0)))); // move $4, $16
            sub_003EED48(ctx, ram);
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0x38))))); // lw $6, 0x38($18)
// $16 becomes the word at offset 0x18 of the object in $6, or zero when that object pointer is
// null. A zero $16 later skips everything up to the final restore.
L_0x0012F814:
            if ((ctx->GetU64(6) == (ctx->GetU64(0))))
            {
                ctx->SetU64(16, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $16, $0
            }
            else
            {
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 0x18))))); // lw $16, 0x18($6)
            }
            // Because $19 is $18+0xC, this reads the word at $18+0x24. Zero ends the routine.
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 0x18))))); // lw $17, 0x18($19)
            if ((ctx->GetU64(17) == (ctx->GetU64(0))))
            {
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
                goto L_0x0012F928; // b
            }
            ctx->SetU64(5, ((ctx->GetU64(17) + ctx->GetU64(0)))); // move $5, $17
            if ((ctx->GetU64(16) != ctx->GetU64(0)))
            {
                // Calls through a table whose pointer is at $20+0x60. The entry's signed halfword
                // at +0xE0 is added to $20 to form $4, and the word at +0xE4 is the target. $5 and
                // $6 carry $17 and $16.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x60))))); // lw $2, 0x60($20)
                ctx->SetU64(6, ((ctx->GetU64(16) + ctx->GetU64(0)))); // move $6, $16
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 0xe0))))); // lh $4, 0xe0($2)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0xe4))))); // lw $3, 0xe4($2)
                {
                    uint _target = ((ctx->GetU32(3)));
                    ctx->SetU64(31, 0x0012F84C);
                    ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
                ctx->SetU64(4, ((ctx->GetU64(21) + ctx->GetU64(0)))); // move $4, $21
                ctx->SetU64(31, 0x0012F858);
                ctx->SetS32(5, 0x3);
                // Runs the same check on the saved $18+0x118 object, this time with $5 = 3. Zero
                // ends the routine.
                sub_001249A0(ctx, ram);
                if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
                    goto L_0x0012F928; // b
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)))))); // lw $2, 0x0($18)
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0x18))))); // lw $8, 0x18($2)
                ctx->SetU64(5, ((ctx->GetU64(20) + ctx->GetU64(0)))); // move $5, $20
                // The call through the object at offset 0x18 of the $18+0 object is made only when
                // that pointer is nonzero. It uses entries +0x30/+0x34 of the table at the
                // object's first word, with $6 = $18+0xD4 and $7 = 1.
                if ((ctx->GetU64(8) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8)))))); // lw $2, 0x0($8)
                    ctx->SetS32(6, (ctx->GetS32(18) + 0xD4)); // addiu $6, $18, 0xd4
                    ctx->SetS32(7, 0x1);
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 0x30))))); // lh $4, 0x30($2)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0x34))))); // lw $3, 0x34($2)
                    {
                        uint _target = ((ctx->GetU32(3)));
                        ctx->SetU64(31, 0x0012F88C);
                        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                    }
                }
                ctx->SetS32(2, 0x1);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xc4))))); // lw $5, 0xc4($18)
                // Stores the word 1 at the bottom of the frame, where sub_0034EE78 can read it
                // along with the eight register arguments set below.
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), (uint)((ctx->GetU32(2)))); // sw $2, 0x0($29)
                ctx->SetU64(8, ((ctx->GetU64(17) + ctx->GetU64(0)))); // move $8, $17
                ctx->SetU64(9, ((ctx->GetU64(16) + ctx->GetU64(0)))); // move $9, $16
                ctx->SetU64(4, ((ctx->GetU64(20) + ctx->GetU64(0)))); // move $4, $20
                ctx->SetU64(6, ((ctx->GetU64(19) + ctx->GetU64(0)))); // move $6, $19
                ctx->SetU64(7, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $7, $0
                ctx->SetS32(10, 0x1);
                ctx->SetU64(31, 0x0012F8B8);
                ctx->SetS32(11, 0x1);
                sub_0034EE78(ctx, ram);
                // With no object at $18+0xCC, the routine ends before the 64-byte copy and the
                // final call.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xcc))))); // lw $2, 0xcc($18)
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    goto L_0x0012F928;
                }
                // sub_003DB680 fills the scratch area at sp+0x10, and sub_003F4668 is then passed
                // that area with $19 and the word at $18+0xD0.
                ctx->SetU64(31, 0x0012F8CC);
                ctx->SetS32(4, (ctx->GetS32(29) + 0x10)); // addiu $4, $29, 0x10
                sub_003DB680(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xd0))))); // lw $5, 0xd0($18)
                ctx->SetU64(4, ((ctx->GetU64(19) + ctx->GetU64(0)))); // move $4, $19
                ctx->SetU64(31, 0x0012F8DC);
                ctx->SetS32(6, (ctx->GetS32(29) + 0x10)); // addiu $6, $29, 0x10
                sub_003F4668(ctx, ram);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xcc))))); // lw $7, 0xcc($18)
                ctx->SetS32(6, (ctx->GetS32(29) + 0x10)); // addiu $6, $29, 0x10
                // Copies four quadwords (64 bytes) from sp+0x10..0x4F to offset 0x240 of the
                // object at $18+0xCC. The range stays below the saved $31 at 0x60.
                ctx->SetVec(3, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10))))); // lq $3, 0x10($29)
                ctx->SetU64(5, ((ctx->GetU64(20) + ctx->GetU64(0)))); // move $5, $20
                ctx->SetS32(4, (ctx->GetS32(7) + 0x240)); // addiu $4, $7, 0x240
                Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(7) + 0x240)), (ctx->GetVec(3))); // sq $3, 0x240($7)
                ctx->SetVec(2, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(6) + 0x10))))); // lq $2, 0x10($6)
                Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(4) + 0x10)), (ctx->GetVec(2))); // sq $2, 0x10($4)
                ctx->SetVec(3, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(6) + 0x20))))); // lq $3, 0x20($6)
                Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(4) + 0x20)), (ctx->GetVec(3))); // sq $3, 0x20($4)
                ctx->SetVec(2, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(6) + 0x30))))); // lq $2, 0x30($6)
                Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(4) + 0x30)), (ctx->GetVec(2))); // sq $2, 0x30($4)
                // The last call goes through the table at offset 0x14 of the same object, using
                // entries +0x68/+0x6C. $5 is still $20.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 0xcc))))); // lw $6, 0xcc($18)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 0x14))))); // lw $2, 0x14($6)
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 0x68))))); // lh $4, 0x68($2)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0x6c))))); // lw $3, 0x6c($2)
                {
                    uint _target = ((ctx->GetU32(3)));
                    ctx->SetU64(31, 0x0012F924);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
            }
        }
        // This restore of $16 runs only when the body is skipped or falls through. Early exits
        // have already done it before jumping past.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xC0))))); // lq $16, 0xc0($29)
L_0x0012F928:
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xB0))))); // lq $17, 0xb0($29)
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xA0))))); // lq $18, 0xa0($29)
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x90))))); // lq $19, 0x90($29)
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x80))))); // lq $20, 0x80($29)
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70))))); // lq $21, 0x70($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 0x60))));
        // Adding 0xD0 undoes the frame opened on entry, so $29 is back at the caller's value
        // before control returns.
        ctx->SetS32(29, (ctx->GetS32(29) + 0xD0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a start in $6 and a length in $7 and scans records reached through sub_0040D9C0. It
    /// stops at the first record whose adjusted value falls in the half-open window [start,
    /// start+length). For a negative length, the window is any value at or above start.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0012F948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0012F948, ctx, ram)) return;
        // Opens a 0x30-byte frame, with $31 at 0, $17 at 0x10 and $16 at 0x20.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        // $4 becomes 0x580000 + 0x5560 = 0x585560, the only argument set for sub_0040D9C0.
        ctx->SetS32(4, 0x580000); // lui $4, 0x58
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20)), (ctx->GetVec(16))); // sq $16, 0x20($29)
        ctx->SetS32(4, (ctx->GetS32(4) + 0x5560)); // addiu $4, $4, 0x5560
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10)), (ctx->GetVec(17))); // sq $17, 0x10($29)
        ctx->SetU64(16, ((ctx->GetU64(7) + ctx->GetU64(0)))); // move $16, $7
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ctx->GetU64(31)));
        ctx->SetU64(31, 0x0012F96C);
        ctx->SetU64(17, ((ctx->GetU64(6) + ctx->GetU64(0)))); // move $17, $6
        sub_0040D9C0(ctx, ram);
        // When sub_0040D9C0 returns zero, the count in $10 and the base in $11 stay zero and the
        // loop never runs.
        ctx->SetU64(10, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $10, $0
        ctx->SetU64(11, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $11, $0
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            // $11 points at result+0x98, whose first word is the record array and whose next word
            // is the record count.
            ctx->SetS32(2, (ctx->GetS32(2) + 0x98)); // addiu $2, $2, 0x98
            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 0x4))))); // lw $10, 0x4($2)
            ctx->SetU64(11, ((ctx->GetU64(2) + ctx->GetU64(0)))); // move $11, $2
        }
        ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $8, $0
        // $8 doubles as the index and the count of skipped records, and $9 is the byte offset. The
        // loop keeps going only while $8 is below the count.
        if ((ctx->GetS64(10) > 0))
        {
            ctx->SetS32(15, 0x5);
            ctx->SetS32(14, 0x190);
            ctx->SetS32(12, (ctx->GetS32(17) + ctx->GetS32(16)));
            ctx->SetS32(13, 0x510000); // lui $13, 0x51
            ctx->SetU64(9, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $9, $0
            do
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(11)))))); // lw $2, 0x0($11)
                // Records whose +4 word equals 5 have 0x190 (400) subtracted from their +0 word.
                // For all others nothing is subtracted.
                ctx->SetU64(3, ((ctx->GetU64(14) + ctx->GetU64(0)))); // move $3, $14
                ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(9)));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 0x4))))); // lw $6, 0x4($5)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)))))); // lw $4, 0x0($5)
                ctx->SetU64(2, ((ctx->GetU64(6) ^ ctx->GetU64(15))));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(3, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $3, $0
                }
                ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(3)));
                ctx->SetU64(7, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $7, $0
                // A negative difference is clamped to 0 in $4, and the negative amount is kept in
                // $7 for the call. Otherwise $7 is 0.
                if ((ctx->GetS64(4) < 0))
                {
                    ctx->SetU64(7, ((ctx->GetU64(4) + ctx->GetU64(0)))); // move $7, $4
                    ctx->SetU64(4, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $4, $0
                }
                // Comparisons are signed. For example, start 100 and length 50 give a window [100,
                // 150): adjusted 20 is skipped as below, 160 is skipped as at or past the end, and
                // 120 falls in the window.
                ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(17) ? 1UL : 0UL)));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(8, (ctx->GetS32(8) + 0x1)); // addiu $8, $8, 0x1
                }
                else
                {
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(12) ? 1UL : 0UL)));
                    if ((ctx->GetS64(16) >= 0) && (ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(8, (ctx->GetS32(8) + 0x1)); // addiu $8, $8, 0x1
                    }
                    else
                    {
                        // The first record in the window ends the scan. Only a record with tag 5
                        // is passed on, as its +8 word, along with the word read at 0x510000 -
                        // 0x596C = 0x50A694 and the clamped overshoot. Any other tag leaves
                        // without a call.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(13) - 0x596C)))));
                        if ((ctx->GetU64(6) != ctx->GetU64(15)))
                        {
                            break;
                        }
                        ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $6, $0
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 0x8))))); // lw $5, 0x8($5)
                        ctx->SetU64(31, 0x0012FA04);
                        ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0)))); // move $8, $0
                        sub_0024A200(ctx, ram);
                        // $16 is reloaded here because the jump passes the normal $16 restore
                        // below.
                        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20))))); // lq $16, 0x20($29)
                        goto L_0x0012FA1C; // b
                    }
                }
                // $8 has just been incremented on every path that reaches here, so the test
                // compares the next index with the count. $9 moves on one 12-byte record.
                ctx->SetU64(2, ((ctx->GetS64(8) < ctx->GetS64(10) ? 1UL : 0UL)));
                ctx->SetS32(9, (ctx->GetS32(9) + 0xC)); // addiu $9, $9, 0xc
            }
            while ((ctx->GetU64(2) != ctx->GetU64(0)));
        }
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20))))); // lq $16, 0x20($29)
L_0x0012FA1C:
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10))))); // lq $17, 0x10($29)
        // Restores the caller's $31 and releases the 0x30-byte frame before OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))))); // ld $31, 0x0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30)); // addiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
