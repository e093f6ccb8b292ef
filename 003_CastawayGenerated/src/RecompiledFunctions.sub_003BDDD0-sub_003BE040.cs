using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS R5900 functions (chunk 20).
/// Functions: 3
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x003bddd0 to 0x003bdf1c (84 instructions).
    /// </summary>
    public static unsafe void sub_003BDDD0(CpuContext* ctx, byte* ram)
    {
        // Check for redirects to manually-optimized variants
        if (RuntimeDispatcher.CheckEntry(0x003bddd0, ctx, ram))
            return;
        
        // 003bddd0: addiu $29, $29, -0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // 003bddd4: sq $19, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // 003bddd8: lui $19, 0x53
        ctx->SetS32(19, 5439488);
        // 003bdddc: sq $18, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 003bdde0: lw $2, -0x1a28($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294960600u));
        // 003bdde4: lui $18, 0x53
        ctx->SetS32(18, 5439488);
        // 003bdde8: sq $16, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // 003bddec: sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // 003bddf0: bne $2, $0, 0x3bde38
        bool bne_cond = ctx->GetU64(2) != ctx->GetU64(0);
        // 003bddf4: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The body up to the join runs only while the word at 0x52E5D8 ($19 - 0x1a28) is zero. The
        // sd of $31 is this bne's delay slot, so it is taken on both paths, and the condition is
        // sampled before it.
        if (!bne_cond) {
        // 003bddf8: lui $16, 0x50
        ctx->SetS32(16, 5242880);
        // 003bddfc: addiu $17, $18, -0x1fa0
        ctx->SetS32(17, (int)(ctx->GetS32(18) + -8096));
        // 003bde00: jal 0x3bd610
        ctx->SetU64(31, 3923464ul);
        // 003bde04: addiu $16, $16, -0x24e0
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -9440));
        // $16 = 0x500000 - 0x24e0 = 0x4FDB20 is set in the jal delay slot before the call, and $31
        // already holds the return address 0x3bde08.
        sub_003BD610(ctx, ram);
        // 003bde08: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003bde0c: daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 003bde10: daddu $8, $2, $0
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        // 003bde14: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bde18: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bde1c: jal 0x3c0170
        ctx->SetU64(31, 3923492ul);
        // 003bde20: daddu $9, $0, $0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // $8 receives $2 from sub_003BD610, $4 and $5 are 0x52E060 and 0x4FDB20, and $6, $7 and $9
        // are zero, the last set in the delay slot.
        sub_003C0170(ctx, ram);
        // 003bde24: addiu $3, $0, 0x1
        ctx->SetS32(3, 1);
        // 003bde28: lui $4, 0x3c
        ctx->SetS32(4, 3932160);
        // 003bde2c: sw $3, -0x1a28($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294960600u, (uint)ctx->GetU32(3));
        // 003bde30: jal 0x47d090
        ctx->SetU64(31, 3923512ul);
        // 003bde34: addiu $4, $4, -0x6c8
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1736));
        // The flag is set to 1 before this call, so a later entry skips the setup unless the word
        // is cleared again. $4 = 0x3C0000 - 0x6C8 = 0x3BF938.
        sub_0047D090(ctx, ram);
        }
        // 003bde38: addiu $17, $18, -0x1fa0
        ctx->SetS32(17, (int)(ctx->GetS32(18) + -8096));
        // 003bde3c: lui $5, 0x41
        ctx->SetS32(5, 4259840);
        // 003bde40: lui $18, 0x53
        ctx->SetS32(18, 5439488);
        // 003bde44: addiu $5, $5, 0x31f8
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 12792));
        // 003bde48: sw $17, -0x1680($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294961536u, (uint)ctx->GetU32(17));
        // 003bde4c: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003bde50: jal 0x3d85f0
        ctx->SetU64(31, 3923544ul);
        // 003bde54: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x52E060 is stored at 0x52E980 before this call and again on every path below. $5 =
        // 0x410000 + 0x31F8 = 0x4131F8.
        sub_003D85F0(ctx, ram);
        // 003bde58: lw $2, -0x1a28($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294960600u));
        // 003bde5c: bnel $2, $0, 0x3bdee8
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // branch
        // 003bde60: sw $17, -0x1680($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294961536u, (uint)ctx->GetU32(17));
        } else {
        // 003bde64: lui $16, 0x50
        ctx->SetS32(16, 5242880);
        // 003bde68: jal 0x3bd610
        ctx->SetU64(31, 3923568ul);
        // 003bde6c: addiu $16, $16, -0x24e0
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -9440));
        // bnel is branch-likely and annuls its delay slot when not taken, so its store to 0x52E980
        // sits inside the taken branch. This repeat of the setup runs only if the flag, reloaded
        // after sub_003D85F0, is zero.
        sub_003BD610(ctx, ram);
        // 003bde70: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003bde74: daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 003bde78: daddu $8, $2, $0
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        // 003bde7c: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bde80: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bde84: jal 0x3c0170
        ctx->SetU64(31, 3923596ul);
        // 003bde88: daddu $9, $0, $0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0170(ctx, ram);
        // 003bde8c: addiu $3, $0, 0x1
        ctx->SetS32(3, 1);
        // 003bde90: lui $4, 0x3c
        ctx->SetS32(4, 3932160);
        // 003bde94: sw $3, -0x1a28($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294960600u, (uint)ctx->GetU32(3));
        // 003bde98: jal 0x47d090
        ctx->SetU64(31, 3923616ul);
        // 003bde9c: addiu $4, $4, -0x6c8
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1736));
        sub_0047D090(ctx, ram);
        // 003bdea0: lw $2, -0x1a28($19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294960600u));
        // 003bdea4: bne $2, $0, 0x3bdee8
        bool bne_cond2 = ctx->GetU64(2) != ctx->GetU64(0);
        // 003bdea8: sw $17, -0x1680($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294961536u, (uint)ctx->GetU32(17));
        // Plain bne always runs its delay-slot store, so the store precedes the if. A third setup
        // runs only if the flag is still zero.
        if (!bne_cond2) {
        // 003bdeac: lui $16, 0x50
        ctx->SetS32(16, 5242880);
        // 003bdeb0: jal 0x3bd610
        ctx->SetU64(31, 3923640ul);
        // 003bdeb4: addiu $16, $16, -0x24e0
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -9440));
        sub_003BD610(ctx, ram);
        // 003bdeb8: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003bdebc: daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 003bdec0: daddu $8, $2, $0
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        // 003bdec4: daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bdec8: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 003bdecc: jal 0x3c0170
        ctx->SetU64(31, 3923668ul);
        // 003bded0: daddu $9, $0, $0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0170(ctx, ram);
        // 003bded4: addiu $3, $0, 0x1
        ctx->SetS32(3, 1);
        // 003bded8: lui $4, 0x3c
        ctx->SetS32(4, 3932160);
        // 003bdedc: sw $3, -0x1a28($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294960600u, (uint)ctx->GetU32(3));
        // 003bdee0: jal 0x47d090
        ctx->SetU64(31, 3923688ul);
        // 003bdee4: addiu $4, $4, -0x6c8
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1736));
        sub_0047D090(ctx, ram);
        }
        }
        // 003bdee8: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003bdeec: lui $5, 0x3c
        ctx->SetS32(5, 3932160);
        // 003bdef0: sw $17, -0x1680($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294961536u, (uint)ctx->GetU32(17));
        // 003bdef4: addiu $5, $5, 0x3a8
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 936));
        // 003bdef8: jal 0x3d86d0
        ctx->SetU64(31, 3923712ul);
        // 003bdefc: daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // $6 copies $4 in the delay slot, so both hold 0x52E060. $5 = 0x3C0000 + 0x3A8 = 0x3C03A8.
        sub_003D86D0(ctx, ram);
        // 003bdf00: lq $16, 0x40($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 003bdf04: lq $17, 0x30($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 003bdf08: lq $18, 0x20($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 003bdf0c: lq $19, 0x10($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 003bdf10: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003bdf14: jr $31
        // 003bdf18: addiu $29, $29, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // The addiu in the jr delay slot pops the 0x50-byte frame after the registers are restored
        // from the slots they were saved to.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x003bdf20 to 0x003be03c (72 instructions).
    /// </summary>
    public static unsafe void sub_003BDF20(CpuContext* ctx, byte* ram)
    {
        // Check for redirects to manually-optimized variants
        if (RuntimeDispatcher.CheckEntry(0x003bdf20, ctx, ram))
            return;
        
        // 003bdf20: addiu $29, $29, -0x70
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // 003bdf24: sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // 003bdf28: lui $17, 0x53
        ctx->SetS32(17, 5439488);
        // 003bdf2c: sq $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // 003bdf30: sq $20, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // 003bdf34: lui $16, 0x53
        ctx->SetS32(16, 5439488);
        // 003bdf38: lw $2, -0x16a8($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294961496u));
        // 003bdf3c: daddu $20, $5, $0
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // 003bdf40: sq $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // 003bdf44: sq $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // 003bdf48: sq $21, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // 003bdf4c: bne $2, $0, 0x3bdf70
        bool bne_cond = ctx->GetU64(2) != ctx->GetU64(0);
        // 003bdf50: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $20 holds the incoming $5 across the calls below. This one-time setup is guarded by the
        // word at 0x52E958.
        if (!bne_cond) {
        // 003bdf54: jal 0x3dc8b0
        ctx->SetU64(31, 3923804ul);
        // 003bdf58: addiu $4, $16, -0x16c0
        ctx->SetS32(4, (int)(ctx->GetS32(16) + -5824));
        sub_003DC8B0(ctx, ram);
        // 003bdf5c: addiu $2, $0, 0x1
        ctx->SetS32(2, 1);
        // 003bdf60: lui $4, 0x3c
        ctx->SetS32(4, 3932160);
        // 003bdf64: sw $2, -0x16a8($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294961496u, (uint)ctx->GetU32(2));
        // 003bdf68: jal 0x47d090
        ctx->SetU64(31, 3923824ul);
        // 003bdf6c: addiu $4, $4, 0x18
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
        // The flag is set before this call. $4 = 0x3C0000 + 0x18 = 0x3C0018.
        sub_0047D090(ctx, ram);
        }
        // 003bdf70: addiu $21, $16, -0x16c0
        ctx->SetS32(21, (int)(ctx->GetS32(16) + -5824));
        // 003bdf74: lui $5, 0xffff
        ctx->SetS32(5, -65536);
        // 003bdf78: daddu $4, $21, $0
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // 003bdf7c: jal 0x3dc988
        ctx->SetU64(31, 3923844ul);
        // 003bdf80: ori $5, $5, 0xffff
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)65535u);
        // $5 ends as all ones. lui gives 0xFFFF0000 sign-extended, and ori 0xFFFF fills the low
        // half, so the 64-bit register is -1.
        sub_003DC988(ctx, ram);
        // 003bdf84: lui $19, 0x58
        ctx->SetS32(19, 5767168);
        // 003bdf88: lui $2, 0x4a
        ctx->SetS32(2, 4849664);
        // 003bdf8c: addiu $4, $0, 0x1
        ctx->SetS32(4, 1);
        // 003bdf90: lw $3, -0x750($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294965424u));
        // 003bdf94: lui $18, 0x4a
        ctx->SetS32(18, 4849664);
        // 003bdf98: addiu $3, $3, 0x1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        // 003bdf9c: bne $3, $4, 0x3bdfdc
        bool bne_cond2 = ctx->GetU64(3) != ctx->GetU64(4);
        // 003bdfa0: sw $3, -0x750($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294965424u, (uint)ctx->GetU32(3));
        // Runs only when the counter at 0x49F8B0 was 0 before this call's increment. This function
        // increments it on every call and never decrements it.
        if (!bne_cond2) {
        // 003bdfa4: lw $6, 0x678($18)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1656u));
        // 003bdfa8: lui $2, 0x4a
        ctx->SetS32(2, 4849664);
        // 003bdfac: sw $20, -0x74c($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294965428u, (uint)ctx->GetU32(20));
        // 003bdfb0: addiu $5, $19, -0x4d18
        ctx->SetS32(5, (int)(ctx->GetS32(19) + -19736));
        // 003bdfb4: lw $3, 0x0($6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 003bdfb8: lui $16, 0x4a
        ctx->SetS32(16, 4849664);
        // 003bdfbc: lui $17, 0x4a
        ctx->SetS32(17, 4849664);
        // 003bdfc0: lh $4, 0x28($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        // 003bdfc4: lw $2, 0x2c($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        // 003bdfc8: jalr $2
        uint val = ctx->GetU32(2);
        ctx->SetU64(31, 3923920ul);
        // 003bdfcc: addu $4, $6, $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // $4 is the object pointer $6 plus a signed halfword from offset 0x28 of the table its
        // first word points to. A halfword of 0xFFF8, for example, moves $4 back by 8.
        RuntimeDispatcher.CallIndirect(val,ctx, ram);
        // 003bdfd0: jal 0x3e2580
        ctx->SetU64(31, 3923928ul);
        // 003bdfd4: swc1 $f0, -0x748($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294965432u, (uint)ctx->GetFpuBits(0));
        // The swc1 in this jal's delay slot saves $f0 from the indirect call to 0x49F8B8 before
        // sub_003E2580 runs. That call's $2 result then goes to 0x49F8BC.
        sub_003E2580(ctx, ram);
        // 003bdfd8: sw $2, -0x744($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294965436u, (uint)ctx->GetU32(2));
        }
        // 003bdfdc: lw $6, 0x678($18)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1656u));
        // 003bdfe0: lui $2, 0x4a
        ctx->SetS32(2, 4849664);
        // 003bdfe4: sw $20, -0x740($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294965440u, (uint)ctx->GetU32(20));
        // 003bdfe8: addiu $5, $19, -0x4d18
        ctx->SetS32(5, (int)(ctx->GetS32(19) + -19736));
        // 003bdfec: lw $3, 0x0($6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 003bdff0: lui $16, 0x4a
        ctx->SetS32(16, 4849664);
        // 003bdff4: lui $17, 0x4a
        ctx->SetS32(17, 4849664);
        // 003bdff8: lh $4, 0x28($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        // 003bdffc: lw $2, 0x2c($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        // 003be000: jalr $2
        uint val2 = ctx->GetU32(2);
        ctx->SetU64(31, 3923976ul);
        // 003be004: addu $4, $6, $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // This second indirect call runs on every entry and stores its $20, $f0 and sub_003E2580
        // results at 0x49F8C0, 0x49F8C4 and 0x49F8C8.
        RuntimeDispatcher.CallIndirect(val2,ctx, ram);
        // 003be008: jal 0x3e2580
        ctx->SetU64(31, 3923984ul);
        // 003be00c: swc1 $f0, -0x73c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294965444u, (uint)ctx->GetFpuBits(0));
        sub_003E2580(ctx, ram);
        // 003be010: daddu $4, $21, $0
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // 003be014: jal 0x3dc9a8
        ctx->SetU64(31, 3923996ul);
        // 003be018: sw $2, -0x738($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294965448u, (uint)ctx->GetU32(2));
        // $4 is the same $21 (0x52E940) that was passed to sub_003DC988 before the counted
        // section.
        sub_003DC9A8(ctx, ram);
        // 003be01c: lq $16, 0x60($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 003be020: lq $17, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 003be024: lq $18, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 003be028: lq $19, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 003be02c: lq $20, 0x20($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 003be030: lq $21, 0x10($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 003be034: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003be038: jr $31
        // 003be03c: addiu $29, $29, 0x70
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x003be040 to 0x003be248 (131 instructions).
    /// </summary>
    public static unsafe void sub_003BE040(CpuContext* ctx, byte* ram)
    {
        // Check for redirects to manually-optimized variants
        if (RuntimeDispatcher.CheckEntry(0x003be040, ctx, ram))
            return;
        
        // 003be040: addiu $29, $29, -0xf0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
        // 003be044: sq $16, 0xe0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // 003be048: sq $17, 0xd0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        // 003be04c: sq $18, 0xc0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        // 003be050: sq $19, 0xb0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        // 003be054: sq $20, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        // 003be058: sq $21, 0x90($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        // 003be05c: sq $22, 0x80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // 003be060: sq $23, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        // 003be064: sq $30, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        // 003be068: sd $31, 0x50($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // 003be06c: sw $4, 0x40($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, (uint)ctx->GetU32(4));
        // 003be070: sw $5, 0x44($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, (uint)ctx->GetU32(5));
        // 003be074: lw $2, 0x0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // 003be078: nop
        
        // 003be07c: bnel $2, $0, 0x3be220
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // branch
        // 003be080: lq $16, 0xe0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        } else {
        // 003be084: daddu $16, $0, $0
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // 003be088: addiu $4, $0, 0x1
        ctx->SetS32(4, 1);
        // 003be08c: daddu $3, $5, $0
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // Sums the 16 counts at $5, weighting count i-1 by 8*i bytes. For example, counts of 2 at
        // index 0 and 1 at index 15 give 2*8 + 1*128 = 144.
        do {
        // 003be090: lw $2, 0x0($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // 003be094: addiu $3, $3, 0x4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        // 003be098: sll $2, $2, 3
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
        // 003be09c: mult $5, $2, $4
        long v0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
        // The three-operand R5900 mult writes LO and HI and also copies the low 32 bits into $5.
        ctx->LO = (ulong)(int)v0; ctx->HI = (ulong)(int)(v0 >> 32);
        ctx->SetS32(5, (int)v0);
        // 003be0a0: addiu $4, $4, 0x1
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
        // 003be0a4: slti $2, $4, 0x11
        ctx->SetU64(2, ctx->GetS64(4) < 17L ? 1UL : 0UL);
        // 003be0a8: bne $2, $0, 0x3be090
        // 003be0ac: addu $16, $5, $16
        ctx->SetS32(16, (int)(ctx->GetS32(5) + ctx->GetS32(16)));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // 003be0b0: jal 0x3bd250
        ctx->SetU64(31, 3924152ul);
        // 003be0b4: nop
        
        sub_003BD250(ctx, ram);
        // 003be0b8: daddu $17, $2, $0
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 003be0bc: addiu $3, $16, 0x3f
        ctx->SetS32(3, (int)(ctx->GetS32(16) + 63));
        // 003be0c0: addiu $2, $0, -0x40
        ctx->SetS32(2, -64);
        // 003be0c4: and $16, $3, $2
        ctx->SetU64(16, ctx->GetU64(3) & ctx->GetU64(2));
        // 003be0c8: beq $16, $0, 0x3be104
        bool beq_cond = ctx->GetU64(16) == ctx->GetU64(0);
        // 003be0cc: daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // A total that rounds to 0 stores 0 as the base. Because the entry test only checks that
        // word for nonzero, a later call will run the whole build again.
        if (beq_cond) { // branch
        // 003be104: lw $3, 0x40($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        } else {
        // 003be0d0: lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 003be0d4: daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 003be0d8: lw $4, -0x58ac($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944596u));
        // 003be0dc: jal 0x3c08b8
        ctx->SetU64(31, 3924196ul);
        // 003be0e0: addiu $6, $0, 0x40
        ctx->SetS32(6, 64);
        // First try sub_003C08B8 with the word at 0x50A754, the rounded size and 64 as arguments.
        // The lw of $3 in the bne delay slot runs on both outcomes.
        sub_003C08B8(ctx, ram);
        // 003be0e4: bne $2, $0, 0x3be108
        bool bne_cond = ctx->GetU64(2) != ctx->GetU64(0);
        // 003be0e8: lw $3, 0x40($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // Only when sub_003C08B8 returns 0 does this fall back to sub_003BFD48($17, size, 64, 0,
        // 0), where $17 is the value sub_003BD250 returned.
        if (!bne_cond) {
        // 003be0ec: daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 003be0f0: daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 003be0f4: addiu $6, $0, 0x40
        ctx->SetS32(6, 64);
        // 003be0f8: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 003be0fc: jal 0x3bfd48
        ctx->SetU64(31, 3924228ul);
        // 003be100: daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // $3 is caller-saved in the MIPS ABI, so it is reloaded from the saved argument slot after
        // the call.
        sub_003BFD48(ctx, ram);
        // 003be104: lw $3, 0x40($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        }
        }
        // 003be108: daddu $22, $2, $0
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        // 003be10c: sw $2, 0x0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(2));
        // 003be110: addiu $3, $0, 0xf
        ctx->SetS32(3, 15);
        // 003be114: addiu $2, $29, 0x3c
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 60));
        // Zeroes the 16 placed-flags from sp+0x3c down to sp+0x00. The $2 decrement in the bgez
        // delay slot runs on every pass, including the last.
        do {
        // 003be118: sw $0, 0x0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(0));
        // 003be11c: addiu $3, $3, -0x1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        // 003be120: bgez $3, 0x3be118
        // 003be124: addiu $2, $2, -0x4
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
        } while (ctx->GetS64(3) >= 0L);
        // 003be128: lw $4, 0x40($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // 003be12c: daddu $23, $0, $0
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        // 003be130: addiu $20, $0, 0x40
        ctx->SetS32(20, 64);
        // 003be134: addiu $4, $4, 0x348
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 840));
        // 003be138: sw $4, 0x48($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, (uint)ctx->GetU32(4));
        // 003be13c: lw $5, 0x40($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // 003be140: nop
        
        do {
        // 003be144: addiu $21, $0, 0xf
        ctx->SetS32(21, 15);
        // 003be148: lw $2, 0x44($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        // 003be14c: sra $30, $20, 31
        ctx->SetS32(30, (int)(ctx->GetS32(20) >> 31));
        // 003be150: addiu $16, $5, 0x314
        ctx->SetS32(16, (int)(ctx->GetS32(5) + 788));
        // 003be154: addiu $17, $29, 0x3c
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 60));
        // 003be158: addiu $19, $2, 0x3c
        ctx->SetS32(19, (int)(ctx->GetS32(2) + 60));
        // 003be15c: addiu $18, $0, 0x80
        ctx->SetS32(18, 128);
        // Inner loop over size indices 15 down to 0, with $18 as the size (128, 120, …, 8), $17
        // and $19 as the flag and count slots, and $16 as the 0x34-byte record. An index is placed
        // only if its size is at least the divisor, divides evenly by it, and its flag is still 0.
        do {
        // 003be160: slt $2, $18, $20
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(20) ? 1UL : 0UL);
        // 003be164: bne $2, $0, 0x3be1d4
        // 003be168: nop
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // branch
        // 003be1d4: addiu $16, $16, -0x34
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -52));
        } else {
        // 003be16c: div $0, $18, $20
        int n = ctx->GetS32(18);
        int d = ctx->GetS32(20);
        // MIPS div does not trap. The zero-divisor and int.MinValue / -1 cases are handled here
        // because C# throws DivideByZeroException and OverflowException for them.
        if (d == 0) {
            ctx->LO = (n >= 0) ? unchecked((ulong)(long)(int)-1) : 1;
            ctx->HI = (ulong)n;
        } else if (n == int.MinValue && d == -1) {
            // This matches the R5900 result for int.MinValue / -1: LO is the dividend and HI is 0.
            ctx->LO = 0xFFFFFFFF80000000uL;  // INT32_MIN sign-extended
            ctx->HI = 0;
        } else {
            ctx->LO = (ulong)(n / d);
            ctx->HI = (ulong)(n % d);
        }
        // 003be170: nop
        
        // 003be174: nop
        
        // 003be178: teq $20, $0, 0x7
        if (ctx->GetU64(20) == ctx->GetU64(0)) { // Trap
            // $20 only ever holds 64, 32, 16 or 8 inside this loop, so this trap never fires here.
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // 003be17c: mfhi $2
        ctx->SetU64(2, ctx->HI);
        // 003be180: bne $2, $0, 0x3be1d4
        // 003be184: nop
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // branch
        // 003be1d4: addiu $16, $16, -0x34
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -52));
        } else {
        // 003be188: lw $2, 0x0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // 003be18c: nop
        
        // 003be190: bne $2, $0, 0x3be1d4
        // 003be194: nop
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // branch
        // 003be1d4: addiu $16, $16, -0x34
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -52));
        } else {
        // 003be198: lw $7, 0x0($19)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // 003be19c: daddu $5, $22, $0
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // 003be1a0: daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 003be1a4: jal 0x3df840
        ctx->SetU64(31, 3924396ul);
        // 003be1a8: daddu $6, $18, $0
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // Arguments: $4 is the record for this index, $5 the current write pointer $22, $6 the
        // size in bytes, and $7 the count for this index.
        sub_003DF840(ctx, ram);
        // 003be1ac: lw $4, 0x48($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        // 003be1b0: lw $2, 0x10($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        // 003be1b4: addu $3, $4, $23
        ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(23)));
        // 003be1b8: lw $4, 0xc($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        // 003be1bc: addiu $23, $23, 0x1
        ctx->SetS32(23, (int)(ctx->GetS32(23) + 1));
        // 003be1c0: sb $21, 0x0($3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(21));
        // 003be1c4: mult $3, $2, $4
        long v1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
        // The record's words at +0x10 and +0x0c are read only after sub_003DF840 returns. Their
        // product advances the write pointer $22 to the next buffer.
        ctx->LO = (ulong)(int)v1; ctx->HI = (ulong)(int)(v1 >> 32);
        ctx->SetS32(3, (int)v1);
        // 003be1c8: addiu $4, $0, 0x1
        ctx->SetS32(4, 1);
        // 003be1cc: sw $4, 0x0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(4));
        // 003be1d0: addu $22, $3, $22
        ctx->SetS32(22, (int)(ctx->GetS32(3) + ctx->GetS32(22)));
        // 003be1d4: addiu $16, $16, -0x34
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -52));
        }
        }
        }
        // 003be1d8: addiu $19, $19, -0x4
        ctx->SetS32(19, (int)(ctx->GetS32(19) + -4));
        // 003be1dc: addiu $17, $17, -0x4
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
        // 003be1e0: addiu $21, $21, -0x1
        ctx->SetS32(21, (int)(ctx->GetS32(21) + -1));
        // 003be1e4: bgez $21, 0x3be160
        // 003be1e8: addiu $18, $18, -0x8
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -8));
        } while (ctx->GetS64(21) >= 0L);
        // 003be1ec: subu $2, $20, $30
        ctx->SetS32(2, (int)(ctx->GetS32(20) - ctx->GetS32(30)));
        // 003be1f0: sra $20, $2, 1
        ctx->SetS32(20, (int)(ctx->GetS32(2) >> 1));
        // 003be1f4: slti $3, $20, 0x8
        ctx->SetU64(3, ctx->GetS64(20) < 8L ? 1UL : 0UL);
        // 003be1f8: beq $3, $0, 0x3be144
        // 003be1fc: lw $5, 0x40($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        } while (ctx->GetU64(3) == ctx->GetU64(0));
        // 003be200: addiu $2, $0, 0xf
        ctx->SetS32(2, 15);
        // 003be204: addiu $2, $2, -0x1
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        // Only $2 changes in this loop, counting from 14 down to -1; it touches no memory and no
        // other register.
        while (true) {
        // 003be208: bgezl $2, 0x3be208
        if (ctx->GetS64(2) < 0L) break;
        // 003be20c: addiu $2, $2, -0x1
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        }
        // 003be210: lw $5, 0x40($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // 003be214: nop
        
        // 003be218: sw $22, 0x4($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(22));
        // 003be21c: lq $16, 0xe0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        }
        // 003be220: lq $17, 0xd0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // 003be224: lq $18, 0xc0($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // 003be228: lq $19, 0xb0($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // 003be22c: lq $20, 0xa0($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // 003be230: lq $21, 0x90($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // 003be234: lq $22, 0x80($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // 003be238: lq $23, 0x70($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 003be23c: lq $30, 0x60($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 003be240: ld $31, 0x50($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // 003be244: jr $31
        // 003be248: addiu $29, $29, 0xf0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
        // The early exit for a nonzero first word joins here, with $16 already restored by the
        // bnel delay slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
