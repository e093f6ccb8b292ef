/*
 * Picks a handler by a 16-bit index and runs it against an emulated CPU context and RAM. The low
 * 16 bits of $a2 are sign-extended, checked against 73, and used to read a 32-bit target from a
 * table in RAM; the switch maps that target to a local label. Most handlers pass $s0 (copied from
 * $a0) as the first argument and $s1 (copied from $a3) as the third to a sub_ routine, and return
 * that routine's $v0; a few inspect memory themselves. Failure paths write 1 to a fixed word,
 * store a code at $s0+0x48, call a function pointer reached through $s0+0x50, and return -1. Every
 * path that reaches the shared exit restores $s0, $s1 and $ra from the 0x70-byte frame before
 * calling RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and the result travel in ctx registers, not C# parameters: $a0 (register 4)
    /// becomes $s0, $a2 (6) carries the index, $a3 (7) becomes $s1, and the result ends up in $v0
    /// (2). Every memory access goes through Ps2Memory with ram. The frame holds $s0 at $sp+0x60,
    /// $s1 at $sp+0x50 and $ra at $sp+0x40, and leaves $sp+0x00 to $sp+0x3F for buffers passed to
    /// callees.
    /// </summary>
    public static unsafe void sub_00234678(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher is consulted before the frame is built, so when it reports true this
        // method has not yet changed any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x234678, ctx, ram))
        {
            // Leaving here skips the prologue, so neither the epilogue nor OnReturn runs for this
            // call.
            return;
        }
        // addiu    $sp,$sp,-0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // sll      $a2,$a2,0x10
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // sq       $s0,0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // sra      $v1,$a2,0x10
        ctx->SetS32(3, ctx->GetS32(6) >> 16);
        // sq       $s1,0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // addu     $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd       $ra,0x40($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // sltiu    $v0,$v1,0x49
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 73ul ? 1 : 0));
        // beq      $v0,$zero,0x234cac
        bool _ds = ctx->GetU64(2) == ctx->GetU64(0);
        // addu     $s1,$a3,$zero
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // _ds is true when sltiu gave 0, meaning the index is 73 or more as an unsigned 64-bit
        // value. Because sra sign-extends, a low halfword of 0xFFFF becomes -1, which compares as
        // 0xFFFFFFFFFFFFFFFF, so negative indices also skip this block and land on L_00234CAC. _ds
        // is taken before $s1 is set, and $s1 = $a3 is set on both paths. Example: $a2 =
        // 0x00010005 gives 0x00050000 after sll and 5 after sra, which is below 73 and enters the
        // block.
        if (!_ds)
        {
            // lui      $v0,0x4c
            ctx->SetS32(2, 4980736);
            // sll      $v1,$v1,0x2
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            // addiu    $v0,$v0,-21712
            ctx->SetS32(2, ctx->GetS32(2) + -21712);
            // addu     $v1,$v1,$v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // lw       $a0,0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // jr       $a0
            uint target = ctx->GetU32(4);
            // The index is scaled by 4 and added to 0x4C0000 - 21712 = 0x4BAB30, and the word read
            // there is the jump target; for index 5 the word at 0x4BAB44 is read. The table lives
            // in ram, so which block an index reaches is decided by memory contents, not by this
            // switch.
            switch (target)
            {
                // Cases are in ascending address order, and each one jumps to the label with the
                // same address.
                case 0x2346BCu: goto L_002346BC;
                case 0x2346D0u: goto L_002346D0;
                case 0x2346E4u: goto L_002346E4;
                case 0x234708u: goto L_00234708;
                case 0x23471Cu: goto L_0023471C;
                case 0x234730u: goto L_00234730;
                case 0x234744u: goto L_00234744;
                case 0x234758u: goto L_00234758;
                case 0x23476Cu: goto L_0023476C;
                case 0x234784u: goto L_00234784;
                case 0x234798u: goto L_00234798;
                case 0x2347ACu: goto L_002347AC;
                case 0x2347C0u: goto L_002347C0;
                case 0x2347D4u: goto L_002347D4;
                case 0x2347E8u: goto L_002347E8;
                case 0x2347FCu: goto L_002347FC;
                case 0x234810u: goto L_00234810;
                case 0x234824u: goto L_00234824;
                case 0x234838u: goto L_00234838;
                case 0x23484Cu: goto L_0023484C;
                case 0x234860u: goto L_00234860;
                case 0x234880u: goto L_00234880;
                case 0x234894u: goto L_00234894;
                case 0x2348A8u: goto L_002348A8;
                case 0x2348BCu: goto L_002348BC;
                case 0x2348D0u: goto L_002348D0;
                case 0x2348E0u: goto L_002348E0;
                case 0x2348F4u: goto L_002348F4;
                case 0x234960u: goto L_00234960;
                case 0x234974u: goto L_00234974;
                case 0x234988u: goto L_00234988;
                case 0x23499Cu: goto L_0023499C;
                case 0x2349B0u: goto L_002349B0;
                case 0x2349C4u: goto L_002349C4;
                case 0x2349D8u: goto L_002349D8;
                case 0x2349ECu: goto L_002349EC;
                case 0x234A70u: goto L_00234A70;
                case 0x234A84u: goto L_00234A84;
                case 0x234A98u: goto L_00234A98;
                case 0x234AACu: goto L_00234AAC;
                case 0x234AC0u: goto L_00234AC0;
                case 0x234AD4u: goto L_00234AD4;
                case 0x234AE8u: goto L_00234AE8;
                case 0x234AFCu: goto L_00234AFC;
                case 0x234B10u: goto L_00234B10;
                case 0x234B24u: goto L_00234B24;
                case 0x234B38u: goto L_00234B38;
                case 0x234B4Cu: goto L_00234B4C;
                case 0x234BDCu: goto L_00234BDC;
                case 0x234BF0u: goto L_00234BF0;
                case 0x234C04u: goto L_00234C04;
                case 0x234C18u: goto L_00234C18;
                // 0x234C2C is the stub that only sets $v1 = 1, so a table entry pointing there
                // returns 1 without calling anything.
                case 0x234C2Cu: goto L_00234C2C;
                case 0x234C34u: goto L_00234C34;
                case 0x234C48u: goto L_00234C48;
                case 0x234C5Cu: goto L_00234C5C;
                case 0x234C70u: goto L_00234C70;
                case 0x234C84u: goto L_00234C84;
                case 0x234C98u: goto L_00234C98;
                // 0x234CAC is the out-of-range path, so a table entry can send an in-range index
                // to the same code-5 failure handling.
                case 0x234CACu: goto L_00234CAC;
            }
            // Any target not listed is passed on to RuntimeDispatcher.JumpIndirect with the
            // current ctx and ram.
            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            // Control does not come back to the shared exit after JumpIndirect; the method ends
            // here.
            return;
          // Most handlers follow this shape: $a0 = $s0, $a2 = $s1, $ra set to the address just
          // past the call's delay slot, then the sub_ call. $a1 still holds the caller's value and
          // is passed on untouched. The callee's $v0 is copied into $v1, then back into $v0 at
          // L_00234CE0, so the callee's result becomes this method's result.
          L_002346BC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x2245e8
            ctx->SetU64(31, 2311880ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // The $a2 copy comes after the $ra write because it sits in the jal delay slot; all
            // three register writes still happen before the callee runs. 2311880 is 0x2346C8, the
            // label just below.
            sub_002245E8(ctx, ram);
          // Shared tail. Besides the fall-through from sub_002245E8, the 0x2349EC path jumps here
          // with its own 0 or 1 in $v0. The value is moved to $v1 so that L_00234CE0 can move it
          // back.
          L_002346C8:
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // 2311900 is 0x2346DC, the instruction after this call's delay slot; every $ra value
          // below follows the same rule.
          L_002346D0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x2247c8
            ctx->SetU64(31, 2311900ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002247C8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Passes four stack addresses as extra arguments: $a3 = $sp+0x30, $t0 = $sp, $t1 =
          // $sp+0x34 and $t2 = $sp+0x10, all inside the local area below the saved $ra. Seven
          // instructions come before the return point, so $ra is 2311936 = 0x234700.
          L_002346E4:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu    $a3,$sp,0x30
            ctx->SetS32(7, ctx->GetS32(29) + 48);
            // daddu    $t0,$sp,$zero
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            // addiu    $t1,$sp,0x34
            ctx->SetS32(9, ctx->GetS32(29) + 52);
            // jal      0x224d60
            ctx->SetU64(31, 2311936ul);
            // addiu    $t2,$sp,0x10
            ctx->SetS32(10, ctx->GetS32(29) + 16);
            // Whatever the callee writes into those four buffers is not read back on this path.
            sub_00224D60(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Standard two-argument shape; the return point is 0x234714 (2311956).
          L_00234708:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x228ed0
            ctx->SetU64(31, 2311956ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00228ED0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_0023471C:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x2262b0
            ctx->SetU64(31, 2311976ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002262B0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234730:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x226948
            ctx->SetU64(31, 2311996ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00226948(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234744:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x2284f8
            ctx->SetU64(31, 2312016ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002284F8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234758:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22d518
            ctx->SetU64(31, 2312036ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022D518(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Same shape as the others, plus $a3 = 0 as a fourth argument; the extra instruction
          // moves the return point to 0x23477C (2312060).
          L_0023476C:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // jal      0x2306e0
            ctx->SetU64(31, 2312060ul);
            // daddu    $a3,$zero,$zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002306E0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234784:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x238b88
            ctx->SetU64(31, 2312080ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00238B88(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234798:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x233678
            ctx->SetU64(31, 2312100ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00233678(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002347AC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22cfd0
            ctx->SetU64(31, 2312120ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022CFD0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002347C0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22d358
            ctx->SetU64(31, 2312140ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022D358(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002347D4:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x228788
            ctx->SetU64(31, 2312160ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00228788(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002347E8:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22b770
            ctx->SetU64(31, 2312180ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022B770(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002347FC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22b9c0
            ctx->SetU64(31, 2312200ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022B9C0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234810:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22bd80
            ctx->SetU64(31, 2312220ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022BD80(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234824:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x229a40
            ctx->SetU64(31, 2312240ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00229A40(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234838:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22aa30
            ctx->SetU64(31, 2312260ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022AA30(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_0023484C:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22b668
            ctx->SetU64(31, 2312280ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022B668(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Writes the halfword 0xFFFF (the low half of -1) to $sp+0x12 and passes that address in
          // $a3. The callee gets a pointer to a 16-bit slot preset to -1; the return point is
          // 0x234878 (2312312).
          L_00234860:
            // addiu    $v0,$zero,-0x1
            ctx->SetS32(2, -1);
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sh       $v0,0x12($sp)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(2));
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // jal      0x2309b8
            ctx->SetU64(31, 2312312ul);
            // addiu    $a3,$sp,0x12
            ctx->SetS32(7, ctx->GetS32(29) + 18);
            // The slot at $sp+0x12 is not read again in this method.
            sub_002309B8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234880:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x228d10
            ctx->SetU64(31, 2312332ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00228D10(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Here $s1 goes in $a1 instead of $a2. So the caller's $a1 is replaced, and $a2 still
          // holds the caller's $a2 shifted left by 16 in the prologue (0x00050000 for index 5).
          L_00234894:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x234f90
            ctx->SetU64(31, 2312352ul);
            // daddu    $a1,$s1,$zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00234F90(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002348A8:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x230b40
            ctx->SetU64(31, 2312372ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00230B40(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002348BC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x230cc0
            ctx->SetU64(31, 2312392ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00230CC0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Only $a0 is set: $a1 is the caller's value and $a2 is the shifted index, as in the
          // 0x234894 handler. With one fewer instruction, the return point is 0x2348D8 (2312408).
          L_002348D0:
            // jal      0x2389e8
            ctx->SetU64(31, 2312408ul);
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002389E8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002348E0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x230ed0
            ctx->SetU64(31, 2312428ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00230ED0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Handled inline rather than by a single call. The signed halfwords at $s1+2 and $s1+0
          // go to $a1 and $a2; $a3, $t0 and $t2 are zero and $t1 = $sp. sub_00235968 is called,
          // and its result together with the halfword at $sp decides between -1, 1 and the failure
          // path with code 62.
          L_002348F4:
            // lh       $a1,0x2($s1)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // lh       $a2,0x0($s1)
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
            // daddu    $a3,$zero,$zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu    $t0,$zero,$zero
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu    $t1,$sp,$zero
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            // jal      0x235968
            ctx->SetU64(31, 2312468ul);
            // daddu    $t2,$zero,$zero
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // The return point is 0x234914 (2312468). $sp+0, the address passed in $t1, is read
            // right after the -1 test below.
            sub_00235968(ctx, ram);
            // addiu    $v1,$zero,-0x1
            ctx->SetS32(3, -1);
            // The comparison with -1 is made before $v0 is reloaded from $sp, because the lh fills
            // the branch's delay slot and would otherwise overwrite the value under test. When
            // sub_00235968 returns -1, $v1 = -1 becomes the result and the loaded halfword is
            // discarded.
            bool _ds_48 = ctx->GetU64(2) == ctx->GetU64(3);
            // lh       $v0,0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            if (_ds_48) goto L_00234CE0;
            // A zero halfword at $sp returns 1.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // addiu    $v1,$zero,0x1
                ctx->SetS32(3, 1);
                goto L_00234CE0;
            }
            // lhu      $a1,0x4($s1)
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
            // andi     $v0,$a1,0x1
            ctx->SetU64(2, ctx->GetU64(5) & 1ul);
            // The halfword at $s1+4 is read zero-extended; if its bit 0 is set the result is 1.
            // Example: 0x0003 has bit 0 set, so it returns 1 without checking bit 1.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // addiu    $v1,$zero,0x1
                ctx->SetS32(3, 1);
                goto L_00234CE0;
            }
            // srl      $v0,$a1,0x1
            ctx->SetS32(2, (int)ctx->GetU32(5) >>> 1);
            // andi     $v0,$v0,0x1
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            // beq      $v0,$zero,0x234c2c
            bool beq_152 = ctx->GetU64(2) == ctx->GetU64(0);
            // lui      $a0,0x51
            ctx->SetS32(4, 5308416);
            // With bit 0 clear, a clear bit 1 also returns 1 via L_00234C2C; only bit 1 set (for
            // example 0x0002) goes on to the failure path. $a0 = 0x510000 is loaded on either
            // branch for the store below.
            if (beq_152) goto L_00234C2C;
            // addiu    $v0,$zero,0x1
            ctx->SetS32(2, 1);
            // sw       $v0,-0x5700($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            // addiu    $v1,$zero,0x3e
            ctx->SetS32(3, 62);
            // sh       $v1,0x48($s0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
            // j        0x234b90
            // addiu    $a1,$zero,0x3e
            ctx->SetS32(5, 62);
            // Failure path: writes 1 to 0x510000 - 0x5700 = 0x50A900 (the unsigned add wraps
            // modulo 2^32), stores 62 as a halfword at $s0+0x48, passes 62 in $a1, and finishes at
            // L_00234B90, which returns -1.
            goto L_00234B90;
          L_00234960:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x231128
            ctx->SetU64(31, 2312556ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00231128(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234974:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x233210
            ctx->SetU64(31, 2312576ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00233210(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234988:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x233420
            ctx->SetU64(31, 2312596ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00233420(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_0023499C:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x234cf8
            ctx->SetU64(31, 2312616ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00234CF8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002349B0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x255cc8
            ctx->SetU64(31, 2312636ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00255CC8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002349C4:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22bf10
            ctx->SetU64(31, 2312656ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022BF10(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_002349D8:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x22a260
            ctx->SetU64(31, 2312676ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0022A260(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Branches on the byte at $s1. Bytes 0 and 1 both work on a 32-bit slot at offset 0x2080
          // of the block whose address is the word at $s0+0xB4; any other value takes the failure
          // path with code 54.
          L_002349EC:
            // lbu      $a1,0x0($s1)
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            // The test uses the byte loaded into $a1. $v0 = 1 is set right after and serves both
            // as the compare value for byte 1 and as the value stored to 0x50A900.
            bool beq_208 = ctx->GetU64(5) == ctx->GetU64(0);
            // addiu    $v0,$zero,0x1
            ctx->SetS32(2, 1);
            if (!beq_208)
            {
                // A byte of 1 equals $v0 = 1 and goes to L_MatchOne.
                bool beq_159 = ctx->GetU64(5) == ctx->GetU64(2);
                // lui      $a0,0x51
                ctx->SetS32(4, 5308416);
                if (beq_159) goto L_MatchOne;
                // sw       $v0,-0x5700($a0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                // Any byte other than 0 or 1 writes 1 to 0x50A900 first; L_MatchOther then stores
                // code 54.
                goto L_MatchOther;
            }
            // lw       $v1,0xb4($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
            // lw       $v0,0x2080($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8320u));
            // Byte 0: if the slot is already nonzero and $s0 is nonzero, the result is 0 and the
            // slot is left unchanged.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // _d is taken before $v0 is cleared, in the same order as the branch and its delay
                // slot; the 0 placed in $v0 is what L_002346C8 returns.
                bool _d = !(ctx->GetU64(16) == ctx->GetU64(0));
                // daddu    $v0,$zero,$zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // L_002346C8 sends $v0 through $v1 to L_00234CE0, so the 0 here becomes the
                // method's result.
                if (_d) goto L_002346C8;
                // lw       $v0,0x2080($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8320u));
            }
            // Reached with the slot value in $v0. If it differs from $s0, $s0 is written into the
            // slot; if it is equal (for example both zero), the slot is left alone. Either way 1
            // is returned. With $s0 = 0 and a nonzero slot, this store clears the slot to 0.
            if (!(ctx->GetU64(2) == ctx->GetU64(16)))
            {
                // sw       $s0,0x2080($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8320u, ctx->GetU32(16));
            }
            else
            {
                // addiu    $v0,$zero,0x1
                ctx->SetS32(2, 1);
                goto L_002346C8;
            }
            // addiu    $v0,$zero,0x1
            ctx->SetS32(2, 1);
            goto L_002346C8;
          // Byte 1: the slot is released only if it currently holds $s0.
          L_MatchOne:
            // lw       $v1,0xb4($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
            // lw       $v0,0x2080($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8320u));
            // notOwner is computed before $v0 is set to 0, so a slot holding any other value gives
            // a result of 0 and stays unchanged.
            bool notOwner = !(ctx->GetU64(16) == ctx->GetU64(2));
            // daddu    $v0,$zero,$zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (notOwner) goto L_002346C8;
            // If the slot equals $s0 and $s0 is nonzero, the slot is cleared; if both are zero,
            // nothing is written. The result is 1 in both cases.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // sw       $zero,0x2080($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8320u, ctx->GetU32(0));
            }
            // addiu    $v0,$zero,0x1
            ctx->SetS32(2, 1);
            goto L_002346C8;
          // Code 54 is stored as a halfword at $s0+0x48 and passed in $a1; the shared call at
          // L_00234B90 then returns -1.
          L_MatchOther:
            // addiu    $v1,$zero,0x36
            ctx->SetS32(3, 54);
            // sh       $v1,0x48($s0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
            // addiu    $a1,$zero,0x36
            ctx->SetS32(5, 54);
            goto L_00234B90;
          L_00234A70:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x2243d8
            ctx->SetU64(31, 2312828ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002243D8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234A84:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x231300
            ctx->SetU64(31, 2312848ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00231300(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234A98:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x231958
            ctx->SetU64(31, 2312868ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00231958(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234AAC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x231c40
            ctx->SetU64(31, 2312888ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00231C40(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234AC0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x232018
            ctx->SetU64(31, 2312908ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00232018(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234AD4:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23c960
            ctx->SetU64(31, 2312928ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023C960(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234AE8:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x232378
            ctx->SetU64(31, 2312948ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00232378(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234AFC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x239cc8
            ctx->SetU64(31, 2312968ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00239CC8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234B10:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x239e50
            ctx->SetU64(31, 2312988ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00239E50(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234B24:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23a0a0
            ctx->SetU64(31, 2313008ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023A0A0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234B38:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x255ef0
            ctx->SetU64(31, 2313028ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00255EF0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Loads the word at $s0+0x50, then copies the 8 bytes at $s1 to $sp+0x20 with the
          // ldl/ldr and sdl/sdr pairs, which together move a doubleword that need not be 8-byte
          // aligned. The copy is made before the call so that the two words at $sp+0x20 and
          // $sp+0x24 can be passed on at L_00234BAC.
          L_00234B4C:
            // lw       $v1,0x50($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            // ldl      $v0,0x7($s1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            // ldr      $v0,0x0($s1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            // sdl      $v0,0x27($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            // sdr      $v0,0x20($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            // lh       $a0,0x10($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            // lw       $v0,0x14($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            // The call target is the word at +0x14 of the block loaded from $s0+0x50, and the
            // first argument is $s0 plus the signed halfword at +0x10. The target is saved in t0
            // before $a0 is rebuilt in the delay slot.
            uint t0 = ctx->GetU32(2);
            // jalr     $v0
            ctx->SetU64(31, 2313072ul);
            // addu     $a0,$s0,$a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // The return point is 0x234B70 (2313072); the $v0 left by the routine at t0 picks the
            // next step.
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // bne      $v0,$zero,0x234bac
            bool _ds_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lui      $a0,0x51
            ctx->SetS32(4, 5308416);
            // A nonzero $v0 goes to L_00234BAC, where it is used as an address. Zero takes the
            // failure path: 1 is written to 0x50A900, code 28 is stored, and control falls into
            // L_00234B90.
            if (_ds_0) goto L_00234BAC;
            // addiu    $v0,$zero,0x1
            ctx->SetS32(2, 1);
            // sw       $v0,-0x5700($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            // addiu    $v1,$zero,0x1c
            ctx->SetS32(3, 28);
            // sh       $v1,0x48($s0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
            // addiu    $a1,$zero,0x1c
            ctx->SetS32(5, 28);
          // Shared failure call. $v0 = word at $s0+0x50, $a0 = $s0 + the signed halfword at +0x38,
          // target = the word at +0x3C. $a1 holds the code the path already set (62, 54 or 28),
          // and the same code was just stored at $s0+0x48.
          L_00234B90:
            // lw       $v0,0x50($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            // lh       $a0,0x38($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            // lw       $v1,0x3c($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            // The target is fetched into t1 before $a0 is rebuilt; the return point is 0x234BA4
            // (2313124).
            uint t1 = ctx->GetU32(3);
            // jalr     $v1
            ctx->SetU64(31, 2313124ul);
            // addu     $a0,$s0,$a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            // j        0x234ce0
            // addiu    $v1,$zero,-0x1
            ctx->SetS32(3, -1);
            // Every path through here returns -1, whatever the called routine leaves in $v0.
            goto L_00234CE0;
          // Uses $v0 from the first indirect call: $a3 = the word at $v0+0x5F0, the next table is
          // the word at $a3, and $a1/$a2 are the two words saved at $sp+0x20 and $sp+0x24.
          L_00234BAC:
            // lw       $a3,0x5f0($v0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
            // lw       $a1,0x20($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            // lw       $v1,0x0($a3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            // lw       $a2,0x24($sp)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            // lh       $a0,0x108($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264u));
            // lw       $v0,0x10c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268u));
            // The target is the word at +0x10C of that table, and $a0 = $a3 + the signed halfword
            // at +0x108, the same pointer-plus-offset pattern as the other indirect calls; the
            // return point is 0x234BCC (2313164).
            uint t2 = ctx->GetU32(2);
            // jalr     $v0
            ctx->SetU64(31, 2313164ul);
            // addu     $a0,$a3,$a0
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The xori/movn pair afterwards makes the result 1 only when the callee returned
            // exactly 1. 1 ^ 1 = 0 keeps $v1 = 1, while 0 gives 1 and 2 gives 3, both nonzero, so
            // movn sets $v1 to 0.
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // xori     $v0,$v0,0x1
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            // addiu    $v1,$zero,0x1
            ctx->SetS32(3, 1);
            // j        0x234ce0
            // movn     $v1,$zero,$v0
            if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
            goto L_00234CE0;
          L_00234BDC:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x233898
            ctx->SetU64(31, 2313192ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00233898(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234BF0:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x234160
            ctx->SetU64(31, 2313212ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00234160(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C04:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x234310
            ctx->SetU64(31, 2313232ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00234310(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C18:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x234558
            ctx->SetU64(31, 2313252ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00234558(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          // Reached from the 0x2348F4 path when bit 1 of the flags halfword is clear, or directly
          // from a table entry; returns 1.
          L_00234C2C:
            // j        0x234ce0
            // addiu    $v1,$zero,0x1
            ctx->SetS32(3, 1);
            goto L_00234CE0;
          L_00234C34:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23a168
            ctx->SetU64(31, 2313280ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023A168(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C48:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23a448
            ctx->SetU64(31, 2313300ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023A448(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C5C:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23a9d0
            ctx->SetU64(31, 2313320ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023A9D0(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C70:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23cc68
            ctx->SetU64(31, 2313340ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023CC68(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C84:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23cfd8
            ctx->SetU64(31, 2313360ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023CFD8(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
          L_00234C98:
            // daddu    $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal      0x23d140
            ctx->SetU64(31, 2313380ul);
            // daddu    $a2,$s1,$zero
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023D140(ctx, ram);
            // j        0x234ce0
            // daddu    $v1,$v0,$zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_00234CE0;
        }
      // Out-of-range and negative indices land here, as do table entries that point at 0x234CAC.
      // The path writes 1 to 0x50A900, stores code 5 at $s0+0x48, and makes the same indirect call
      // as L_00234B90 with $a1 = 5. $s0 and $s1 were set before the range test, so they already
      // hold the caller's $a0 and $a3.
      L_00234CAC:
        // lui      $a0,0x51
        ctx->SetS32(4, 5308416);
        // addiu    $v0,$zero,0x1
        ctx->SetS32(2, 1);
        // sw       $v0,-0x5700($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        // addiu    $v1,$zero,0x5
        ctx->SetS32(3, 5);
        // lw       $v0,0x50($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        // addiu    $a1,$zero,0x5
        ctx->SetS32(5, 5);
        // sh       $v1,0x48($s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
        // lh       $a0,0x38($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        // lw       $v1,0x3c($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        // The target is kept in t3 before $a0 is rebuilt; the return point is 0x234CD8 (2313432).
        uint t3 = ctx->GetU32(3);
        // jalr     $v1
        ctx->SetU64(31, 2313432ul);
        // addu     $a0,$s0,$a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Unlike L_00234B90, this path puts -1 straight into $v0 and goes to L_00234CE4, skipping
        // the $v1 copy; the result is still -1.
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        // j        0x234ce4
        // addiu    $v0,$zero,-0x1
        ctx->SetS32(2, -1);
        goto L_00234CE4;
      // Common exit for paths that leave their result in $v1.
      L_00234CE0:
        // daddu    $v0,$v1,$zero
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
      // Epilogue: $s0 and $s1 are restored as full 128-bit values to match the sq saves, then $ra
      // is reloaded. $sp is raised by 112 to release the frame, and OnReturn receives the restored
      // $ra.
      L_00234CE4:
        // lq       $s0,0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq       $s1,0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // ld       $ra,0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // jr       $ra
        // addiu    $sp,$sp,0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
