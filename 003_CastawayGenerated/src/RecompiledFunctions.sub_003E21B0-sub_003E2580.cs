using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x003E21B0 [UNKNOWN] size=0x50
    public static unsafe void sub_003E21B0(CpuContext* ctx, byte* ram)
    {
        // Releases a handle's buffer. When +0x14 is nonzero, it calls sub_003BD250, then
        // sub_003BFF60 with that result in a0 and +0xC in a1, and clears +0x14. +0x18, +0xC and
        // +0x10 are cleared on every path, so a handle with no buffer just gets its fields zeroed.
        if (RuntimeDispatcher.CheckEntry(0x003E21B0, ctx, ram))
            return;
        // addiu $sp, $sp, -0x20
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -32);
        // sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 16, ctx->GetVec(S0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // daddu $s0, $a0, $zero
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // lw $v0, 0x14($s0)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 20));
        // beq $v0, $zero
        if (ctx->GetU64(V0) == ctx->GetU64(Zero))
        {
            // sw $zero, 0x18($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(Zero));
        }
        else
        {
            // jal 0x003BD250
            ctx->SetU64(Ra, 0x003E21D4ul);
            sub_003BD250(ctx, ram);
            // lw $a1, 0xc($s0)
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12));
            // jal 0x003BFF60
            ctx->SetU64(Ra, 0x003E21E0ul);
            // Set in the delay slot of the jal, so it takes effect before the call; a1 was loaded
            // from +0xC just above.
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
            sub_003BFF60(ctx, ram);
            // sw $zero, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 20, ctx->GetU32(Zero));
            // sw $zero, 0x18($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(Zero));
        }
        // sw $zero, 0xc($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12, ctx->GetU32(Zero));
        // sw $zero, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16, ctx->GetU32(Zero));
        // lq $s0, 0x10($sp)
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra
        // addiu $sp, $sp, 0x20
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 32);
        // ra is reloaded from the frame because the jal calls above overwrote it, so OnReturn gets
        // the caller's address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2200 [UNKNOWN] size=0xE8
    public static unsafe void sub_003E2200(CpuContext* ctx, byte* ram)
    {
        // Opens a handle held in a0 and returns 1, or 0 on failure. Once sub_003DF238 succeeds,
        // the handle is appended to the list whose head is at 0x00531210 and tail at 0x00531214.
        // Its +0x0 takes the old tail, +0x4 is cleared, and an empty list also gets its head set.
        // A handle that then fails at sub_00482360 has its buffer released as in sub_003E21B0 but
        // stays linked.
        if (RuntimeDispatcher.CheckEntry(0x003E2200, ctx, ram))
            return;
        // addiu $sp, $sp, -0x60 (0x003E2200)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -96);
        // sq $s1, 0x40($sp) (0x003E2204)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 64, ctx->GetVec(S1));
        // sq $s0, 0x50($sp) (0x003E2208)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 80, ctx->GetVec(S0));
        // daddu $s1, $a1, $zero (0x003E220C)
        ctx->SetU64(S1, ctx->GetU64(A1) + ctx->GetU64(Zero));
        // daddu $s0, $a0, $zero (0x003E2210)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // daddu $a1, $a2, $zero (0x003E2214)
        ctx->SetU64(A1, ctx->GetU64(A2) + ctx->GetU64(Zero));
        // sd $ra, 0x30($sp) (0x003E2218)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 48, ctx->GetU64(Ra));
        // jal 0x003DF238 (0x003E221C)
        ctx->SetU64(Ra, 0x003E2224ul);
        // This move runs in the jal delay slot and must stay before the call. sub_003DF238 sees a1
        // = original a2 and a2 = original a3, with a0 still the handle.
        ctx->SetU64(A2, ctx->GetU64(A3) + ctx->GetU64(Zero));
        // A zero result returns 0 at once, leaving the handle unlinked and its fields untouched.
        sub_003DF238(ctx, ram);
        // lui $a0, 0x53
        ctx->SetS32(A0, 0x00530000);
        // beq $v0, $zero
        if (ctx->GetU64(V0) == ctx->GetU64(Zero))
        {
            // daddu $v0, $zero, $zero
            ctx->SetU64(V0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
        }
        else
        {
            // addiu $v1, $a0, 0x1210
            ctx->SetS32(V1, ctx->GetS32(A0) + 0x1210);
            // lw $v0, 0x4($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 4));
            // sw $v0, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0, ctx->GetU32(V0));
            // lw $v0, 0x4($v1)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 4));
            // bne $v0, $zero
            if (ctx->GetU64(V0) == ctx->GetU64(Zero))
            {
                // sw $s0, 0x1210($a0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4624, ctx->GetU32(S0));
            }
            else
            {
                // sw $s0, 0x4($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(V0) + 4, ctx->GetU32(S0));
            }
            // sw $zero, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 4, ctx->GetU32(Zero));
            // lui $v0, 0x3e
            ctx->SetS32(V0, 0x003E0000);
            // sw $s0, 0x4($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(V1) + 4, ctx->GetU32(S0));
            // addiu $v0, $v0, 0x22e8
            ctx->SetS32(V0, ctx->GetS32(V0) + 0x22E8);
            // lui $v1, 0x51
            ctx->SetS32(V1, 0x00510000);
            // daddu $a0, $sp, $zero
            ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
            // lw $a2, 0xc($s0)
            ctx->SetS32(A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12));
            // addiu $v1, $v1, 0x2670
            ctx->SetS32(V1, ctx->GetS32(V1) + 0x2670);
            // lw $a1, 0x10($s0)
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 16));
            // sw $v0, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 4, ctx->GetU32(V0));
            // sw $a2, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8, ctx->GetU32(A2));
            // sw $a1, 0xc($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12, ctx->GetU32(A1));
            // sw $s1, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 20, ctx->GetU32(S1));
            // sw $v1, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 16, ctx->GetU32(V1));
            // jal 0x00482360 (0x003E2288)
            ctx->SetU64(Ra, 0x003E2290ul);
            // sw $s0, 0x20($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 32, ctx->GetU32(S0));
            // a0 points at the block built on the stack. +0x4 holds 0x003E22E8, the entry of
            // sub_003E22E8, and +0x8 and +0xC hold the handle's +0xC and +0x10 words. +0x10 holds
            // 0x00512670, +0x14 the original a1, and +0x20 the handle, stored in the delay slot. A
            // negative result counts as failure, and zero or more is kept at +0x8.
            sub_00482360(ctx, ram);
            // bltz $v0
            if (ctx->GetS64(V0) < 0)
            {
                // lw $v0, 0x14($s0)
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 20));
                // beq $v0, $zero
                if (ctx->GetU64(V0) == ctx->GetU64(Zero))
                {
                    // sw $zero, 0x18($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(Zero));
                }
                else
                {
                    // jal 0x003BD250
                    ctx->SetU64(Ra, 0x003E22B4ul);
                    sub_003BD250(ctx, ram);
                    // lw $a1, 0xc($s0)
                    ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12));
                    // jal 0x003BFF60
                    ctx->SetU64(Ra, 0x003E22C0ul);
                    ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
                    sub_003BFF60(ctx, ram);
                    // sw $zero, 0x14($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 20, ctx->GetU32(Zero));
                    // sw $zero, 0x18($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(Zero));
                }
                // daddu $v0, $zero, $zero
                ctx->SetU64(V0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
                // sw $zero, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12, ctx->GetU32(Zero));
                // sw $zero, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16, ctx->GetU32(Zero));
            }
            else
            {
                // sw $v0, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 8, ctx->GetU32(V0));
                // addiu $v0, $zero, 0x1
                ctx->SetS32(V0, 1);
            }
        }
        // lq $s0, 0x50($sp)
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 80));
        // lq $s1, 0x40($sp)
        ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 64));
        // ld $ra, 0x30($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 48));
        // jr $ra
        // addiu $sp, $sp, 0x60
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E22E8 [UNKNOWN] size=0x28
    public static unsafe void sub_003E22E8(CpuContext* ctx, byte* ram)
    {
        // Forwards to a routine named in a table whose address is held at +0x20 of a0, adjusting
        // a0 first. The callee's v0 is left as the result.
        if (RuntimeDispatcher.CheckEntry(0x003E22E8, ctx, ram))
            return;
        // addiu $sp, $sp, -0x10
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -16);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // lw $v0, 0x20($a0)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 32));
        // lh $v1, 0x10($v0)
        ctx->SetS32(V1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 16));
        // lw $a1, 0x14($v0)
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 20));
        // jalr $a1
        ctx->SetU64(Ra, 0x003E2304ul);
        // addu $a0, $a0, $v1
        ctx->SetS32(A0, ctx->GetS32(A0) + ctx->GetS32(V1));
        // The halfword at +0x10 of the table is sign-extended before it is added to a0. An offset
        // of 0xFFF8 with a0 = 0x1000 therefore passes 0x0FF8. The word at +0x14 is the call
        // target.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(A1), ctx, ram);
        // ld $ra, 0x0($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra
        // addiu $sp, $sp, 0x10
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2310 [UNKNOWN] size=0xC0
    public static unsafe void sub_003E2310(CpuContext* ctx, byte* ram)
    {
        // Reinitialises a handle for the value in a1. It frees any buffer, stores a1 at +0x8,
        // clears +0xC, +0x10 and +0x18, then refills +0xC from sub_003E2510 and +0x10 from
        // sub_003E2538. Finally it appends the handle to the list at 0x00531210. The handle's +0x0
        // and +0x4 are overwritten, so it must not already be linked.
        if (RuntimeDispatcher.CheckEntry(0x003E2310, ctx, ram))
            return;
        // addiu $sp, $sp, -0x30 (0x003E2310)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -48);
        // sq $s0, 0x20($sp) (0x003E2314)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 32, ctx->GetVec(S0));
        // sq $s1, 0x10($sp) (0x003E2318)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 16, ctx->GetVec(S1));
        // daddu $s0, $a0, $zero (0x003E231C)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // sd $ra, 0x0($sp) (0x003E2320)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // lw $v0, 0x14($s0) (0x003E2324)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 20));
        // daddu $s1, $a1, $zero (0x003E2328)
        ctx->SetU64(S1, ctx->GetU64(A1) + ctx->GetU64(Zero));
        // beq $v0, $zero (0x003E232C)
        if (!(ctx->GetU64(V0) == ctx->GetU64(Zero)))
        {
            // jal 0x003BD250
            ctx->SetU64(Ra, 0x003E2338ul);
            // Unlike sub_003E21B0, +0x18 is not cleared in this branch; it is cleared below on
            // both paths.
            sub_003BD250(ctx, ram);
            // lw $a1, 0xc($s0)
            ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12));
            // jal 0x003BFF60
            ctx->SetU64(Ra, 0x003E2344ul);
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
            sub_003BFF60(ctx, ram);
            // sw $zero, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 20, ctx->GetU32(Zero));
        }
        // sw $s1, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 8, ctx->GetU32(S1));
        // daddu $a0, $s0, $zero
        ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(Zero));
        // sw $zero, 0xc($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12, ctx->GetU32(Zero));
        // sw $zero, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16, ctx->GetU32(Zero));
        // jal 0x003E2510
        ctx->SetU64(Ra, 0x003E2360ul);
        // sw $zero, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(Zero));
        // +0x18 is cleared in the delay slot, before sub_003E2510 runs.
        sub_003E2510(ctx, ram);
        // daddu $a0, $s0, $zero
        ctx->SetU64(A0, ctx->GetU64(S0) + ctx->GetU64(Zero));
        // jal 0x003E2538
        ctx->SetU64(Ra, 0x003E236Cul);
        // sw $v0, 0xc($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12, ctx->GetU32(V0));
        // +0x10 was just zeroed, so sub_003E2538 always queries rather than returning a cached
        // value. +0xC is stored in the delay slot, before this call runs.
        sub_003E2538(ctx, ram);
        // lw $a0, 0xc($s0)
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12));
        // sw $v0, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16, ctx->GetU32(V0));
        // beq $a0, $zero
        bool noBuffer = ctx->GetU64(A0) == ctx->GetU64(Zero);
        // sw $zero, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 20, ctx->GetU32(Zero));
        // The store of zero to +0x14 sits in the branch delay slot, so it happens on both paths.
        // Only the call and setting +0x18 to 1 depend on +0xC being nonzero.
        if (!noBuffer)
        {
            // lui $a1, 0xdbdb
            ctx->SetS32(A1, unchecked((int)0xDBDB0000));
            // addiu $a2, $zero, 0xc00
            ctx->SetS32(A2, 3072);
            // jal 0x0047C480
            ctx->SetU64(Ra, 0x003E238Cul);
            // ori $a1, $a1, 0xdbdb
            ctx->SetU64(A1, ctx->GetU64(A1) | 0xDBDBul);
            // a0 still holds the +0xC word; a1 is 0xDBDBDBDB, built by lui then ori, and a2 is
            // 3072.
            sub_0047C480(ctx, ram);
            // addiu $v1, $zero, 0x1
            ctx->SetS32(V1, 1);
            // sw $v1, 0x18($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24, ctx->GetU32(V1));
        }
        // lui $a0, 0x53
        ctx->SetS32(A0, 0x00530000);
        // addiu $v1, $a0, 0x1210
        ctx->SetS32(V1, ctx->GetS32(A0) + 0x1210);
        // lw $v0, 0x4($v1)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 4));
        // sw $v0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 0, ctx->GetU32(V0));
        // lw $v0, 0x4($v1)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 4));
        // bne $v0, $zero
        if (ctx->GetU64(V0) == ctx->GetU64(Zero))
        {
            // sw $s0, 0x1210($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4624, ctx->GetU32(S0));
        }
        else
        {
            // sw $s0, 0x4($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(V0) + 4, ctx->GetU32(S0));
        }
        // sw $zero, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 4, ctx->GetU32(Zero));
        // sw $s0, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(V1) + 4, ctx->GetU32(S0));
        // lq $s0, 0x20($sp)
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 32));
        // lq $s1, 0x10($sp)
        ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra
        // addiu $sp, $sp, 0x30
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E23D0 [UNKNOWN] size=0xA0
    public static unsafe void sub_003E23D0(CpuContext* ctx, byte* ram)
    {
        // Reads the handle's status and runs the matching action on its +0x8 word; statuses
        // outside 1 to 16 do nothing. v0 is left as the last call set it.
        if (RuntimeDispatcher.CheckEntry(0x003E23D0, ctx, ram))
            return;
        // addiu $sp, $sp, -0x50 (0x003E23D0)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -80);
        // sq $s0, 0x40($sp) (0x003E23D4)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 64, ctx->GetVec(S0));
        // daddu $a1, $sp, $zero (0x003E23D8)
        ctx->SetU64(A1, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        // sd $ra, 0x30($sp) (0x003E23DC)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 48, ctx->GetU64(Ra));
        // daddu $s0, $a0, $zero (0x003E23E0)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // jal 0x00482460 (0x003E23E4)
        ctx->SetU64(Ra, 0x003E23ECul);
        // lw $a0, 0x8($s0) (0x003E23E8)
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
        // sub_00482460 gets the +0x8 word in a0, loaded in the delay slot, and sp in a1, where it
        // fills the block read below. ra is saved at sp+0x30, so that block must fit in 48 bytes.
        sub_00482460(ctx, ram);
        // lw $v1, 0x0($sp)
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 0));
        // addiu $v1, $v1, -0x1
        ctx->SetS32(V1, ctx->GetS32(V1) + -1);
        // sltiu $v0, $v1, 0x10
        ctx->SetU64(V0, (ulong)(ctx->GetU64(V1) < 16 ? 1 : 0));
        // beq $v0, $zero
        bool outOfRange = ctx->GetU64(V0) == ctx->GetU64(Zero);
        // lui $v0, 0x50
        ctx->SetS32(V0, 0x00500000);
        // The status word at sp+0 is decremented and compared unsigned against 16, so only
        // statuses 1 to 16 select an action. Status 0 becomes -1, fails the unsigned test and goes
        // straight to the epilogue. The table base is 0x00500000 - 0x1040 = 0x004FEFC0, with four
        // bytes per entry, so status 3 reads the entry at 0x004FEFC8.
        if (!outOfRange)
        {
            // sll $v1, $v1, 0x2
            ctx->SetS32(V1, (int)ctx->GetU32(V1) << 2);
            // addiu $v0, $v0, -0x1040
            ctx->SetS32(V0, ctx->GetS32(V0) + -4160);
            // addu $v1, $v1, $v0
            ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(V0));
            // lw $a0, 0x0($v1)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 0));
            // jr $a0
            switch (ctx->GetU32(A0))
            {
                case 0x003E2418:
                    // lw $a0, 0x8($s0)
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
                    // jal 0x004833A8
                    ctx->SetU64(Ra, 0x003E2424ul);
                    // daddu $a1, $s0, $zero
                    ctx->SetU64(A1, ctx->GetU64(S0) + ctx->GetU64(Zero));
                    // Only this action also receives the handle itself, in a1.
                    sub_004833A8(ctx, ram);
                    break;
                case 0x003E242C:
                    // jal 0x004824F0
                    ctx->SetU64(Ra, 0x003E2434ul);
                    // lw $a0, 0x8($s0)
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
                    sub_004824F0(ctx, ram);
                    break;
                case 0x003E243C:
                    // jal 0x00482490
                    ctx->SetU64(Ra, 0x003E2444ul);
                    // lw $a0, 0x8($s0)
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
                    sub_00482490(ctx, ram);
                    break;
                case 0x003E244C:
                    // jal 0x00482490
                    ctx->SetU64(Ra, 0x003E2454ul);
                    // lw $a0, 0x8($s0)
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
                    // a0 is reloaded from +0x8 before the second call because a0 is not preserved
                    // across calls.
                    sub_00482490(ctx, ram);
                    // jal 0x004824F0
                    ctx->SetU64(Ra, 0x003E245Cul);
                    // lw $a0, 0x8($s0)
                    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
                    sub_004824F0(ctx, ram);
                    break;
                // 0x003E245C is also the return address set for the calls in the cases above, so
                // this entry runs no action and falls to the epilogue.
                case 0x003E245C:
                    break;
                default:
                    // Any table entry not listed above is handed to JumpIndirect. This method then
                    // returns at once, without restoring s0, ra or sp here.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(A0), ctx, ram);
                    return;
            }
        }
        // lq $s0, 0x40($sp)
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 64));
        // ld $ra, 0x30($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 48));
        // jr $ra
        // addiu $sp, $sp, 0x50
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2470 [UNKNOWN] size=0x48
    public static unsafe void sub_003E2470(CpuContext* ctx, byte* ram)
    {
        // Compares +0x8 with sub_00482450's value via sub_003E24E0. When they match it calls
        // sub_00482480; otherwise it calls sub_004824D0 with the +0x8 word.
        if (RuntimeDispatcher.CheckEntry(0x003E2470, ctx, ram))
            return;
        // addiu $sp, $sp, -0x20 (0x003E2470)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -32);
        // sq $s0, 0x10($sp) (0x003E2474)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 16, ctx->GetVec(S0));
        // sd $ra, 0x0($sp) (0x003E2478)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // jal 0x003E24E0 (0x003E247C)
        ctx->SetU64(Ra, 0x003E2484ul);
        // daddu $s0, $a0, $zero (0x003E2480)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // s0 is set in the delay slot before this call, so the +0x8 load in the else branch reads
        // from the handle.
        sub_003E24E0(ctx, ram);
        // beq $v0, $zero
        if (!(ctx->GetU64(V0) == ctx->GetU64(Zero)))
        {
            // jal 0x00482480
            ctx->SetU64(Ra, 0x003E2494ul);
            sub_00482480(ctx, ram);
            // lq $s0, 0x10($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 16));
        }
        else
        {
            // jal 0x004824D0
            ctx->SetU64(Ra, 0x003E24A4ul);
            // lw $a0, 0x8($s0)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
            sub_004824D0(ctx, ram);
            // lq $s0, 0x10($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 16));
        }
        // ld $ra, 0x0($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra
        // addiu $sp, $sp, 0x20
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E24B8 [UNKNOWN] size=0x20
    public static unsafe void sub_003E24B8(CpuContext* ctx, byte* ram)
    {
        // Passes the handle's +0x8 word to sub_004823F0, and its v0 passes through.
        if (RuntimeDispatcher.CheckEntry(0x003E24B8, ctx, ram))
            return;
        // addiu $sp, $sp, -0x10 (0x003E24B8)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -16);
        // sd $ra, 0x0($sp) (0x003E24BC)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // jal 0x004823F0 (0x003E24C0)
        ctx->SetU64(Ra, 0x003E24C8ul);
        // lw $a0, 0x8($a0) (0x003E24C4)
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8));
        sub_004823F0(ctx, ram);
        // ld $ra, 0x0($sp) (0x003E24C8)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra (0x003E24CC)
        // addiu $sp, $sp, 0x10 (0x003E24D0)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E24D8 [UNKNOWN] size=0x8
    public static unsafe void sub_003E24D8(CpuContext* ctx, byte* ram)
    {
        // Adds 0x40 to sp and continues into sub_003E24E0 with all other registers as they are.
        // There is no OnReturn here; sub_003E24E0 issues it.
        if (RuntimeDispatcher.CheckEntry(0x003E24D8, ctx, ram))
            return;
        // addiu $sp, $sp, 0x40 (0x003E24D8)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 64);
        sub_003E24E0(ctx, ram);
    }

    // Function at 0x003E24E0 [UNKNOWN] size=0x30
    public static unsafe void sub_003E24E0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in v0 when the handle's +0x8 word equals the value from sub_003E2580, else 0.
        // The xor is zero only on equality, and sltiu with 1 turns zero into 1. For example, 5 and
        // 5 give 1, while 5 and 6 give 0.
        if (RuntimeDispatcher.CheckEntry(0x003E24E0, ctx, ram))
            return;
        // addiu $sp, $sp, -0x20 (0x003E24E0)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -32);
        // sq $s0, 0x10($sp) (0x003E24E4)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 16, ctx->GetVec(S0));
        // sd $ra, 0x0($sp) (0x003E24E8)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // jal 0x003E2580 (0x003E24EC)
        ctx->SetU64(Ra, 0x003E24F4ul);
        // daddu $s0, $a0, $zero (0x003E24F0)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        sub_003E2580(ctx, ram);
        // lw $v1, 0x8($s0) (0x003E24F4)
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
        // lq $s0, 0x10($sp) (0x003E24F8)
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 16));
        // xor $v1, $v1, $v0 (0x003E24FC)
        ctx->SetU64(V1, ctx->GetU64(V1) ^ ctx->GetU64(V0));
        // ld $ra, 0x0($sp) (0x003E2500)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // sltiu $v0, $v1, 0x1 (0x003E2504)
        ctx->SetU64(V0, (ulong)(ctx->GetU64(V1) < 1 ? 1 : 0));
        // jr $ra (0x003E2508)
        // addiu $sp, $sp, 0x20 (0x003E250C)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2510 [UNKNOWN] size=0x28
    public static unsafe void sub_003E2510(CpuContext* ctx, byte* ram)
    {
        // Returns the word at +0x8 of the block sub_00482460 fills at sp for the handle's +0x8
        // word. The block starts at sp and ra is saved at sp+0x30, so it must fit in 48 bytes.
        if (RuntimeDispatcher.CheckEntry(0x003E2510, ctx, ram))
            return;
        // addiu $sp, $sp, -0x40 (0x003E2510)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -64);
        // sd $ra, 0x30($sp) (0x003E2514)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 48, ctx->GetU64(Ra));
        // daddu $a1, $sp, $zero (0x003E2518)
        ctx->SetU64(A1, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        // jal 0x00482460 (0x003E251C)
        ctx->SetU64(Ra, 0x003E2524ul);
        // lw $a0, 0x8($a0) (0x003E2520)
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8));
        sub_00482460(ctx, ram);
        // lw $v0, 0x8($sp) (0x003E2524)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 8));
        // ld $ra, 0x30($sp) (0x003E2528)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 48));
        // jr $ra (0x003E252C)
        // addiu $sp, $sp, 0x40 (0x003E2530)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2538 [UNKNOWN] size=0x48
    public static unsafe void sub_003E2538(CpuContext* ctx, byte* ram)
    {
        // Returns +0x10 when nonzero; otherwise fills it from the word at +0xC of sub_00482460's
        // block and returns that. A zero from the query is not cached, so the next call queries
        // again. As in sub_003E2510, ra sits at sp+0x30 above the block.
        if (RuntimeDispatcher.CheckEntry(0x003E2538, ctx, ram))
            return;
        // addiu $sp, $sp, -0x50 (0x003E2538)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -80);
        // sq $s0, 0x40($sp) (0x003E253C)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 64, ctx->GetVec(S0));
        // sd $ra, 0x30($sp) (0x003E2540)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 48, ctx->GetU64(Ra));
        // daddu $s0, $a0, $zero (0x003E2544)
        ctx->SetU64(S0, ctx->GetU64(A0) + ctx->GetU64(Zero));
        // lw $v0, 0x10($s0) (0x003E2548)
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 16));
        // bnel $v0, $zero
        if (!(ctx->GetU64(V0) == ctx->GetU64(Zero)))
        {
            // lq $s0, 0x40($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 64));
        }
        else
        {
            // lw $a0, 0x8($s0)
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 8));
            // jal 0x00482460
            ctx->SetU64(Ra, 0x003E2560ul);
            // daddu $a1, $sp, $zero
            ctx->SetU64(A1, ctx->GetU64(Sp) + ctx->GetU64(Zero));
            sub_00482460(ctx, ram);
            // lw $v1, 0xc($sp)
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 12));
            // sw $v1, 0x10($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16, ctx->GetU32(V1));
            // lw $v0, 0x10($s0)
            ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 16));
            // lq $s0, 0x40($sp)
            ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 64));
        }
        // ld $ra, 0x30($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 48));
        // jr $ra
        // addiu $sp, $sp, 0x50
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }

    // Function at 0x003E2580 [UNKNOWN] size=0x18
    public static unsafe void sub_003E2580(CpuContext* ctx, byte* ram)
    {
        // Forwards a0 unchanged to sub_00482450 and returns its v0.
        if (RuntimeDispatcher.CheckEntry(0x003E2580, ctx, ram))
            return;
        // addiu $sp, $sp, -0x10 (0x003E2580)
        ctx->SetS32(Sp, ctx->GetS32(Sp) + -16);
        // sd $ra, 0x0($sp) (0x003E2584)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 0, ctx->GetU64(Ra));
        // jal 0x00482450 (0x003E2588)
        ctx->SetU64(Ra, 0x003E2590ul);
        sub_00482450(ctx, ram);
        // ld $ra, 0x0($sp)
        ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 0));
        // jr $ra
        // addiu $sp, $sp, 0x10
        ctx->SetS32(Sp, ctx->GetS32(Sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
        return;
    }
}
