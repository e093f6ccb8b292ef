/*
 * Three routines carry out MIPS instruction sequences against a CpuContext register file and a
 * flat memory image, passing arguments and results only through registers ($4, $5 and up) and
 * emulated memory, so the order of register writes before each call matters. Each one saves the
 * registers it uses in its own stack frame, follows pointer fields of the objects it is given, and
 * leaves through RuntimeDispatcher.OnReturn. sub_00320F10 and sub_00320FC8 end with the same
 * reset: they zero offsets 168, 172, 180 and 184 of the object passed in $4, plus one global word.
 * sub_00320FC8 also calls sub_003210D0 before that reset. sub_003210D0 may adjust a copied 64-byte
 * block and call sub_00321358, depending on global state and on flag bits.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in $4 (kept in $18) and a second pointer in $5 whose word at +32 becomes
    /// $17. If $17's word at +1932 is zero, it only runs the reset stores. Otherwise it checks the
    /// words at +968 and +948. If either is zero it returns without the reset; if both are nonzero
    /// it makes two table calls and then resets. The frame is 64 bytes and holds $18, $16 and $17
    /// as quadwords at 16, 48 and 32, and $31 as a doubleword at 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    [SkipLocalsInit]
    public static void sub_00320F10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body, including the frame
        // setup, is skipped, so no registers or memory are touched.
        if (RuntimeDispatcher.CheckEntry(0x320F10u, ctx, ram)) return;
        // 0x00320F10: addiu $29, $29, -64
        ctx[0].SetS32(29, ctx[0].GetS32(29) + -64);
        // 0x00320F14: sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 16u, ctx[0].GetVec(18));
        // 0x00320F18: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 48u, ctx[0].GetVec(16));
        // 0x00320F1C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx[0].GetU32(29) + 0u, ctx[0].GetU64(31));
        // 0x00320F20: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 32u, ctx[0].GetVec(17));
        // 0x00320F24: lw $17, 32($5)
        ctx[0].SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(5) + 32u));
        // 0x00320F28: lw $2, 1932($17)
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 1932u));
        // 0x00320F2C: daddu $18, $4, $0
        ctx[0].SetU64(18, ctx[0].GetU64(4) + ctx[0].GetU64(0));
        // 0x00320F30: bne $2, $0, 0x321008
        if (ctx[0].GetU64(2) != ctx[0].GetU64(0))
        {
            // 0x00320F40: lw $6, 968($17)
            ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 968u));
            // 0x00320F44: beq $6, $0, 0x320F70
            if (ctx[0].GetU64(6) == ctx[0].GetU64(0))
            {
                // 0x00320F70: daddu $6, $0, $0
                ctx[0].SetU64(6, ctx[0].GetU64(0) + ctx[0].GetU64(0));
            }
            else
            {
                // 0x00320F48: lw $6, 24($6)
                ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(6) + 24u));
            }
            // 0x00320F4C: lw $5, 948($17)
            ctx[0].SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 948u));
            // 0x00320F50: beq $5, $0, 0x321004
            bool c = ctx[0].GetU64(5) == ctx[0].GetU64(0);
            // 0x00320F54: lq $16, 48($29)
            ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
            // The restore of $16 sits in the delay slot of the branch, so it runs on both paths
            // before the jump is taken. Jumping to L_00321004 then restores only $17 and $18.
            if (c) goto L_00321004;
            // 0x00320F58: beq $6, $0, 0x321000
            if (ctx[0].GetU64(6) == ctx[0].GetU64(0))
            {
                // 0x00321000: lq $17, 32($29)
                ctx[0].SetVec(17, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 32u));
                // $6 is zero when the word at +968 was zero, or when the pointer it held had a
                // zero word at +24. $16 and $17 are already restored at this point, so the jump
                // lands where only $18 and $31 remain to be reloaded.
                goto L_00321000;
            }
            // 0x00320F5C: lw $16, 152($18)
            ctx[0].SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(18) + 152u));
            // 0x00320F60: lw $2, 96($16)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 96u));
            // 0x00320F64: lh $4, 224($2)
            ctx[0].SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx[0].GetU32(2) + 224u));
            // 0x00320F68: lw $3, 228($2)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 228u));
            // 0x00320F74: jalr $3
            ctx[0].SetU64(31, 0x320F68u + 8);
            // 0x00320F78: addu $4, $16, $4
            ctx[0].SetS32(4, ctx[0].GetS32(16) + ctx[0].GetS32(4));
            // This is a table call. The object in $16 holds a table pointer at +96, and that
            // table's entry at +224 is a signed 16-bit adjustment while +228 is a code address.
            // The adjustment is added to the object pointer to form $4, which the delay slot sets
            // before control transfers. $31 receives the return address first, so the callee's
            // OnReturn resumes here.
            RuntimeDispatcher.CallIndirect(ctx[0].GetU32(3), ctx, ram);
            // 0x00320F7C: lw $4, 1828($17)
            ctx[0].SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 1828u));
            // 0x00320F80: daddu $5, $16, $0
            ctx[0].SetU64(5, ctx[0].GetU64(16) + ctx[0].GetU64(0));
            // 0x00320F84: daddu $6, $0, $0
            ctx[0].SetU64(6, ctx[0].GetU64(0) + ctx[0].GetU64(0));
            // 0x00320F88: daddu $7, $0, $0
            ctx[0].SetU64(7, ctx[0].GetU64(0) + ctx[0].GetU64(0));
            // 0x00320F8C: lw $8, 1520($4)
            ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4) + 1520u));
            // 0x00320F90: lw $2, 0($8)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(8)));
            // 0x00320F94: lh $4, 208($2)
            ctx[0].SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx[0].GetU32(2) + 208u));
            // 0x00320F98: lw $3, 212($2)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 212u));
            // 0x00320F9C: jalr $3
            ctx[0].SetU64(31, 0x320F90u + 8);
            // 0x00320FA0: addu $4, $8, $4
            ctx[0].SetS32(4, ctx[0].GetS32(8) + ctx[0].GetS32(4));
            // Second table call, on the object found at +1520 of the word at $17+1828. It uses the
            // entry at +208/+212 of the table that object points to at +0. $5 carries the $16
            // object from the first call, and $6 and $7 are zero. On return the code falls into
            // the four field clears of $18 and the global clear.
            RuntimeDispatcher.CallIndirect(ctx[0].GetU32(3), ctx, ram);
        }
        // 0x00320FA4: sw $0, 172($18)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(18) + 172u, ctx[0].GetU32(0));
        // 0x00320FA8: lui $2, 0x51
        ctx[0].SetS32(2, 5308416);
        // 0x00320FAC: sw $0, 180($18)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(18) + 180u, ctx[0].GetU32(0));
        // 0x00320FB0: sw $0, -2352($2)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(2) + 4294944440u, ctx[0].GetU32(0));
        // 0x00320FB4: sw $0, 184($18)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(18) + 184u, ctx[0].GetU32(0));
        // 0x00320FB8: sw $0, 168($18)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(18) + 168u, ctx[0].GetU32(0));
        // 0x00320FBC: lq $16, 48($29)
        ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
    // Reached either by falling through after $16 was restored or from the +948 check. Each entry
    // into the epilogue reloads only the saved registers not yet restored on its path.
    L_00321004:
        // 0x00321004: lq $17, 32($29)
        ctx[0].SetVec(17, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 32u));
    // Target of the path that already reloaded $16 and $17; only $18 and the return address are
    // restored from here.
    L_00321000:
        // 0x00321008: lq $18, 16($29)
        ctx[0].SetVec(18, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 16u));
        // 0x0032100C: ld $31, 0($29)
        ctx[0].SetU64(31, Ps2Memory.Read64(ctx, ram, ctx[0].GetU32(29) + 0u));
        // 0x00321010: jr $31
        // 0x00321014: addiu $29, $29, 64
        ctx[0].SetS32(29, ctx[0].GetS32(29) + 64);
        // The stack pointer is restored by the delay-slot addiu before the dispatcher sees the
        // return address. This keeps $29 balanced against the 64-byte frame taken on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4 (kept in $17) and a pointer in $5 whose word at +32 becomes $16, while
    /// $18 is loaded from $17's word at +152. It first makes a table call on $16 and then checks
    /// $16's word at +1932. If that word is zero, it goes straight to sub_003210D0($16, $18) and
    /// the reset. If it is nonzero, it returns early when either the +968 chain or the word at +948
    /// is zero. Otherwise it may call sub_0034EE78 and may fire the notification held at +1936,
    /// then continues to sub_003210D0 and the reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    [SkipLocalsInit]
    public static void sub_00320FC8(CpuContext* ctx, byte* ram)
    {
        // As in the other routines, a true result from CheckEntry skips the body entirely.
        if (RuntimeDispatcher.CheckEntry(0x320FC8u, ctx, ram)) return;
        // 0x00320FC8: addiu $29, $29, -128
        ctx[0].SetS32(29, ctx[0].GetS32(29) + -128);
        // 0x00320FCC: sq $17, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 96u, ctx[0].GetVec(17));
        // 0x00320FD0: sq $18, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 80u, ctx[0].GetVec(18));
        // 0x00320FD4: daddu $17, $4, $0
        ctx[0].SetU64(17, ctx[0].GetU64(4) + ctx[0].GetU64(0));
        // 0x00320FD8: sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx[0].GetU32(29) + 64u, ctx[0].GetU64(31));
        // 0x00320FDC: sq $16, 112($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 112u, ctx[0].GetVec(16));
        // 0x00320FE0: lw $16, 32($5)
        ctx[0].SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(5) + 32u));
        // 0x00320FE4: lw $18, 152($17)
        ctx[0].SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 152u));
        // 0x00320FE8: daddiu $5, $29, 16
        ctx[0].SetS32(5, ctx[0].GetS32(29) + 16);
        // 0x00320FEC: lw $2, 0($16)
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16)));
        // 0x00320FF0: lh $4, 248($2)
        ctx[0].SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx[0].GetU32(2) + 248u));
        // 0x00320FF4: lw $3, 252($2)
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 252u));
        // jalr $3
        ctx[0].SetU64(31, 0x320FF8u + 8);
        // addu $4, $16, $4
        ctx[0].SetS32(4, ctx[0].GetS32(16) + ctx[0].GetS32(4));
        // $5 points at sp+16 inside this 128-byte frame, so the callee can use 48 bytes of scratch
        // space there (sp+16 to sp+63) below the saved $31 at 64. The call uses entry +248/+252 of
        // the table that $16 points to at +0.
        RuntimeDispatcher.CallIndirect(ctx[0].GetU32(3), ctx, ram);
        // lw $2, 1932($16)
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1932u));
        // bne $2, $0
        if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
        {
            // daddu $4, $16, $0
            ctx[0].SetU64(4, ctx[0].GetU64(16) + ctx[0].GetU64(0));
        }
        else
        {
            // lw $9, 968($16)
            ctx[0].SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 968u));
            // beq $9, $0
            if (ctx[0].GetU64(9) == ctx[0].GetU64(0))
            {
                // daddu $9, $0, $0
                ctx[0].SetU64(9, ctx[0].GetU64(0) + ctx[0].GetU64(0));
            }
            else
            {
                // lw $9, 24($9)
                ctx[0].SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(9) + 24u));
            }
            // addiu $6, $16, 924
            ctx[0].SetS32(6, ctx[0].GetS32(16) + 924);
            // lw $8, 24($6)
            ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(6) + 24u));
            // beq $8, $0
            if (ctx[0].GetU64(8) == ctx[0].GetU64(0))
            {
                // lq $16, 112($29)
                ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 112u));
                // $8 is the word at $16+924+24, which is +948. When it is zero, the routine
                // returns without calling sub_003210D0 and without clearing $17's fields.
                goto L_00321098;
            }
            // beq $9, $0
            if (ctx[0].GetU64(9) == ctx[0].GetU64(0))
            {
                // lq $16, 112($29)
                ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 112u));
                // Same early exit when the +968 chain produced zero. For example, a nonzero word
                // at +968 whose own +24 word is zero still ends here.
                goto L_00321098;
            }
            // lw $2, 1940($16)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1940u));
            // beq $2, $0
            if (!(ctx[0].GetU64(2) == ctx[0].GetU64(0)))
            {
                // lw $2, 1936($16)
                ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1936u));
            }
            else
            {
                // lw $2, 1832($16)
                ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1832u));
                // beq $2, $0
                bool c = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                // addiu $2, $0, 1
                ctx[0].SetS32(2, 1);
                // This path runs only when the word at +1940 is zero. The delay slot sets $2 to 1
                // on both outcomes, but $2 is reloaded from +1936 afterwards, so that value
                // survives only as the stack word stored at sp+0.
                if (!c)
                {
                    // daddu $4, $18, $0
                    ctx[0].SetU64(4, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                    // sw $2, 0($29)
                    Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(29), ctx[0].GetU32(2));
                    // daddu $7, $0, $0
                    ctx[0].SetU64(7, ctx[0].GetU64(0) + ctx[0].GetU64(0));
                    // daddu $10, $0, $0
                    ctx[0].SetU64(10, ctx[0].GetU64(0) + ctx[0].GetU64(0));
                    // addiu $11, $0, 1
                    ctx[0].SetS32(11, 1);
                    // jal 0x34EE78
                    ctx[0].SetU64(31, 0x321060u + 8);
                    // lw $5, 1832($16)
                    ctx[0].SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1832u));
                    // Arguments come from registers that are still live. $4 is the $18 object, $5
                    // is the word at +1832, $6 is still $16+924, $7 and $10 are zero, $8 is still
                    // the +948 word, $9 is the +968-derived value, $11 is 1, and the word at sp+0
                    // is 1.
                    sub_0034EE78(ctx, ram);
                }
                // lw $2, 1936($16)
                ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1936u));
            }
            // beq $2, $0
            if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
            {
                // daddu $4, $16, $0
                ctx[0].SetU64(4, ctx[0].GetU64(16) + ctx[0].GetU64(0));
            }
            else
            {
                // sw $0, 1936($16)
                Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(16) + 1936u, ctx[0].GetU32(0));
                // lw $5, 1832($16)
                ctx[0].SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1832u));
                // lw $2, 508($5)
                ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(5) + 508u));
                // lh $4, 88($2)
                ctx[0].SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx[0].GetU32(2) + 88u));
                // lw $3, 92($2)
                ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 92u));
                // jalr $3
                ctx[0].SetU64(31, 0x321088u + 8);
                // addu $4, $5, $4
                ctx[0].SetS32(4, ctx[0].GetS32(5) + ctx[0].GetS32(4));
                // +1936 is cleared before the call, so the notification fires once for each time
                // the word is set nonzero. The call goes to entry +88/+92 of the table at +508 of
                // the object held at +1832.
                RuntimeDispatcher.CallIndirect(ctx[0].GetU32(3), ctx, ram);
                // daddu $4, $16, $0
                ctx[0].SetU64(4, ctx[0].GetU64(16) + ctx[0].GetU64(0));
            }
        }
        // jal 0x3210D0
        ctx[0].SetU64(31, 0x321094u + 8);
        // daddu $5, $18, $0
        ctx[0].SetU64(5, ctx[0].GetU64(18) + ctx[0].GetU64(0));
        // Every path that reaches this point has set $4 to $16 in its last branch, and the delay
        // slot sets $5 to $18. sub_003210D0 therefore receives the inner object and the $152
        // object of the outer one.
        sub_003210D0(ctx, ram);
        // sw $0, 172($17)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(17) + 172u, ctx[0].GetU32(0));
        // lui $2, 0x51
        ctx[0].SetS32(2, 5308416);
        // sw $0, 180($17)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(17) + 180u, ctx[0].GetU32(0));
        // sw $0, -2352($2)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(2) + 4294944440u, ctx[0].GetU32(0));
        // sw $0, 184($17)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(17) + 184u, ctx[0].GetU32(0));
        // sw $0, 168($17)
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(17) + 168u, ctx[0].GetU32(0));
        // lq $16, 112($29)
        ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 112u));
    // Target of both early exits, which already restored $16. Only $17, $18 and $31 are reloaded,
    // and the reset stores are skipped.
    L_00321098:
        // lq $17, 96($29)
        ctx[0].SetVec(17, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 96u));
        // lq $18, 80($29)
        ctx[0].SetVec(18, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 80u));
        // ld $31, 64($29)
        ctx[0].SetU64(31, Ps2Memory.Read64(ctx, ram, ctx[0].GetU32(29) + 64u));
        // jr $31
        // addiu $29, $29, 128
        ctx[0].SetS32(29, ctx[0].GetS32(29) + 128);
        // Releases the 128-byte frame in the delay slot before handing the restored return address
        // to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4 (kept in $16) and a second object in $5 (kept in $17). It does the
    /// float work only when the words at +1872 and +1920 are both nonzero. Separately, unless a
    /// global word at +380 is nonzero or a global object's word at +688 equals 8, it tests bits 0
    /// and 3 of the word at $16+916. If either bit is set, it calls sub_00321358 with $6 set to bit
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    [SkipLocalsInit]
    public static void sub_003210D0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body before the 112-byte frame is taken.
        if (RuntimeDispatcher.CheckEntry(0x3210D0u, ctx, ram)) return;
        // 0x003210D0: addiu $29, $29, -112
        ctx[0].SetS32(29, ctx[0].GetS32(29) + -112);
        // 0x003210D4: sq $16, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 96u, ctx[0].GetVec(16));
        // 0x003210D8: sq $17, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 80u, ctx[0].GetVec(17));
        // 0x003210DC: daddu $16, $4, $0
        ctx[0].SetU64(16, ctx[0].GetU64(4) + ctx[0].GetU64(0));
        // 0x003210E0: sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx[0].GetU32(29) + 64u, ctx[0].GetU64(31));
        // 0x003210E4: lw $7, 1872($16)
        ctx[0].SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1872u));
        // 0x003210E8: daddu $17, $5, $0
        ctx[0].SetU64(17, ctx[0].GetU64(5) + ctx[0].GetU64(0));
        // 0x003210EC: bne $7, $0, 0x3211F4
        if (ctx[0].GetU64(7) != ctx[0].GetU64(0))
        {
            // 0x003210F4: lw $2, 1920($16)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1920u));
            // 0x003210F8: beq $2, $0, 0x32116C
            if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
            {
                // 0x0032116C: daddiu $6, $16, 272
                ctx[0].SetS32(6, ctx[0].GetS32(16) + 272);
            }
            else
            {
                // 0x00321100: daddiu $6, $16, 272
                ctx[0].SetS32(6, ctx[0].GetS32(16) + 272);
                // 0x00321104: lq $3, 272($16)
                ctx[0].SetVec(3, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(16) + 272u));
                // 0x00321108: daddu $4, $29, $0
                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                // 0x0032110C: daddu $5, $29, $0
                ctx[0].SetU64(5, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                // 0x00321110: sq $3, 0($29)
                Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 0u, ctx[0].GetVec(3));
                // 0x00321114: lq $2, 16($6)
                ctx[0].SetVec(2, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(6) + 16u));
                // 0x00321118: sq $2, 16($29)
                Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 16u, ctx[0].GetVec(2));
                // 0x0032111C: lq $3, 32($6)
                ctx[0].SetVec(3, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(6) + 32u));
                // 0x00321120: sq $3, 32($29)
                Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 32u, ctx[0].GetVec(3));
                // 0x00321124: lq $2, 48($6)
                ctx[0].SetVec(2, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(6) + 48u));
                // 0x00321128: sq $2, 48($29)
                Ps2Memory.Write128(ctx, ram, ctx[0].GetU32(29) + 48u, ctx[0].GetVec(2));
                // 0x0032112C: jal 0x3DB1D8
                ctx[0].SetU64(31, 0x321124u + 8);
                // 0x00321130: lwc1 $f12, 152($7)
                ctx[0].SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(7) + 152u));
                // Before the call, the four quadwords at $16+272 are copied to sp+0 through sp+63.
                // $4 and $5 both point at that copy, so sub_003DB1D8 works on the block in place
                // and leaves the object's own copy untouched. Its float argument in $f12 is read
                // from +152 of the pointer stored at +1872.
                sub_003DB1D8(ctx, ram);
                // 0x00321134: lwc1 $f2, 1876($16)
                ctx[0].SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1876u));
                // 0x00321138: daddu $5, $29, $0
                ctx[0].SetU64(5, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                // 0x0032113C: lui $1, 0xC000
                ctx[0].SetS32(1, -1073741824);
                // 0x00321140: mtc1 $1, $f0
                ctx[0].SetFpuBits(0, ctx[0].GetU32(1));
                // 0x00321144: addiu $6, $0, 1
                ctx[0].SetS32(6, 1);
                // 0x00321148: lui $1, 0x4040
                ctx[0].SetS32(1, 1077936128);
                // 0x0032114C: mtc1 $1, $f1
                ctx[0].SetFpuBits(1, ctx[0].GetU32(1));
                // 0x00321150: mul.s $f0, $f2, $f0
                ctx[0].F[0] = Ps2Float.Mul(ctx[0].F[2], ctx[0].F[0]);
                // 0x00321154: lui $1, 0x4000
                ctx[0].SetS32(1, 1073741824);
                // 0x00321158: mtc1 $1, $f4
                ctx[0].SetFpuBits(4, ctx[0].GetU32(1));
                // 0x0032115C: mul.s $f1, $f2, $f1
                ctx[0].F[1] = Ps2Float.Mul(ctx[0].F[2], ctx[0].F[1]);
                // 0x00321160: lwc1 $f3, 56($29)
                ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(29) + 56u));
                // 0x00321164: lw $3, 96($17)
                ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(17) + 96u));
                // 0x00321168: mul.s $f0, $f0, $f2
                ctx[0].F[0] = Ps2Float.Mul(ctx[0].F[0], ctx[0].F[2]);
                // 0x0032116C: mul.s $f1, $f1, $f2
                ctx[0].F[1] = Ps2Float.Mul(ctx[0].F[1], ctx[0].F[2]);
                // 0x00321170: mul.s $f0, $f0, $f2
                ctx[0].F[0] = Ps2Float.Mul(ctx[0].F[0], ctx[0].F[2]);
                // 0x00321174: add.s $f0, $f0, $f1
                ctx[0].F[0] = Ps2Float.Add(ctx[0].F[0], ctx[0].F[1]);
                // 0x00321178: add.s $f0, $f0, $f0
                ctx[0].F[0] = Ps2Float.Add(ctx[0].F[0], ctx[0].F[0]);
                // 0x0032117C: sub.s $f0, $f0, $f4
                ctx[0].F[0] = Ps2Float.Sub(ctx[0].F[0], ctx[0].F[4]);
                // 0x00321180: add.s $f3, $f3, $f0
                ctx[0].F[3] = Ps2Float.Add(ctx[0].F[3], ctx[0].F[0]);
                // 0x00321184: swc1 $f3, 56($29)
                Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(29) + 56u, ctx[0].GetFpuBits(3));
                // 0x00321188: lh $4, 240($3)
                ctx[0].SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx[0].GetU32(3) + 240u));
                // 0x0032118C: lw $2, 244($3)
                ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(3) + 244u));
                // 0x00321190: jalr $2
                ctx[0].SetU64(31, 0x321188u + 8);
                // 0x00321194: addu $4, $17, $4
                ctx[0].SetS32(4, ctx[0].GetS32(17) + ctx[0].GetS32(4));
                // $f2 holds the float at +1876, and the three constants loaded through $1 are K0,
                // K1 and K4. The steps give f0 = 2*(K0*f2^3 + K1*f2^2) - K4, which is added to the
                // float at sp+56 inside the copied block. For example, with f2 = 0 the float
                // changes by exactly -K4. The modified block (in $5) and $6 = 1 then go to entry
                // +240/+244 of the table at $17+96.
                RuntimeDispatcher.CallIndirect(ctx[0].GetU32(2), ctx, ram);
                // 0x00321198: lw $4, 1872($16)
                ctx[0].SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 1872u));
                // 0x0032119C: jal 0x453E38
                ctx[0].SetU64(31, 0x321194u + 8);
                // 0x003211A0: daddu $5, $17, $0
                ctx[0].SetU64(5, ctx[0].GetU64(17) + ctx[0].GetU64(0));
                // $4 is reloaded from +1872 rather than reusing $7, which holds no value the code
                // depends on across the calls. $5 carries $17 again.
                sub_00453E38(ctx, ram);
            }
        }
        // 0x003211A4: lui $2, 0x51
        ctx[0].SetS32(2, 5308416);
        // 0x003211A8: addiu $2, $2, 19760
        ctx[0].SetS32(2, ctx[0].GetS32(2) + 19760);
        // 0x003211AC: lw $3, 380($2)
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 380u));
        // 0x003211B0: beq $3, $0, 0x3211D0
        if (!(ctx[0].GetU64(3) == ctx[0].GetU64(0)))
        {
            // lq $16, 96($29)
            ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 96u));
        }
        else
        {
            // 0x003211B4: lw $3, 464($2)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2) + 464u));
            // 0x003211B8: lw $2, 688($3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(3) + 688u));
            // 0x003211BC: xori $2, $2, 8
            ctx[0].SetU64(2, ctx[0].GetU64(2) ^ 8ul);
            // 0x003211C0: beq $2, $0, 0x3211D0
            if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
            {
                // 0x003211D0: lq $16, 96($29)
                ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 96u));
            }
            else
            {
                // 0x003211C4: lw $6, 916($16)
                ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(16) + 916u));
                // 0x003211C8: andi $2, $6, 9
                ctx[0].SetU64(2, ctx[0].GetU64(6) & 9ul);
                // 0x003211CC: beq $2, $0
                bool e = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                // 0x003211D0: daddu $4, $16, $0
                ctx[0].SetU64(4, ctx[0].GetU64(16) + ctx[0].GetU64(0));
                // Bits 0 and 3 of the word at $16+916 are tested. For example, a word of 8 gives 8
                // & 9 = 8, so the call is made with $6 = 0. A word of 2 gives 0, so the call is
                // skipped. A word of 1 makes the call with $6 = 1. $4 is set to $16 on both
                // outcomes because it sits in the delay slot.
                if (!e)
                {
                    // 0x003211D4: daddu $5, $17, $0
                    ctx[0].SetU64(5, ctx[0].GetU64(17) + ctx[0].GetU64(0));
                    // 0x003211D8: jal 0x321358
                    ctx[0].SetU64(31, 0x3211D8u + 8);
                    // 0x003211DC: andi $6, $6, 1
                    ctx[0].SetU64(6, ctx[0].GetU64(6) & 1ul);
                    // The delay slot reduces $6 to bit 0 before the call. $5 is the $17 object
                    // that was passed into this routine.
                    sub_00321358(ctx, ram);
                }
                // lq $16, 96($29)
                ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 96u));
            }
        }
        // lq $17, 80($29)
        ctx[0].SetVec(17, Ps2Memory.Read128(ctx, ram, ctx[0].GetU32(29) + 80u));
        // ld $31, 64($29)
        ctx[0].SetU64(31, Ps2Memory.Read64(ctx, ram, ctx[0].GetU32(29) + 64u));
        // jr $31
        // addiu $29, $29, 112
        ctx[0].SetS32(29, ctx[0].GetS32(29) + 112);
        // Every branch has restored $16 on its own before this point, so the shared epilogue
        // reloads only $17 and $31 and releases the 112-byte frame.
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }
}
