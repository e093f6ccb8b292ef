/*
 * Updates blended float values on the object passed in a0, using the float in f12 as a blend
 * factor, then copies one of them into a structure reached through a fixed address. The prologue
 * saves s0–s2, ra and f20–f23 in a 96-byte frame, keeps the object in s1 and the factor in f22,
 * and starts f21 and f23 at 0.0. When the pointer at object+0x70 is non-null, f21 is taken from
 * that record and f23 from a lookup through sub_00455140. The values at +0xc4 and +0xd4 are then
 * moved from those start values toward targets at +0xc0 and +0xd8, and the second one is
 * optionally offset and clamped to 0..1. The value at +0xa0 is chosen by results from sub_001249A0
 * and by fields of the object. On one path the sub-object at +0xa4 has its pointer fields handed
 * to helper calls and cleared.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive through ctx in PS2 register form: a0 is the object pointer and f12 the
    /// factor. Results are left only in memory, not in a return register.
    /// </summary>
    public static unsafe void sub_003549D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry 0x003549D0, the function returns
        // before any stack or register change, so none of the saves below happen.
        if (RuntimeDispatcher.CheckEntry(0x003549D0u, ctx, ram)) return;
        // 003549d0: addiu $sp, $sp, -0x60
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        // 003549d4: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // 003549d8: swc1 $f23, 0x58($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(23));
        // 003549dc: or $s1, $a1, $zero
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 003549e0: swc1 $f22, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(22));
        // 003549e4: swc1 $f21, 0x48($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 72u), ctx->GetFpuBits(21));
        // 003549e8: mov.s $f22, $f12
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        // 003549ec: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // 003549f0: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // 003549f4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // 003549f8: swc1 $f20, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(20));
        // 003549fc: mtc1 $a3, $f21
        ctx->SetFpuBits(21, ctx->GetU32(0));
        // 00354a00: lw $v0, 0x6c($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 108u)));
        // 00354a04: lw $a3, 0x70($s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 112u)));
        // 00354a08: mov.s $f23, $f21
        ctx->SetFpuBits(23, ctx->GetFpuBits(21));
        // 00354a0c: beq $a3, $zero, 0x354d00
        bool branchCond00354a0c = ctx->GetU64(7) == ctx->GetU64(0);
        // 00354a10: lw $s2, 0xc($v0)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
        // a3 holds the pointer read from object+0x70. When it is null, f21 and f23 stay 0.0, and
        // s2 keeps the word at +0xc of the record pointed to by object+0x6c; the load just above
        // runs on both paths.
        if (!branchCond00354a0c)
        {
            // 00354a14: lw $v1, 0x20($a3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 32u)));
            // 00354a18: lui $v0, 0x4a06
            ctx->SetS32(2, 4849664);
            // 00354a1c: addiu $v0, $v0, -20560
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -20560));
            // 00354a20: lw $a0, 0x0($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
            // 00354a24: sll $v1, $v1, 2
            ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
            // 00354a28: lw $a1, 0x10($s1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
            // 00354a2c: addu $v1, $v1, $v0
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            // 00354a30: lwc1 $f21, 0x18($a3)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 24u)));
            // 00354a34: lw $a2, 0x0($v1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
            // 00354a38: jal 0x455140
            ctx->SetU64(31, 0x00354A40ul);
            // 00354a3c: lw $s2, 0xc($a3)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)));
            // The call gets a0 = the word at object+0x00, a1 = the word at object+0x10, and a2 =
            // the table entry indexed by four times the word at a3+0x20. It returns a pointer in
            // v0, and the float there becomes the second start value f23. Before the call, f21 was
            // taken from a3+0x18 and s2 was replaced by the word at a3+0xc.
            sub_00455140(ctx, ram);
            // 00354a40: lwc1 $f23, 0x0($v0)
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
        }
        // 00354a44: lwc1 $f0, 0xc0($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 192u)));
        // 00354a48: addiu $s0, $s1, 0x108
        ctx->SetS32(16, unchecked(ctx->GetS32(17) + 264));
        // 00354a4c: or $a0, $s0, $zero
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // 00354a50: ori $a1, $zero, 0x6
        ctx->SetS32(5, 6);
        // 00354a54: jal 0x1249a4
        ctx->SetU64(31, 0x00354A5Cul);
        // 00354a58: sub.s $f20, $f0, $f21
        ctx->F[20] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
        // f20 = object[+0xc0] − f21 is computed before this call because the subtraction sits in
        // the jump's delay slot. f20 is among the registers the prologue saved, so it is expected
        // to survive the call. The call gets a0 = object+0x108 and a1 = 6.
        sub_001249A0(ctx, ram);
        bool branchCond00354a5c = ctx->GetU64(2) != ctx->GetU64(0);
        // Restores a0 to object+0x108 after the call, because the second sub_001249A0 call further
        // down relies on a0 still holding it and nothing in between writes a0.
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // A non-zero result from the query with a1 = 6 forces +0xc4 to zero; otherwise +0xc4 is
        // blended toward its target.
        if (branchCond00354a5c)
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 196u), ctx->GetU32(0));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 196u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 192u)));
            // Skips the store when +0xc4 already equals the target at +0xc0.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[22]);
                // +0xc4 = f21 + (target − f21) × factor. For example, f21 = 2, target 10 and
                // factor 0.25 give 2 + 8 × 0.25 = 4, and a factor of 1 lands exactly on the
                // target.
                ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 196u), ctx->GetFpuBits(0));
            }
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 216u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 260u)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[23]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
        // Same blend for the second pair: +0xd4 = f23 + (object[+0xd8] − f23) × factor. It is
        // stored on every path before the optional adjustment below.
        ctx->F[1] = Ps2Float.Add(ctx->F[23], ctx->F[0]);
        bool branchCond00354aa8 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 212u), ctx->GetFpuBits(1));
        // With a non-null pointer at +0x104, the float at its +0x18 is added as an offset, and the
        // sum is clamped into 0..1 before being stored again.
        if (!branchCond00354aa8)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 24u)));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            // A sum that is not at least 0.0 becomes 0.0; otherwise Min caps it at 1065353216, the
            // single-precision bit pattern of 1.0. For example, 0.7 + 0.5 = 1.2 stores 1.0, and
            // 0.7 − 0.9 = −0.2 stores 0.0.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(2));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 212u), ctx->GetFpuBits(1));
        }
        // The word at +0xa4 decides how +0xa0 is set; when that word is null, +0xa0 is simply
        // zeroed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 164u)));
        bool branchCond00354adc = ctx->GetU64(2) == ctx->GetU64(0);
        if (branchCond00354adc)
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(5, 4);
            ctx->SetU64(31, 0x00354AF0ul);
            // a0 still holds object+0x108 from the restore above; this query uses a1 = 4.
            sub_001249A0(ctx, ram);
            bool branchCond00354af4 = ctx->GetU64(2) == ctx->GetU64(0);
            // A zero result leads into the blend or clear logic below; a non-zero result zeroes
            // +0xa0 and calls sub_0011D480 with a0 = 0.
            if (branchCond00354af4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 156u)));
                bool branchCond00354b14 = ctx->GetU64(2) == ctx->GetU64(0);
                // With the word at +0x9c null, +0xa0 receives 1 − factor, so it falls as the
                // factor rises; for example, a factor of 0.3 stores 0.7.
                if (branchCond00354b14)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[22]);
                    // The sub-object at +0xa4 is handled only once the factor is at least 1.0,
                    // that is, once the value just stored is 0 or less.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[22]);
                    bool branchCond00354b2c = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetFpuBits(1));
                    if (!branchCond00354b2c)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 164u)));
                        // s0 now points at the sub-object read from +0xa4 instead of object+0x108.
                        // If that pointer is null, zero is written back to the field, which leaves
                        // it unchanged.
                        bool branchCond00354b38 = ctx->GetU64(16) == ctx->GetU64(0);
                        if (branchCond00354b38)
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 164u), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 76u)));
                            bool branchCond00354b44 = ctx->GetU64(4) == ctx->GetU64(0);
                            // Fields +0x4c, +0x40 and +0x48 are each passed in a0 to sub_004525B8
                            // when non-null and then zeroed, so a later pass does not hand the
                            // same pointer over again. The next field is loaded into a0 on both
                            // branches.
                            if (branchCond00354b44)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 64u)));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00354B54ul);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 76u), ctx->GetU32(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 64u)));
                            }
                            bool branchCond00354b5c = ctx->GetU64(4) == ctx->GetU64(0);
                            if (branchCond00354b5c)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 72u)));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00354B70ul);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 64u), ctx->GetU32(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 72u)));
                            }
                            bool branchCond00354b74 = ctx->GetU64(4) == ctx->GetU64(0);
                            if (branchCond00354b74)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 140u)));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00354B88ul);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 72u), ctx->GetU32(0));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 140u)));
                            }
                            // For +0x8c the call is indirect: the word at its +0x14 gives a table,
                            // and a0 is that field plus the signed 16-bit value at table+0x50. The
                            // address stored at table+0x54 is then called, after which the field
                            // is zeroed.
                            bool branchCond00354b68 = ctx->GetU64(5) == ctx->GetU64(0);
                            if (branchCond00354b68)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 148u)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 20u)));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u)));
                                var ptr00354ba4r003 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00354BACul);
                                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(ptr00354ba4r003, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 140u), ctx->GetU32(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 148u)));
                            }
                            bool branchCond00354b8c = ctx->GetU64(4) == ctx->GetU64(0);
                            // When +0x94 is null, +0x90 is checked instead and, if set, goes to
                            // sub_0040DE70 with a1 = that value, a2 = 1 and a0 built from two
                            // immediates. When +0x94 is non-null, only +0x94 is handled and +0x90
                            // is left as it is.
                            if (branchCond00354b8c)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
                                bool branchCond00354bd0 = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetS32(4, 5767168);
                                if (!branchCond00354bd0)
                                {
                                    ctx->SetS32(6, 1);
                                    ctx->SetU64(31, 0x00354BE4ul);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 21856));
                                    sub_0040DE70(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 144u), ctx->GetU32(0));
                                }
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00354BC4ul);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 148u), ctx->GetU32(0));
                            }
                            ctx->SetU64(31, 0x00354BF0ul);
                            // The result of sub_003BD250 becomes a0 and the sub-object becomes a1
                            // for sub_003BFF60; after that, the link at +0xa4 is cleared.
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x00354BFCul);
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 164u), ctx->GetU32(0));
                        }
                        ctx->SetU64(31, 0x00354C08ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        // Both the null and the clear paths end with sub_0011D480 called with a0 =
                        // 0 and a zero stored at +0xa0.
                        sub_0011D480(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetU32(0));
                    }
                }
                else
                {
                    // With +0x9c set, +0xa0 depends on s2, the word read from +0xc of the +0x6c or
                    // +0x70 record. A null s2 stores the factor itself; a non-null s2 stores 1.0.
                    bool branchCond00354c0c = ctx->GetU64(18) == ctx->GetU64(0);
                    if (branchCond00354c0c)
                    {
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetFpuBits(22));
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetFpuBits(0));
                    }
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 160u), ctx->GetU32(0));
                ctx->SetU64(31, 0x00354B04ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0011D480(ctx, ram);
                ctx->SetS32(2, 4849664);
            }
        }
        // Common exit: v1 = 0x20000 | 0x8000 = 0x28000. v0 becomes the word at +0x20 of the
        // pointer read from base+1800, plus that offset.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 131072);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1800u)));
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 160u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 32u)));
        // The saved registers are restored from the same slots the prologue wrote: ra at +0x0, s2
        // at +0x10, s1 at +0x20, s0 at +0x30, and f20–f23 at +0x40 to +0x58.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 72u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        // The final +0xa0 value was read into f0 before s1 was restored. It is written 30368 bytes
        // past the address built above, so this store must stay after the loads that build that
        // address.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 30368u), ctx->GetFpuBits(0));
        // Releases the 96-byte frame and returns control through the restored ra.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
