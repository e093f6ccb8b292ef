/*
 * Takes two pointers in $4 and $5, keeps them in callee-saved $18 and $17, and runs a fixed
 * sequence of helper calls, all on the $5 object. First come two sub_001B71B8 calls that pass
 * offsets 0 and 0x40 of the $4 object with 32. Then come runs of sub_001DEF78, sub_001B7058 and
 * sub_001B7508 calls, whose buffers are zeroed locals in a 112-byte stack frame, and argument
 * registers are rebuilt before every call because only $16-$20 and the saved $31 are relied on to
 * last across calls. Two counted do-while loops add three and then five more sub_001DEF78 calls,
 * and a signed byte at offset 0x86 of the $4 object decides whether one final call is made.
 * Finally, if the word at offset 12 of the $5 object reads zero, that byte is set to 7, saved
 * registers are restored and control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x0012B678 (856 bytes)
    public static void sub_0012B678(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is asked with this function's entry address before any register or memory is
        // touched; when it returns true the whole body is skipped, so nothing below runs,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0012B678, ctx, ram)) return;
        // Opens a 0x70-byte (112) frame on the stack held in $29, and the +112 at the end must
        // stay in step with it. Layout: scratch byte at 0, words at 4 and 8, $31 at 0x10, and the
        // 128-bit saves of $20 down to $16 at 0x20 through 0x60.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));  // addiu $29, $29, -0x70
        // Moves the all-zero bits of $0 into $f0, so the store at offset 8 writes a float whose
        // bit pattern is +0.0.
        ctx->SetFpuBits(0, (ctx->GetU32(0)));  // mtc1 $0, $f0
        // Write128 saves all 128 bits of $17, matching the Read128 restores at the end, so the
        // upper halves of the callee-saved registers come back as well.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));  // sq $17, 0x50($29)
        // $6 = 32 is the third argument for the first sub_001B71B8 call; it is set early and none
        // of the moves before that call touch $6.
        ctx->SetS32(6, 32);  // addiu $6, $0, 0x20
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));  // sq $18, 0x40($29)
        // OR with $0 is written as adding $0, which always reads zero, so this is a plain copy:
        // the incoming second argument goes to callee-saved $17 and the first to $18 on the next
        // line, since $4 to $6 are rebuilt for every call and callees may change them.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));  // or $17, $5, $0
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));  // or $18, $4, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));  // sq $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));  // sq $19, 0x30($29)
        // The first sub_001B71B8 call gets the entry arguments swapped: entry ($4=A, $5=B) becomes
        // the call (B, A, 32).
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));  // sq $20, 0x20($29)
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));  // or $5, $18, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetU64(31)));  // sd $31, 0x10($29)
        // $19 = 2 is the counter for the first do-while loop further down; as a callee-saved
        // register it lasts through all the calls in between.
        ctx->SetS32(19, 2);  // addiu $19, $0, 2
        // Three stack locals are zeroed before use: the byte at offset 0, the word at 4 and,
        // through $f0, the word at 8; each is the buffer address passed in $5 to a different
        // helper below.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)(ctx->GetU32(0)));  // sb $0, 0($29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));  // swc1 $f0, 8($29)
        // $31 gets a return address inside this function's own range: 1226432 is 0x12B6C0, between
        // the entry 0x12B678 and its end 0x12B678 + 856 = 0x12B9D0. Every later call gets its own
        // such value the same way.
        ctx->SetU64(31, 1226432ul);  // lui $31, 0x12
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (ctx->GetU32(0)));  // sw $0, 4($29)
        sub_001B71B8(ctx, ram);
        ctx->SetS32(6, 32);  // addiu $6, $0, 0x20
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226448ul);  // lui $31, 0x12
        // The second sub_001B71B8 call repeats the first, with $5 moved 0x40 (64) bytes into the
        // first-argument object and 32 again in $6; $6 is set again because the previous call may
        // have changed it.
        ctx->SetS32(5, (ctx->GetS32(18) + 64));  // addiu $5, $18, 0x40
        sub_001B71B8(ctx, ram);
        // $16 and $20 both hold the address of the word at offset 4; $20 keeps it after $16 is
        // reused for offset 8 and then as a loop counter.
        ctx->SetS32(16, (ctx->GetS32(29) + 4));  // addiu $16, $29, 4
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1226468ul);  // lui $31, 0x12
        ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $20, $16, $0
        // sub_001B7058 always gets the $17 object and the offset-4 word; it is called six times in
        // all, between the runs of sub_001DEF78 calls.
        sub_001B7058(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226484ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        // First run of sub_001DEF78: eight calls, each passing the $17 object, the offset-0 stack
        // byte and $6 = 1. $4, $5 and $6 are reloaded before every call because none of them is
        // kept across it.
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226500ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226516ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226532ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226548ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226564ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226580ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(31, 1226596ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1226608ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        // Second sub_001B7058 call, followed by a run of 19 sub_001DEF78 calls with the same
        // arguments as before.
        sub_001B7058(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226624ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226640ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226656ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226672ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226688ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226704ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226720ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226736ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226752ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226768ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226784ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226800ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226816ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226832ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226848ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226864ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226880ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226896ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(31, 1226912ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1226924ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        // Third sub_001B7058 call, followed by a run of six sub_001DEF78 calls.
        sub_001B7058(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226940ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226956ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226972ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1226988ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227004ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(31, 1227020ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227032ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        // The fourth and fifth sub_001B7058 calls come back to back on the same offset-4 word,
        // then another six sub_001DEF78 calls follow.
        sub_001B7058(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227044ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        sub_001B7058(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227060ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227076ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227092ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227108ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227124ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227140ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        // $16 now points to the word at offset 8, the one that got the +0.0 bit pattern at entry;
        // from here on $20, not $16, carries the offset-4 address.
        ctx->SetS32(16, (ctx->GetS32(29) + 8));  // addiu $16, $29, 8
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227160ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        // Eight calls to sub_001B7508 in a row, each with the $17 object, the offset-8 word and $6
        // = 1.
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227176ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227192ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227208ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227224ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227240ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(31, 1227256ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(31, 1227272ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001B7508(ctx, ram);
        // $4 is loaded before the loop and again at the bottom of each pass, so every sub_001DEF78
        // call in it sees the $17 object even if the previous call changed $4.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        // $19 is decremented before the call and tested for >= 0 after it, so starting from 2 the
        // passes see 1, 0 and -1: three calls, and the loop exits once $19 goes negative.
        do  // bgez $19, 0x0012b7a8
        {
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(31, 1227296ul);  // lui $31, 0x12
        // The decrement comes before the call, but $19 is not an argument to sub_001DEF78; it only
        // counts passes and, being callee-saved, lasts across the call.
        ctx->SetS32(19, (ctx->GetS32(19) + -1));  // addiu $19, $19, -1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        } while (ctx->GetS64(19) >= 0);  // 0x0012B788 block end
        // The sixth and last sub_001B7058 call uses the offset-4 address kept in $20, since $16 no
        // longer holds it.
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));  // or $5, $20, $0
        ctx->SetU64(31, 1227316ul);  // lui $31, 0x12
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        sub_001B7058(ctx, ram);
        // Same counting pattern as the previous loop, starting at 4: the passes see 3, 2, 1, 0 and
        // -1, giving five sub_001DEF78 calls.
        ctx->SetS32(16, 4);  // addiu $16, $0, 4
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        do  // bgez $16, 0x0012b7e8
        {
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(31, 1227344ul);  // lui $31, 0x12
        ctx->SetS32(16, (ctx->GetS32(16) + -1));  // addiu $16, $16, -1
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        } while (ctx->GetS64(16) >= 0);  // 0x0012B7C8 block end
        // One more sub_001DEF78 call runs after the loop, with no condition.
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(31, 1227364ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        // Reads byte 0x86 of the first-argument object as a signed value, so 0x80 to 0xFF count as
        // negative and take the same path as small values.
        ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 134u)));  // lb $2, 0x86($18)
        // slti yields 1 when the byte is below 2 and 0 otherwise. Byte 1 gives 1, so the branch is
        // taken and the extra call is skipped; byte 5 gives 0, so one more sub_001DEF78 call runs
        // before the read.
        ctx->SetU64(2, ((ctx->GetS64(2) < 2L) ? 1ul : 0ul));  // slti $2, $2, 0x2
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne $2, $0, 0x0012b810
        {
        // Both paths end by loading the word at offset 12 of the $17 object into $2; on the else
        // path it is read after the extra call, so any change that call makes is seen.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));  // lw $2, 0xc($17)
        }
        else
        {
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or $4, $17, $0
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // or $5, $29, $0
        ctx->SetU64(31, 1227396ul);  // lui $31, 0x12
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));  // lw $2, 0xc($17)
        }
        // The zero test on $2 is taken before $16 is restored; that restore touches neither $2 nor
        // $18, so the test and the store below still see the values read above.
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)));  // lq $16, 0x60($29)
        if (!c)  // beql $2, $0, 0x0012b82c
        {
        // When the word at offset 12 was zero, byte 0x86 of the first-argument object is set to 7;
        // otherwise the byte keeps its value.
        ctx->SetS32(2, 7);  // addiu $2, $0, 0x7
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 134u, (byte)(ctx->GetU32(2)));  // sb $2, 0x86($18)
        }
        // The other callee-saved registers and $31 are reloaded from the offsets they were saved
        // to; $18 is restored only after its last use as the base for byte 0x86.
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)));  // lq $17, 0x50($29)
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)));  // lq $18, 0x40($29)
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)));  // lq $19, 0x30($29)
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)));  // lq $20, 0x20($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));  // ld $31, 0x10($29)
        // Releases the 112-byte frame, putting $29 back to its value at entry.
        ctx->SetS32(29, (ctx->GetS32(29) + 112));  // addiu $29, $29, 0x70
        // Control returns through the dispatcher with the address just reloaded from offset 0x10,
        // not the per-call values put in $31 earlier.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
    }
}
