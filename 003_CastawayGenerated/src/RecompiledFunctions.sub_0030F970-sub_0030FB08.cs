/*
 * These two routines act on a structure whose address arrives in $4 and stays in $17. Each
 * statement carries out the MIPS instruction in its trailing comment, using the CpuContext
 * registers and the emulated RAM. Both routines use the same gate: word 0x2AC must not equal 2 and
 * bit 0 of word 0x2A0 must be clear. They return 0 in $2 when the gate fails and 1 when the body
 * has run. The body calls sub_003464F0 and sub_003E9EA8 on the structure, clears the flag at
 * 0x298, calls sub_00346590, and, when word 0x2BC is set, passes three 12-byte stack vectors to
 * sub_0030CD68 and a float to sub_00308B58 before ending in sub_0030ED20. sub_0030FB08 also
 * requires a nonzero pointer at 0x254, then adds a second sub_00308B58 call, a sub_003E9E98 setup
 * and writes to words 0x754 and 0x2B0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in $2 after running its body and 0 when the gate on words 0x2AC and 0x2A0 of the
    /// structure in $4 fails. The structure pointer stays in $17 for the whole call, which relies
    /// on every callee preserving $17 as the MIPS convention requires for saved registers.
    /// </summary>
    public static void sub_0030F970(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address the routine returns at once, before the
        // stack pointer or any register has changed, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x0030F970, ctx, ram)) return;
        // Reserves a 0x70-byte frame: $31 is saved at 0x40, $17 at 0x50 and $16 at 0x60, and
        // offsets 0x00 to 0x3B serve as scratch for three 12-byte vectors and one temporary.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112)); // addiu $29, $29, -0x70
        // $3 = 2 is the value that word 0x2AC is compared against below.
        ctx->SetS32(3, (int)(2)); // addiu $3, $0, 0x2
        // sq saves all 128 bits of $17 and $16, matching the lq restores at the end.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17)); // sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16)); // sq $16, 0x60($29)
        // $17 keeps the incoming structure pointer for the rest of the call. Adding $0, which
        // always reads zero, makes this a plain copy.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31)); // sd $31, 0x40($29)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 684)))); // lw $2, 0x2ac($17)
        {
            // The comparison is captured before the next line zeroes $2, because that line runs
            // whatever the outcome, like an instruction in a MIPS branch delay slot. When word
            // 0x2AC equals 2 the routine skips to the epilogue with $2 = 0.
            bool b = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 672)))); // lw $2, 0x2a0($17)
            // XOR then AND with 1 leaves 1 only when bit 0 of word 0x2A0 is clear. A value of 4
            // gives 5 & 1 = 1 and the body runs; a value of 3 gives 2 & 1 = 0 and the routine
            // returns 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1)); // xori $2, $2, 0x1
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
            {
                // As above, the test is taken before $2 is zeroed to serve as the failure result.
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!c) {
                // Before each call, $31 is set to the address the callee returns to, as a jal
                // would set it.
                ctx->SetU64(31, 3209648);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
                // A zero result skips straight to reloading the pointer at 0x254. A nonzero result
                // becomes the argument of sub_003E9EA8.
                sub_003464F0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
                } else {
                ctx->SetU64(31, 3209664);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
                sub_003E9EA8(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
                {
                    // A nonzero pointer from sub_003E9EA8 leads to sub_003E9798 with $5 = 0,
                    // unless its word at 0xC equals 1. The $2 = 1 used for that comparison is
                    // loaded whether or not the pointer is null.
                    bool d = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
                    if (!d) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)))); // lw $3, 0xC($4)
                    if (ctx->GetU64(3) != ctx->GetU64(2)) {
                    ctx->SetU64(31, 3209696);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                    sub_003E9798(ctx, ram);
                    }
                    }
                }
                // Both paths end with $3 holding the pointer at 0x254, which the next block tests.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
                }
                {
                    // $4 = $17 is set before the test, so it is already the first argument of
                    // sub_00346590 whichever way the test goes.
                    bool e = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
                    if (!e) {
                    // This runs only when both the pointer at 0x254 and word 0x298 are nonzero. It
                    // clears word 0x1B8 of the object that the pointer's first word points to,
                    // then clears 0x298, so it repeats only after 0x298 is set again.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 664)))); // lw $2, 0x298($17)
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))); // lw $2, 0($3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 440), (uint)(ctx->GetU64(0))); // sw $0, 0x1B8($2)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 664), (uint)(ctx->GetU64(0))); // sw $0, 0x298($17)
                    }
                    }
                }
                ctx->SetU64(31, 3209740);
                // sub_00346590 is called with the structure in $4 and $5 = 0.
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                sub_00346590(ctx, ram);
                // Word 0x2BC gates the vector setup, and that setup clears it once done.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 700)))); // lw $2, 0x2BC($17)
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $2, 0x254($17)
                {
                    bool f = ctx->GetU64(2) == ctx->GetU64(0);
                    // $16 is set to sp+0x20 before the null test. It survives the sub_0030FD30
                    // call and becomes the fourth argument of sub_0030CD68.
                    ctx->SetS32(16, (int)(ctx->GetS32(29) + 32)); // addiu $16, $29, 0x20
                    if (!f) {
                    // Each ldl/ldr pair reads eight possibly unaligned bytes, and the following lw
                    // adds a third word. This moves the 12 bytes at offset 0x660 of the object to
                    // sp+0x00..0x0B through $3 and $4.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1639)); // ldl $3, 0x667($2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1632)); // ldr $3, 0x660($2)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1640)))); // lw $4, 0x668($2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7)); // sdl $3, 7($29)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29))); // sdr $3, 0($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU64(4))); // sw $4, 8($29)
                    // The 12 bytes at 0x6FC go to sp+0x10..0x1B in the same way.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1795)); // ldl $7, 0x703($2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1788)); // ldr $7, 0x6FC($2)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1796)))); // lw $3, 0x704($2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 23)); // sdl $7, 0x17($29)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 16)); // sdr $7, 0x10($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), (uint)(ctx->GetU64(3))); // sw $3, 0x18($29)
                    // lui 0x3F80 yields 0x3F800000, the IEEE single-precision bit pattern of 1.0,
                    // which is moved into $f0 as raw bits.
                    ctx->SetS32(1, (int)(1065353216)); // lui $1, 0x3F80
                    ctx->SetFpuBits(0, (uint)(ctx->GetU64(1))); // mtc1 $1, $f0
                    // The 12 bytes at 0x66C are copied to sp+0x20..0x2B, but the steps that follow
                    // overwrite that block.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1651)); // ldl $7, 0x673($2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1644)); // ldr $7, 0x66C($2)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1652)))); // lw $3, 0x674($2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 39)); // sdl $7, 0x27($29)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 32)); // sdr $7, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), (uint)(ctx->GetU64(3))); // sw $3, 0x28($29)
                    // sp+0x30..0x3B is filled with 0, 0 and 1.0 and then copied over sp+0x20. The
                    // vector at $16 therefore ends as (0, 0, 1.0), not the data read from 0x66C.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), (uint)(ctx->GetFpuBits(0))); // swc1 $f0, 0x38($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), (uint)(ctx->GetU64(0))); // sw $0, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), (uint)(ctx->GetU64(0))); // sw $0, 0x34($29)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 55)); // ldl $7, 0x37($29)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 48)); // ldr $7, 0x30($29)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)))); // lw $2, 0x38($29)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 39)); // sdl $7, 0x27($29)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 32)); // sdr $7, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), (uint)(ctx->GetU64(2))); // sw $2, 0x28($29)
                    ctx->SetU64(31, 3209888);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
                    // sub_0030FD30 receives only the structure. The stack vectors stay in the
                    // frame for the call that follows.
                    sub_0030FD30(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
                    ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $7, $16, $0
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
                    ctx->SetU64(31, 3209908);
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 16)); // addiu $6, $29, 0x10
                    // Arguments: $4 is the object at 0x254, $5 is sp (the vector from 0x660), $6
                    // is sp+0x10 (the vector from 0x6FC) and $7 is $16, i.e. sp+0x20 (the 0, 0,
                    // 1.0 vector).
                    sub_0030CD68(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
                    ctx->SetS32(4, (int)(1)); // addiu $4, $0, 0x1
                    // The object's first word leads to another object whose word 0x1B8 selects the
                    // float argument. A value of exactly 1 selects the word at 48; any other value
                    // selects the word at 32. The chosen word is loaded into $f12 as raw bits.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))); // lw $3, 0($3)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 440)))); // lw $2, 0x1B8($3)
                    if (ctx->GetU64(2) == ctx->GetU64(4)) {
                    ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
                    } else {
                    ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 32))));
                    }
                    ctx->SetU64(31, 3209944);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
                    // sub_00308B58 takes the object at 0x254 in $4 and the chosen float in $f12.
                    sub_00308B58(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
                    ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
                    // Word 0x758 of that object is set to 1 and word 0x2BC of the structure is
                    // cleared, so the vector setup runs again only if 0x2BC is set again.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 1880), (uint)(ctx->GetU64(2))); // sw $2, 0x758($3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 700), (uint)(ctx->GetU64(0))); // sw $0, 0x2BC($17)
                    }
                }
                }
                ctx->SetU64(31, 3209968);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
                // Every path that passed the gate ends with sub_0030ED20 on the structure, after
                // which $2 = 1 signals success.
                sub_0030ED20(ctx, ram);
                ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
                }
            }
            }
        }
        // Restores $16, $17 and $31 from the frame and releases it, so the caller gets its saved
        // registers back whichever branch was taken.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96))); // lq $16, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq $17, 0x50($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)))); // ld $ra, 0x40($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112)); // addiu $29, $29, 0x70
        // Control returns through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same gate and first steps as sub_0030F970, but also requires a nonzero pointer at
    /// 0x254 of the structure in $4. After the shared steps it adds a second sub_00308B58 call, a
    /// sub_003E9E98 setup and writes to words 0x754 and 0x2B0. Returns 1 in $2 when the body ran
    /// and 0 otherwise.
    /// </summary>
    public static void sub_0030FB08(CpuContext* ctx, byte* ram)
    {
        // An early true from CheckEntry returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0030FB08, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112)); // addiu $29, $29, -0x70
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17)); // sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16)); // sq $16, 0x60($29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31)); // sd $31, 0x40($29)
        // The pointer at 0x254 is tested first. $2 = 2 is loaded in the delay-slot position, ready
        // for the 0x2AC comparison.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $2, 0x254($17)
        // taken becomes true only when the pointer at 0x254 is nonzero, word 0x2AC is not 2 and
        // bit 0 of word 0x2A0 is clear. Any failure leaves it false, and the routine returns with
        // $2 = 0.
        bool taken = false;
        {
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(2)); // addiu $2, $0, 0x2
            if (!b) {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 684)))); // lw $3, 0x2ac($17)
            bool c = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!c) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 672)))); // lw $2, 0x2a0($17)
            // For example, 0x2A0 = 6 gives 7 & 1 = 1, which sets taken, while 7 gives 6 & 1 = 0,
            // which leaves it false.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1)); // xori $2, $2, 0x1
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
            taken = ctx->GetU64(2) != ctx->GetU64(0);
            }
            }
        }
        if (!taken) {
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
        ctx->SetU64(31, 3210072);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
        // From here to the sub_00346590 call the steps match sub_0030F970. sub_003E9EA8 runs on a
        // nonzero result, sub_003E9798 is called with $5 = 0 unless that result's word 0xC is 1,
        // and 0x1B8 and 0x298 are cleared when both pointer and flag are set.
        sub_003464F0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
        } else {
        ctx->SetU64(31, 3210088);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
        sub_003E9EA8(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
        {
            bool e = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
            if (!e) {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)))); // lw $3, 0xC($4)
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
            ctx->SetU64(31, 3210120);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
            sub_003E9798(ctx, ram);
            }
            }
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
        }
        {
            bool f = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
            if (!f) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 664)))); // lw $2, 0x298($17)
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))); // lw $2, 0($3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 440), (uint)(ctx->GetU64(0))); // sw $0, 0x1B8($2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 664), (uint)(ctx->GetU64(0))); // sw $0, 0x298($17)
            }
            }
        }
        ctx->SetU64(31, 3210164);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
        sub_00346590(ctx, ram);
        // When 0x2BC is zero, only $4 is loaded with the pointer at 0x254. Otherwise the vector
        // block runs and reloads $4 at its end, so $4 holds that pointer on both paths.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 700)))); // lw $2, 0x2BC($17)
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
        } else {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $2, 0x254($17)
        {
            bool g = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 32)); // addiu $16, $29, 0x20
            if (!g) {
            // Builds the same stack vectors as sub_0030F970, using $8, $6, $5 and $7 as
            // temporaries. sp+0x20 again ends as (0, 0, 1.0) and becomes $16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1639)); // ldl $3, 0x667($2)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1632)); // ldr $3, 0x660($2)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1640)))); // lw $4, 0x668($2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7)); // sdl $3, 7($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29))); // sdr $3, 0($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU64(4))); // sw $4, 8($29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1795)); // ldl $7, 0x703($2)
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(2) + 1788)); // ldr $7, 0x6FC($2)
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1796)))); // lw $8, 0x704($2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 23)); // sdl $7, 0x17($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 16)); // sdr $7, 0x10($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), (uint)(ctx->GetU64(8))); // sw $8, 0x18($29)
            ctx->SetS32(1, (int)(1065353216)); // lui $1, 0x3F80
            ctx->SetFpuBits(0, (uint)(ctx->GetU64(1))); // mtc1 $1, $f0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 1651)); // ldl $6, 0x673($2)
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(2) + 1644)); // ldr $6, 0x66C($2)
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1652)))); // lw $7, 0x674($2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 39)); // sdl $6, 0x27($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 32)); // sdr $6, 0x20($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), (uint)(ctx->GetU64(7))); // sw $7, 0x28($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), (uint)(ctx->GetFpuBits(0))); // swc1 $f0, 0x38($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), (uint)(ctx->GetU64(0))); // sw $0, 0x30($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), (uint)(ctx->GetU64(0))); // sw $0, 0x34($29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 55)); // ldl $5, 0x37($29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 48)); // ldr $5, 0x30($29)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)))); // lw $6, 0x38($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 39)); // sdl $5, 0x27($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 32)); // sdr $5, 0x20($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), (uint)(ctx->GetU64(6))); // sw $6, 0x28($29)
            ctx->SetU64(31, 3210312);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
            // Then come the same calls: sub_0030FD30 on the structure, sub_0030CD68 with the three
            // stack vectors, and sub_00308B58 with the float selected by word 0x1B8.
            sub_0030FD30(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
            ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $7, $16, $0
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
            ctx->SetU64(31, 3210332);
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 16)); // addiu $6, $29, 0x10
            sub_0030CD68(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
            ctx->SetS32(4, (int)(1)); // addiu $4, $0, 0x1
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))); // lw $3, 0($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 440)))); // lw $2, 0x1B8($3)
            if (ctx->GetU64(2) == ctx->GetU64(4)) {
            ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
            } else {
            ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 32))));
            }
            ctx->SetU64(31, 3210368);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
            sub_00308B58(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
            ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
            // Sets word 0x758 and clears 0x2BC, as sub_0030F970 does.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 1880), (uint)(ctx->GetU64(2))); // sw $2, 0x758($3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 700), (uint)(ctx->GetU64(0))); // sw $0, 0x2BC($17)
            }
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $4, 0x254($17)
        }
        ctx->SetU64(31, 3210396);
        // The float at 0x708 of the object in $4 is loaded into $f12 just before the call, in the
        // slot a jal delay slot would occupy. sub_00308B58 therefore runs on every passing path,
        // with that value.
        ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1800)))); // lwc1 $f12, 0x708($4)
        sub_00308B58(ctx, ram);
        ctx->SetU64(31, 3210404);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
        // sub_003464F0 is called again on the structure. This time a nonzero result goes to
        // sub_003E9E98, not sub_003E9EA8.
        sub_003464F0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
        } else {
        ctx->SetU64(31, 3210420);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
        sub_003E9E98(ctx, ram);
        {
            // The test is captured before $2 is copied into $4, which the call below uses as its
            // first argument.
            bool h = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $4, $2, $0
            if (!h) {
            // lui/ori build 0x3DF5C28F, and lui 0x3F00 builds 0x3F000000, the single-precision
            // pattern of 0.5. Both pass through $f1 and $f0 only as raw bits.
            ctx->SetS32(1, (int)(1039466496)); // lui $1, 0x3DF5
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 49807)); // ori $1, $1, 0xC28F
            ctx->SetFpuBits(1, (uint)(ctx->GetU64(1))); // mtc1 $1, $f1
            ctx->SetS32(1, (int)(1056964608)); // lui $1, 0x3F00
            ctx->SetFpuBits(0, (uint)(ctx->GetU64(1))); // mtc1 $1, $f0
            // The first word of the returned object is cleared. The triple (0x3DF5C28F, 0.5, 0) is
            // then assembled at sp+0x00..0x0B and copied to offsets 0x14..0x1F of that object.
            // Nothing after this reads the earlier stack vectors, so reusing the slots is
            // harmless.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU64(0))); // sw $0, 0x0($2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetFpuBits(1))); // swc1 $f1, 0x0($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetFpuBits(0))); // swc1 $f0, 0x4($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU64(0))); // sw $0, 0x8($29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7)); // ldl $3, 0x7($29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29))); // ldr $3, 0x0($29)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)))); // lw $6, 0x8($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 27)); // sdl $3, 0x1B($2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 20)); // sdr $3, 0x14($2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 28), (uint)(ctx->GetU64(6))); // sw $6, 0x1C($2)
            ctx->SetU64(31, 3210496);
            ctx->SetS32(5, (int)(1)); // addiu $5, $0, 0x1
            // sub_003E9798 receives that object and $5 = 1, whereas the earlier calls pass 0.
            sub_003E9798(ctx, ram);
            }
        }
        // Both paths reload $3 with the pointer at 0x254 for the store below.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596)))); // lw $3, 0x254($17)
        }
        ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
        ctx->SetU64(31, 3210516);
        // Word 0x754 of that object is set to 1. The store follows the $31 setup in delay-slot
        // position but still happens before sub_0030ED20 runs on the structure.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 1876), (uint)(ctx->GetU64(2))); // sw $2, 0x754($3)
        sub_0030ED20(ctx, ram);
        // After the call, word 0x2B0 of the structure is cleared and $2 = 1 reports that the body
        // ran.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 688), (uint)(ctx->GetU64(0))); // sw $0, 0x2B0($17)
        ctx->SetS32(2, (int)(1)); // addiu $2, $0, 0x1
        }
        // Restores $16, $17 and $31 and releases the 0x70-byte frame, the same way sub_0030F970
        // does.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96))); // lq $16, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq $17, 0x50($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)))); // ld $ra, 0x40($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112)); // addiu $29, $29, 0x70
        // Control goes back through the dispatcher with the restored return address in $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
