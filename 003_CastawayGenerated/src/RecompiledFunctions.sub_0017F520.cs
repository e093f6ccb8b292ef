/*
 * Carries out a MIPS routine on a CpuContext register file and guest RAM, taking an object pointer
 * in $4 (kept in $17) and a second object in $5 (kept in $16). When the word at $17+0x17c is
 * nonzero, it picks which of two references the second object holds, at +0xac or +0xb4, and calls
 * a method through the table at [[$16+0x98]+0x60] only when that choice changes. It then reads a
 * signed 16-bit count, either from an optional function at $17+0x34 or as zero. For a count of
 * zero or more it runs one of two helper chains on stack buffers and then calls a method through
 * the table at [$17]. Registers $16, $17 and $31 are saved in a 0x120-byte frame and restored on
 * every path that passes the entry check.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x17F520
    public static void sub_0017F520(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this routine's own address, the method returns at once,
        // before the stack frame is built, so neither the register restore nor OnReturn runs on
        // that path.
        if (RuntimeDispatcher.CheckEntry(1570080u, ctx, ram)) return;
        // addiu $29, $29, -0x120
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -288);
        // sq $16, 0x110($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetVec(16));
        // sq $17, 0x100($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetVec(17));
        // sd $31, 0xf0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 240u, (*ctx).GetU64(31));
        // addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw $2, 0x17c($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 380u));
        // The pointer read from $17+0x17c gates all the work below; when it is zero, control falls
        // straight to the register restore and no object field is written. Register 0 is the MIPS
        // zero register, so comparing against GetU64(0) tests for zero.
        bool entryIsNull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // addu $16, $5, $0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!entryIsNull)
        {
            // Set on each of the four paths below: true when the candidate at $17+0x80 is
            // rejected, false when it is accepted. In every true case $2 already holds the current
            // word at $16+0xac, which the default branch compares against.
            bool useDefault;
            // lw $5, 0x80($17)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 128u));
            // The candidate is rejected if it is zero, if its word at +0x18 is zero, or if bit 1
            // of its first word is clear; each rejection loads $16+0xac into $2 and falls to the
            // default branch.
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                // lw $2, 0xac($16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172u));
                useDefault = true;
            }
            else
            {
                // lw $2, 0x18($5)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24u));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    // lw $2, 0xac($16)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172u));
                    useDefault = true;
                }
                else
                {
                    // lw $2, 0x0($5)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    // sra $2, $2, 1
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
                    // andi $2, $2, 0x1
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & unchecked((ulong)((int)1)));
                    // Shifting right by 1 and masking with 1 isolates bit 1: a first word of 6
                    // (binary 110) gives 1 and keeps the candidate, while 5 (binary 101) gives 0
                    // and rejects it.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        // lw $2, 0xac($16)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172u));
                        useDefault = true;
                    }
                    else
                    {
                        // Cleared here so the default branch is skipped even when the candidate
                        // already matches +0xb4 and no call is made.
                        useDefault = false;
                        // lw $2, 0xb4($16)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 180u));
                        // The accepted candidate is compared with the reference already stored at
                        // $16+0xb4; if they are equal, nothing is written or called. The word at
                        // $17+0x374 is loaded now because it chooses the method slot below.
                        bool targetUnchanged = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                        // lw $3, 0x374($17)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 884u));
                        // This routine keeps the two fields exclusive: here +0xb4 takes the
                        // candidate and +0xac is cleared, while the default branch does the
                        // reverse.
                        if (!targetUnchanged)
                        {
                            // sw $0, 0xac($16)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(0));
                            // sw $5, 0xb4($16)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetU32(5));
                            // lw $6, 0x2c($5)
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 44u));
                            // $6 becomes the +0x18 word of the object linked at the candidate's
                            // +0x2c, and $5 becomes the candidate's own +0x18 word; these are the
                            // second and third arguments of the method call below.
                            bool linkIsNull = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                            // lw $5, 0x18($5)
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24u));
                            // A zero link gives $6 = 0 instead of reading through address zero.
                            if (!linkIsNull)
                            {
                                // lw $6, 0x18($6)
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));

                            }
                            else
                            {
                                // addu $6, $0, $0
                                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            }

                            // A nonzero word from $17+0x374 selects the table entry at
                            // +0xe0/+0xe4, and zero selects +0xf0/+0xf4. Each entry pairs a signed
                            // 16-bit adjustment, added to the [$16+0x98] pointer to form $4, with
                            // a 32-bit function address called through CallIndirect.
                            bool flagIsZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            // lw $7, 0x98($16)
                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                            if (!flagIsZero)
                            {
                                // lw $2, 0x60($7)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                                // lh $4, 0xe0($2)
                                (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u));
                                // lw $3, 0xe4($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u));

                            }
                            else
                            {
                                // lw $2, 0x60($7)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                                // lh $4, 0xf0($2)
                                (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                                // lw $3, 0xf4($2)
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                            }

                            (*ctx).SetU64(31, (ulong)((uint)1570244u));
                            // addu $4, $7, $4
                            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                            // jalr $3
                            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                        }
                    }
                }
            }

            // Runs only for a rejected candidate; after an accepted one, whether or not it
            // changed, control goes straight to the count step.
            if (useDefault)
            {
                // addiu $3, $17, 0x90
                (*ctx).SetS32(3, (*ctx).GetS32(17) + 144);
                // The fallback is the address $17+0x90 inside the first object, not a loaded
                // value. If $16+0xac already equals it, the call is skipped; otherwise +0xb4 is
                // cleared, +0xac is set, and the +0xf0 table method gets $5 = that address.
                bool alreadyDefault = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                // addu $5, $3, $0
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // $6 = 1 here, unlike the accepted path, which passes the linked object's +0x18
                // word or zero.
                if (!alreadyDefault)
                {
                    // sw $0, 0xb4($16)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetU32(0));
                    // sw $3, 0xac($16)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(3));
                    // ori $6, $0, 0x1
                    (*ctx).SetS32(6, 1);
                    // lw $7, 0x98($16)
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                    // lw $2, 0x60($7)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                    // lh $4, 0xf0($2)
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                    // lw $3, 0xf4($2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                    (*ctx).SetU64(31, (ulong)((uint)1570300u));
                    // addu $4, $7, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    // jalr $3
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                }
            }

            // lw $2, 0x34($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u));
            // The word at $17+0x34 is an optional function address. When present, it is called
            // with $4 = the word at $17+0x40, $5 = 0, $6 = sp and $7 = sp+2, and the halfword it
            // leaves at sp+2 becomes the count. When absent, the halfwords at sp and sp+2 are both
            // zeroed, which gives a count of zero.
            bool handlerIsNull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // addu $5, $0, $0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!handlerIsNull)
            {
                // lw $4, 0x40($17)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 64u));
                // addu $6, $29, $0
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // The target is held in a local before the instruction in the jalr delay slot,
                // which sets $7 and must run before the call, as MIPS delay-slot order requires;
                // $2 is not changed by it.
                uint handler = (*ctx).GetU32(2);
                (*ctx).SetU64(31, (ulong)((uint)1570328u));
                // addiu $7, $29, 0x2
                (*ctx).SetS32(7, (*ctx).GetS32(29) + 2);
                // jalr $2
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                // lhu $2, 0x2($29)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 2u));
            }
            else
            {
                // sh $0, 0x2($29)
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2u, (ushort)((*ctx).GetU32(0)));
                // sh $0, 0x0($29)
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(0)));
                // lhu $2, 0x2($29)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 2u));

            }

            // sll $2, $2, 16
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 16);
            // sra $6, $2, 16
            (*ctx).SetS32(6, (*ctx).GetS32(2) >> 16);
            // The sll/sra pair sign-extends the unsigned halfword, so 0x0003 gives 3 and 0xFFFF
            // gives -1. A negative count skips everything else and goes to the register restore.
            // Every non-negative count ends with a call to the +0x148/+0x14c entry of the table at
            // [$17], with $4 = $17 plus the adjustment and $5 = $16.
            if ((*ctx).GetS64(6) >= 0L)
            {
                // A positive count is passed as $6 to sub_0017CEA8, with $4 = $17 and $5 =
                // sp+0x10. The three floats then read from sp+0x10, +0x14 and +0x18 become -x/z
                // and -y/z at sp+0x40 and sp+0x44; for example, 2.0, 4.0 and -8.0 give 0.25 and
                // 0.5.
                bool countIsZero = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                // addiu $5, $29, 0x10
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                // The positive path calls sub_003DB740 with sp+0x20 and sp+0x60, then sub_003DB2C8
                // with sp+0xb0, sp+0x20 and a word loaded from a fixed address plus 0xa0, then
                // sub_0011D0B8 twice. It then calls the +0x100 table method on [$16+0x98] with $5
                // = sp+0x20, $6 = 0 and $f12 = 0. It ends by clearing $16+0xb0, so a later zero
                // count installs $16+0x40 again.
                if (!countIsZero)
                {
                    (*ctx).SetU64(31, (ulong)((uint)1570380u));
                    // addu $4, $17, $0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x17cea8
                    sub_0017CEA8(ctx, ram);
                    // lui $1, 0x3f80
                    (*ctx).SetS32(1, 1065353216);
                    // mtc1 $1, $f0
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    // addiu $2, $29, 0x60
                    (*ctx).SetS32(2, (*ctx).GetS32(29) + 96);
                    // addiu $4, $29, 0x20
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                    // addu $5, $2, $0
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // swc1 $f0, 0x60($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetFpuBits(0));
                    // swc1 $f0, 0x4($2)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(0));
                    (*ctx).SetU64(31, (ulong)((uint)1570416u));
                    // sw $0, 0x68($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104u, (*ctx).GetU32(0));
                    // jal 0x3db740
                    sub_003DB740(ctx, ram);
                    // lwc1 $f1, 0x10($29)
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                    // lui $2, 0x4a
                    (*ctx).SetS32(2, 4849664);
                    // lwc1 $f0, 0x14($29)
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
                    // addiu $4, $29, 0xb0
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 176);
                    // neg.s $f1, $f1
                    (*ctx).F[1] = Ps2Float.Neg((*ctx).F[1]);
                    // lwc1 $f2, 0x18($29)
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24u));
                    // neg.s $f0, $f0
                    (*ctx).F[0] = Ps2Float.Neg((*ctx).F[0]);
                    // lw $6, -0x1c4($2)
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966844u));
                    // addiu $5, $29, 0x20
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                    // div.s $f1, $f1, $f2
                    (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[2]);
                    // addiu $6, $6, 0xa0
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 160);
                    // div.s $f0, $f0, $f2
                    (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[2]);
                    // swc1 $f1, 0x40($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(1));
                    (*ctx).SetU64(31, (ulong)((uint)1570492u));
                    // swc1 $f0, 0x44($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetFpuBits(0));
                    // jal 0x3db2c8
                    sub_003DB2C8(ctx, ram);
                    // addiu $4, $29, 0x20
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                    (*ctx).SetU64(31, (ulong)((uint)1570504u));
                    // addiu $5, $29, 0xb0
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 176);
                    // jal 0x11d0b8
                    sub_0011D0B8(ctx, ram);
                    // addiu $4, $29, 0x70
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 112);
                    (*ctx).SetU64(31, (ulong)((uint)1570516u));
                    // addiu $5, $29, 0x20
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                    // jal 0x11d0b8
                    sub_0011D0B8(ctx, ram);
                    // lw $7, 0x98($16)
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                    // addiu $5, $29, 0x20
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                    // mtc1 $0, $f12
                    (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                    // addu $6, $0, $0
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // lw $2, 0x60($7)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                    // lh $4, 0x100($2)
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 256u));
                    // lw $3, 0x104($2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 260u));
                    (*ctx).SetU64(31, (ulong)((uint)1570552u));
                    // addu $4, $7, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    // jalr $3
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                    // sw $0, 0xb0($16)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176u, (*ctx).GetU32(0));
                }
                else
                {
                    // lw $2, 0xb0($16)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 176u));
                    // addiu $5, $16, 0x40
                    (*ctx).SetS32(5, (*ctx).GetS32(16) + 64);
                    // A zero count installs $16+0x40 through the same +0x100 method, with $6 = 0
                    // and $f12 = 0, and records it at $16+0xb0; when +0xb0 already holds that
                    // address, the call is skipped.
                    bool alreadyAssigned = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                    // addu $6, $0, $0
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!alreadyAssigned)
                    {
                        // sw $5, 0xb0($16)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176u, (*ctx).GetU32(5));
                        // lw $7, 0x98($16)
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                        // mtc1 $0, $f12
                        (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                        // lw $2, 0x60($7)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                        // lh $4, 0x100($2)
                        (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 256u));
                        // lw $3, 0x104($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 260u));
                        (*ctx).SetU64(31, (ulong)((uint)1570608u));
                        // addu $4, $7, $4
                        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                        // jalr $3
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                    }
                }

                // lw $2, 0x0($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                // addu $5, $16, $0
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // lh $4, 0x148($2)
                (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 328u));
                // lw $3, 0x14c($2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 332u));
                (*ctx).SetU64(31, (ulong)((uint)1570632u));
                // addu $4, $17, $4
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                // jalr $3
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            }
        }

        // lq $16, 0x110($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272u));
        // lq $17, 0x100($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
        // ld $31, 0xf0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 240u));
        // jr $31
        // addiu $29, $29, 0x120
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 288);
        // OnReturn receives the return address reloaded from the frame; by now the lq and ld have
        // restored $16, $17 and $31, and $29 is back to its entry value.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
