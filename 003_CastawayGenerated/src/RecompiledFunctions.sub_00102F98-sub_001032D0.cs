/*
 * Four routines work on an object whose address arrives in $a0, reading and writing its fields
 * through Ps2Memory at fixed byte offsets. The MIPS register file lives in CpuContext, where 29 is
 * $sp, 31 is $ra, 2 is $v0 and 0 is $zero, as the instruction comments show. Each routine first
 * calls RuntimeDispatcher.CheckEntry with its own address and skips its body when that returns
 * true; otherwise it ends by passing $ra to RuntimeDispatcher.OnReturn. sub_001031D0 calls
 * sub_00102F98 and passes that result to a function taken from a table reached through the
 * object's first word, then picks a follow-up call or a reset from several fields. sub_00102F98
 * may call sub_001030B8, which builds a small stack record from the first entry of a list.
 * sub_001032D0 is a leaf that chooses a float for offset 424 from global flags and copies it to a
 * second object.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns a value in $v0: the word at offset 1972 on most paths, 1 after calling sub_001030B8,
    /// or 0 after calling sub_0011D538. Its 48-byte frame holds $ra at 0, $s0 at 16 and the bits of
    /// $f20 at 32, and L_00103118 restores all three.
    /// </summary>
    public static unsafe void sub_00102F98(CpuContext* ctx, byte* ram)
    {
        // 1060760 is 0x00102F98, this function's own address; when CheckEntry returns true the
        // whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(1060760u, ctx, ram))
        {
            return;
        }
        // 00102F98: addiu $sp,$sp,-0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00102F9C: sq $s0,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // $f20 is saved because it is zeroed below and kept as the 0.0 comparison value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        // 00102FA4: addu $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00102FA8: sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00102FAC: addiu $v0,$s0,0xa8
        ctx->SetS32(2, ctx->GetS32(16) + 168);
        // Copying the bits of $zero gives +0.0 in $f20, used by c.eq.s and later stored as a zero
        // word at offset 1976.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // 00102FB4: lwc1 $f0,0xa8($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
        // 00102FB8: lwc1 $f2,0x4($v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // 00102FBC: mul.s $f0,$f0,$f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        // 00102FC0: lwc1 $f1,0x8($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // 00102FC4: mul.s $f2,$f2,$f2
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        // 00102FC8: mul.s $f1,$f1,$f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        // 00102FCC: add.s $f0,$f0,$f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // 00102FD0: add.s $f0,$f0,$f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 00102FD4: c.eq.s $f0,$f20
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
        // The floats at 168, 172 and 176 were squared and summed, so this holds when that vector's
        // squared length is zero; e.g. (0,0,0) gives 0 and the function returns the word at 1972
        // without any calls.
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
        }
        else
        {
            // Each direct call first puts in $ra the address after the call site, as a MIPS jal
            // would.
            ctx->SetU64(31, 1060844ul);
            // The callee gets the word at offset 144 in $a0; any nonzero $v0 from it ends the
            // function with the word at 1972.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            sub_001DD520(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
            }
            else
            {
                // This is a second check with the same argument, so only a zero result from both
                // sub_001DD520 and sub_001DD478 reaches the tests below.
                ctx->SetU64(31, 1060860ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                sub_001DD478(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
                }
                else
                {
                    // 5308416 is 0x510000, an upper-half base, and the load adds 20776 to reach
                    // one global word. A zero there goes straight to the sub_001DD9B8 tail with
                    // the word at 144.
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20776u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    }
                    else
                    {
                        // The word at 1972 picks the path: 0 tests the first float threshold, 1
                        // tests the second one at L_0010320C, and any other value goes to
                        // L_001032CC.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
                        bool cond_0010303c = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!cond_0010303c)
                        {
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                // $v0 now holds the pointer stored at offset 148, and L_0010320C
                                // tests the float at 1156 of that object.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                goto L_0010320C;
                            }
                            // The flag is the constant 1, so this jump is always taken.
                            int cond_00103068 = 1;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            if (cond_00103068 != 0) goto L_001032CC;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        // This bit pattern goes from $at into $f1 as the threshold that the float
                        // at offset 1156 of the object at 148 must fall below.
                        ctx->SetS32(1, -1075838976);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1156u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        // If the float is not below the threshold, which includes being equal to
                        // it, state 0 falls through to the sub_001DD9B8 tail.
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            goto L_001032CC;
                        }
                        // Writes the zero bits from $f20 to offset 1976 before sub_001030B8 runs
                        // with the same object in $a0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1976u, ctx->GetFpuBits(20));
                        ctx->SetU64(31, 1060956ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001030B8(ctx, ram);
                        int cond_001030a0 = 1;
                        // $v0 is overwritten with 1 after sub_001030B8 returns, so this path
                        // always yields 1.
                        ctx->SetS32(2, 1);
                        if (cond_001030a0 != 0) goto L_00103118;
                    // Reached only when the word at 1972 equals 1, with $v0 holding the pointer
                    // loaded from offset 148.
                    L_0010320C:
                        ctx->SetS32(1, -1077542912);
                        // ORing 0x6666 into the low half completes the 32-bit float pattern whose
                        // upper half was loaded just before.
                        ctx->SetU64(1, ctx->GetU64(1) | 0x6666ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1156u));
                        // The comparison is reversed here: the action runs when the threshold is
                        // below the object's float.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        }
                        else
                        {
                            // sub_0011D538 receives the object in $a0, and then this function
                            // returns 0 in $v0.
                            ctx->SetU64(31, 1061004ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0011D538(ctx, ram);
                            int cond_00103290 = 1;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (cond_00103290 != 0) goto L_00103118;
                        }
                    }
                // Shared tail: $a0 holds the word at 144, $a1 is 29, and $a2 is the sign-extended
                // halfword read at 1972. After the call $v0 is reloaded with the full word at
                // 1972.
                L_001032CC:
                    ctx->SetS32(5, 29);
                    ctx->SetU64(31, 1061024ul);
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1972u));
                    sub_001DD9B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
                }
            }
        }
    // Restores $s0, $ra and $f20 and pops the 48-byte frame; every path that passed CheckEntry
    // ends here.
    L_00103118:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the object in $s2 and gets a handle from sub_004127F8. If the handle is non-null, it
    /// reads the handle's list and calls sub_004525B8 with the handle, but only when that list is
    /// non-empty. When the first entry passes a sign test, it also builds a 12-byte record at $sp
    /// before that call. The 80-byte frame saves $ra at 16 and $s2, $s1 and $s0 at 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_001030B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1061048u, ctx, ram))
        {
            return;
        }
        // 001030B8: addiu $sp,$sp,-0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 4849664 is 0x4A0000; with 29304 added below, $a1 holds the second argument for
        // sub_004127F8.
        ctx->SetS32(5, 4849664);
        // 001030C0: sq $s2,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + 29304);
        // 001030C8: addu $s2,$a0,$zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 001030CC: sq $s1,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // $a0 is likewise built as 0x580000 plus 8320, after the incoming object pointer has been
        // copied to $s2.
        ctx->SetS32(4, 5767168);
        // 001030D4: sq $s0,0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 001030D8: sd $ra,0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 001030DC: addiu $a0,$a0,0x2080
        ctx->SetS32(4, ctx->GetS32(4) + 8320);
        // 001030E0: addu $a2,$zero,$zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1061100ul);
        // 001030E8: addu $a3,$zero,$zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127F8(ctx, ram);
        // $s1 keeps the returned handle, and a zero handle skips all the work.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_001030f8 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!cond_001030f8)
        {
            // Offsets 20 and 24 of the handle act as begin and end pointers, and their difference
            // shifted right by 3 counts 8-byte entries; e.g. begin 0x1000 and end 0x1018 give 24
            // >> 3 = 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // An empty list jumps past sub_004525B8, so that call happens only for non-empty
            // lists.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                goto L_001031C4;
            }
            // Reads byte 1 of the first entry, sign-extended; a negative value skips the record
            // but still calls sub_004525B8.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
            if (!(ctx->GetS64(2) < 0L))
            {
                // The stack record holds this byte as a word at sp+0, the entry's word at offset 4
                // at sp+4, and entry byte 0 as a halfword at sp+8, which may be rewritten below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                // The shift pair sign-extends byte 0, so 0xF0 becomes -16, and $s0 receives the
                // same value through the 16-bit shift pair.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 16);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(3));
                ctx->SetU64(31, 1061192ul);
                ctx->SetS32(16, ctx->GetS32(2) >> 16);
                // Called with the object's word at 144; a nonzero result ORs the global byte at
                // 0x500000 + 19540 into the halfword.
                sub_001DCF70(ctx, ram);
                bool cond_0010317c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5242880);
                if (!cond_0010317c)
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 19540u));
                    int cond_00103178 = 1;
                    // For example, halfword 3 and global byte 0x10 give 0x13; the constant flag
                    // makes this jump unconditional.
                    ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(3));
                    if (cond_00103178 != 0) goto L_00103188;
                }
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            L_00103188:
                ctx->SetU64(31, 1061224ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(2));
                // The final halfword is written back to sp+8 first, and sub_003BD250's $v0 is then
                // passed to sub_003BFC60 with 128, 16, and zeroed $a3 and $8.
                sub_003BD250(ctx, ram);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 128);
                ctx->SetS32(6, 16);
                ctx->SetU64(31, 1061248ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                // sub_003079C8 receives the sub_003BFC60 result in $a0, the object's word at 144
                // in $a1, the record address in $a2 and 1 in $a3.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1061268ul);
                ctx->SetS32(7, 1);
                sub_003079C8(ctx, ram);
                // The result is kept in $s0 and also stored into the object at offset 2176.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                ctx->SetU64(31, 1061284ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 2176u, ctx->GetU32(16));
                sub_001DCF70(ctx, ram);
                // sltu against $zero turns the second sub_001DCF70 result into 0 or 1, which is
                // stored at offset 72 of the object returned by sub_003079C8.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
            }
            ctx->SetU64(31, 1061300ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Runs for every non-null handle with a non-empty list, whether or not the record was
            // built.
            sub_004525B8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    // Both paths have restored $s0 and $s1 before this point, so only $s2 and $ra remain to
    // restore.
    L_001031C4:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the object in $s0, runs sub_00102F98 on it, and then makes an indirect call.
    /// Afterwards it chooses among sub_00105DD0, sub_00105678, sub_00102C20 or an in-place reset,
    /// using the words at 164, 156, 152, 196 and 1708.
    /// </summary>
    public static unsafe void sub_001031D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1061328u, ctx, ram))
        {
            return;
        }
        // 001031D0: addiu $sp,$sp,-0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1061348ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00102F98(ctx, ram);
        // The object's first word points to a table: the signed halfword at 576 is added to the
        // object address to form $a0, and the word at 580 is the call target, which receives the
        // sub_00102F98 result in $a1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580u));
        uint cond_001031fc = ctx->GetU32(6);
        ctx->SetU64(31, 1061372ul);
        // For example, an object at 0x200000 with halfword -8 passes 0x1FFFF8.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(cond_001031fc, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        // A word at 164 below 6, negatives included, continues below; 6 or more calls sub_00105DD0
        // and returns.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 6L ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
        }
        else
        {
            ctx->SetU64(31, 1061396ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00105DD0(ctx, ram);
            int cond_001032f8 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            if (cond_001032f8 != 0) goto L_00103404;
        }
        // When the word at 156 is not 1, bit 0 of the word at 1708 decides whether sub_00102C20
        // runs.
        ctx->SetS32(2, 1);
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        }
        else
        {
            // State 1: the word at 152 points to a begin pointer at 0 and an end pointer at 4, and
            // their difference >> 3 counts 8-byte entries.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(7, ctx->GetS32(3) - ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(7) >> 3);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // For a non-empty range, a word of 18 at 196 returns at once; any other value
                // calls sub_00105678 with the object.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            }
            else
            {
                // For an empty range, $8 keeps end and $a1 keeps the byte size for the store
                // below, while the loop only steps $v1 by 8 while it is below end.
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                bool cond_00103268 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                if (!cond_00103268)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    bool cond_00103270;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        cond_00103270 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                    while (cond_00103270);
                }
                // End minus the byte size equals begin, so offset 4 becomes begin; e.g. begin
                // 0x3000 and end 0x3004 give size 4, and end becomes 0x3000.
                ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
                // The words at 160, 156 and 164 are also cleared, so the state at 156 returns to
                // 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
                int cond_001034ac = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
                if (cond_001034ac != 0) goto L_001034A0;
            }
            ctx->SetS32(2, 18);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                goto L_00103404;
            }
            ctx->SetU64(31, 1061540ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00105678(ctx, ram);
            int cond_001033ec = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            if (cond_001033ec != 0) goto L_00103404;
        }
        // $v0 holds the word at 1708 here, and only a set bit 0 leads to sub_00102C20.
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            goto L_00103404;
        }
        ctx->SetU64(31, 1061568ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00102C20(ctx, ram);
    // Every exit restores $s0 and $ra and pops the 32-byte frame.
    L_001034A0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    L_00103404:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame: it writes either a zero word or the global float at 152 to
    /// offset 424 of the object in $a0, then copies that value to offset 60 of the object whose
    /// address is stored at 1716.
    /// </summary>
    public static unsafe void sub_001032D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1061584u, ctx, ram))
        {
            return;
        }
        // 001032D0: lw $v0,0xc0($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
        // $a2 becomes 1 only when the word at 192 is positive and the word at 156 is not 1; e.g.
        // 192 = 2 and 156 = 0 give 0 ^ 1 = 1.
        bool cond_001032d8 = ctx->GetS64(2) <= 0L;
        // 001032D8: addu $a2,$zero,$zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_001032d8)
        {
            // 001032DC: lw $v0,0x9c($a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
            // 001032E0: xori $v0,$v0,0x1
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            // 001032E4: sltu $a2,$zero,$v0
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        }
        ctx->SetS32(3, 5308416);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        // The unsigned offset wraps modulo 2^32, so it subtracts 22912 from 0x510000; the word
        // read there is the global object pointer, and $a1 keeps the base so it can be reloaded.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
        // 001032F4: lw $v0,0xd0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 208u));
        // If the word at 208 or 216, or the halfword at 90, is nonzero, $v0 is nonzero and a zero
        // word is written to 424.
        bool cond_001032f8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 001032FC: addiu $v0,$zero,0x1
        ctx->SetS32(2, 1);
        if (!cond_001032f8)
        {
            // 00103300: lw $v0,0xd8($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 216u));
            bool cond_0010330c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!cond_0010330c)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u));
                // sltu on a sign-extended halfword gives 1 for any nonzero value, because
                // negatives become large unsigned numbers.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424u, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944384u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
            // Second group: a nonzero word at 220 or 196 also writes zero.
            bool cond_0010337c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_0010337c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424u, ctx->GetU32(0));
            }
            else
            {
                // A nonzero word at 212, or $a2 set above, writes zero; the global float at 152 is
                // copied only when every test fails.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944384u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424u, ctx->GetU32(0));
                }
                else if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424u, ctx->GetFpuBits(0));
                }
            }
        }
        // Re-reads offset 424 and stores it at offset 60 of the object at 1716, so both places
        // hold the same bits.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 424u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1716u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
