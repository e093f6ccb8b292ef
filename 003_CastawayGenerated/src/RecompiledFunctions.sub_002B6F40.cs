/*
 * Builds a value in a working buffer from an object in $4 and a second argument in $5, then
 * returns a second buffer in $2 that is filled from the first. After getting the working buffer
 * from sub_00344028, it compares $5 against a chain of constant addresses using sub_0047CBB0 and
 * sub_0047C808. A zero result selects that test's branch, and a nonzero result moves on to the
 * next test. Most branches check an index at object offset 152 against a count at 148 and address
 * a 40-byte record in the array at 144, then pass one value to sub_003DFCA0 together with the
 * buffer. Every branch except an unmatched indirect jump then meets at one tail, which sizes a
 * second buffer from sub_003DFC40's result, fills it from the working buffer and returns it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the emulated register file: arguments arrive in $4 and $5, the result leaves in $2, and
    /// $16 to $18 and $31 are callee-saved in a 144-byte stack frame.
    /// </summary>
    public static void sub_002B6F40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled the entry, the body is skipped; no frame has
        // been built yet, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x002B6F40u, ctx, ram)) return;
        bool taken;
        // Frame layout: $16 at 128, $17 at 112 and $18 at 96 take 16 bytes each because the full
        // 128-bit registers are saved. $31 is at 80, a scratch word at 64, and the bytes from
        // offset 0 serve as a local object whose address is passed as $29.
        ctx->SetS32(29, ctx->GetS32(29) + -144); // addiu $29, $29, -144
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16)); // sq $16, 128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17)); // sq $17, 112($29)
        // Adding $0, which is always zero, makes this a plain copy; $16 keeps the object pointer
        // across the calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(4, 0x2000); // ori $4, $0, 8192
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18)); // sq $18, 96($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31)); // sd $31, 80($29)
        // The link value is the address after the call and its delay slot: 2846564 is 0x2B6F64, 36
        // bytes past the entry. Every later SetU64(31, ...) follows the same rule.
        ctx->SetU64(31, 2846564UL); // jal return address
        // This delay-slot instruction runs before the call, so any argument set here still reaches
        // the callee.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $17, $5
        sub_00344028(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move $18, $2
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        // Zeroes the first 16 bits of the working buffer held in $18 before any branch passes it
        // on.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), unchecked((ushort)ctx->GetU32(0))); // sh $0, 0($18)
        ctx->SetS32(4, ctx->GetS32(4) + -8616); // addiu $4, $4, -8616
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2846592UL); // jal return address
        ctx->SetS32(6, 8); // ori $6, $0, 8
        sub_0047CBB0(ctx, ram);
        // The condition is captured before the delay slot overwrites $4, so the branch tests
        // sub_0047CBB0's result. The loaded value 0x004D0000 is the high half that the next test
        // adds its offset to.
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        if (taken) goto label_0x002B6FE0;
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
        ctx->SetS32(5, ctx->GetS32(5) + -8600); // addiu $5, $5, -8600
        // The scratch word is cleared first, so the load afterwards reads 0 unless sub_003D6C98
        // stores through the pointer passed in $6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0)); // sw $0, 64($29)
        ctx->SetU64(31, 2846624UL); // jal return address
        ctx->SetS32(6, ctx->GetS32(29) + 64); // addiu $6, $29, 64
        sub_003D6C98(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u))); // lw $3, 64($29)
        // The word from the scratch slot is scaled by 4 to index a word table at object+156. For
        // example, 3 becomes offset 12, which reads object+168.
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2))); // sll $3, $3, 2
        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3)); // addu $3, $16, $3
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u))); // lw $5, 156($3)
        // A negative index goes straight to the tail without passing anything to sub_003DFCA0.
        if (ctx->GetS64(5) < 0L) goto label_0x002B7384;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u))); // lw $2, 148($16)
        // A signed compare against the count at object+148, so an index equal to or above the
        // count also skips to the tail.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0)); // slt $2, $5, $2
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 40); // ori $2, $0, 40
        if (taken) goto label_0x002B7384;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u))); // lw $3, 144($16)
        // mult sets HI and LO as on hardware, but only the low 32 bits are used, as a byte offset
        // into 40-byte records. For example, index 2 gives 80.
        var product39 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)product39);
        ctx->HI = unchecked((ulong)(int)(product39 >> 32));
        ctx->SetS32(2, unchecked((int)product39)); // mult $2, $5, $2
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $5, $29
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
        // The word at record+20 and the local object in $5 become the arguments of sub_00279B98 at
        // the shared label 0x002B7104.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u))); // lw $4, 20($3)
        goto label_0x002B7104;
        label_0x002B6FE0:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2846700UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + -8760); // addiu $4, $4, -8760
        sub_0047C808(ctx, ram);
        // A zero result from sub_0047C808 selects this branch; otherwise the next test's high half
        // is loaded and control moves on.
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_0x002B6FF4;
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        goto label_0x002B707C;
        label_0x002B6FF4:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u))); // lw $3, 148($16)
        // With a count of 0, this branch looks up a fixed key, 0x4D0000-8584, through the shared
        // path at 0x002B7328.
        if (ctx->GetU64(3) != ctx->GetU64(0)) goto label_0x002B700C;
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8584); // addiu $5, $5, -8584
        goto label_0x002B7328;
        label_0x002B700C:
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u))); // lw $4, 152($16)
        ctx->SetS32(2, -1); // addiu $2, $0, -1
        // -1 at object+152 is tested before slt reuses $2. Either -1 or an index not below the
        // count exits to the tail.
        taken = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0)); // slt $2, $4, $3
        if (taken) goto label_0x002B7384;
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 40); // ori $2, $0, 40
        if (taken) goto label_0x002B7384;
        // $16 is replaced by the record address. Only $18 is used from here to the tail, and the
        // tail reassigns $16.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u))); // lw $16, 144($16)
        var product65 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)product65);
        ctx->HI = unchecked((ulong)(int)(product65 >> 32));
        ctx->SetS32(2, unchecked((int)product65)); // mult $2, $4, $2
        ctx->SetS32(6, 32); // ori $6, $0, 32
        // Runs a fixed sequence on the local object at $29. sub_0025F7D8 is called with record+12
        // and 32, sub_00261790 with record+16, then sub_00261F98. The result of sub_00261C50 goes
        // to sub_003DFCA0, and sub_00261698 is called last with 2.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu $16, $16, $2
        ctx->SetU64(31, 2846784UL); // jal return address
        ctx->SetS32(5, ctx->GetS32(16) + 12); // addiu $5, $16, 12
        sub_0025F7D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        ctx->SetU64(31, 2846796UL); // jal return address
        ctx->SetS32(5, ctx->GetS32(16) + 16); // addiu $5, $16, 16
        sub_00261790(ctx, ram);
        ctx->SetU64(31, 2846804UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        sub_00261F98(ctx, ram);
        ctx->SetU64(31, 2846812UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $5, $2
        ctx->SetU64(31, 2846824UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $4, $29
        ctx->SetU64(31, 2846836UL); // jal return address
        ctx->SetS32(5, 2); // ori $5, $0, 2
        sub_00261698(ctx, ram);
        goto label_0x002B7384;
        label_0x002B707C:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2846856UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + -8744); // addiu $4, $4, -8744
        // Second string test. A zero result handles this case; otherwise control moves to the test
        // at 0x002B70D0.
        sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        if (taken) goto label_0x002B70D0;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u))); // lw $4, 148($16)
        if (ctx->GetU64(4) != ctx->GetU64(0)) goto label_0x002B709C;
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8568); // addiu $5, $5, -8568
        goto label_0x002B7328;
        label_0x002B709C:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u))); // lw $3, 152($16)
        ctx->SetS32(2, -1); // addiu $2, $0, -1
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0)); // slt $2, $3, $4
        // The same -1 and count checks as the branch above, merged into one condition.
        if (taken || ctx->GetU64(2) == ctx->GetU64(0)) goto label_0x002B7384;
        ctx->SetU64(31, 2846920UL); // jal return address
        // Passes object+236 to sub_00261C50 and hands its result straight to sub_003DFCA0,
        // bypassing the lookup.
        ctx->SetS32(4, ctx->GetS32(16) + 236); // addiu $4, $16, 236
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $5, $2
        goto label_0x002B733C;
        label_0x002B70D0:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2846940UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + -8728); // addiu $4, $4, -8728
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_0x002B70E8;
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        goto label_0x002B7128;
        label_0x002B70E8:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u))); // lw $3, 152($16)
        // This branch rejects any negative index rather than only -1.
        if (ctx->GetS64(3) < 0L) goto label_0x002B7384;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u))); // lw $2, 148($16)
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $2, $3, $2
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $5, $29
        if (taken) goto label_0x002B7384;
        // The word at object+240 and the local object go to the shared call at 0x002B7104.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240u))); // lw $4, 240($16)
        label_0x002B7104:
        ctx->SetU64(31, 2846988UL); // jal return address
        // The value is passed on only when sub_00279B98 returns exactly 1; any other result,
        // including other nonzero values, goes to the tail.
        sub_00279B98(ctx, ram);
        ctx->SetS32(3, 1); // ori $3, $0, 1
        taken = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        if (taken) goto label_0x002B7384;
        ctx->SetU64(31, 2847008UL); // jal return address
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $5, $29
        sub_003DFCA0(ctx, ram);
        goto label_0x002B7384;
        label_0x002B7128:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2847028UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + -8704); // addiu $4, $4, -8704
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_0x002B713C;
        ctx->SetS32(4, 0x004D << 16); // lui $4, 77
        goto label_0x002B734C;
        label_0x002B713C:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u))); // lw $3, 152($16)
        if (ctx->GetS64(3) < 0L) goto label_0x002B7384;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u))); // lw $2, 148($16)
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $2, $3, $2
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 40); // ori $2, $0, 40
        if (taken) goto label_0x002B7384;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u))); // lw $4, 144($16)
        var product131 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)product131);
        ctx->HI = unchecked((ulong)(int)(product131 >> 32));
        ctx->SetS32(2, unchecked((int)product131)); // mult $2, $3, $2
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); // addu $2, $4, $2
        // A nonzero word at record+28 selects key 0x4D0000-8552. Otherwise a nonzero word at
        // record+32 selects 0x4D0000-8536. Otherwise the choice falls to the value at object+244.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u))); // lw $3, 28($2)
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        if (ctx->GetU64(3) == ctx->GetU64(0)) goto label_0x002B7178;
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8552); // addiu $5, $5, -8552
        goto label_0x002B7328;
        label_0x002B7178:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u))); // lw $2, 32($2)
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_0x002B718C;
        ctx->SetS32(5, ctx->GetS32(5) + -8536); // addiu $5, $5, -8536
        goto label_0x002B7328;
        label_0x002B718C:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244u))); // lw $2, 244($16)
        ctx->SetS32(4, ctx->GetS32(2) + -2); // addiu $4, $2, -2
        // The unsigned test accepts only values 2 through 9. Values of 1 or less wrap to large
        // unsigned numbers, and these exit to the tail.
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 8UL ? 1 : 0)); // sltiu $3, $4, 8
        taken = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 0x004D << 16); // lui $2, 77
        if (taken) goto label_0x002B7384;
        // Indexes an 8-word jump table at 0x4D0000-8384. For example, a value of 5 gives index 3,
        // offset 12.
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2))); // sll $3, $4, 2
        ctx->SetS32(2, ctx->GetS32(2) + -8384); // addiu $2, $2, -8384
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))); // lw $4, 0($3)
        var jumpTarget = ctx->GetU32(4); // jr $4
        // The loaded address is matched against the eight known targets. 0x2B7384 sends control
        // directly to the tail.
        if (jumpTarget <= 0x2B72ECu) { if (jumpTarget == 0x2B72BCu) { goto label_0x002B72BC; } else if (jumpTarget == 0x2B72CCu) { goto label_0x002B72CC; } else if (jumpTarget == 0x2B72DCu) { goto label_0x002B72DC; } else if (jumpTarget == 0x2B72ECu) { goto label_0x002B72EC; } }
        else if (jumpTarget <= 0x2B730Cu) { if (jumpTarget == 0x2B72FCu) { goto label_0x002B72FC; } else if (jumpTarget == 0x2B730Cu) { goto label_0x002B730C; } }
        else { if (jumpTarget == 0x2B731Cu) { goto label_0x002B731C; } else if (jumpTarget == 0x2B7384u) { goto label_0x002B7384; } }
        // An unmatched target goes to the runtime dispatcher, and this method returns without
        // running the epilogue below.
        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
        return;
        label_0x002B72BC:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8520); // addiu $5, $5, -8520
        goto label_0x002B7328;
        label_0x002B72CC:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8504); // addiu $5, $5, -8504
        goto label_0x002B7328;
        label_0x002B72DC:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8488); // addiu $5, $5, -8488
        goto label_0x002B7328;
        label_0x002B72EC:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8472); // addiu $5, $5, -8472
        goto label_0x002B7328;
        label_0x002B72FC:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8456); // addiu $5, $5, -8456
        goto label_0x002B7328;
        label_0x002B730C:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8440); // addiu $5, $5, -8440
        goto label_0x002B7328;
        label_0x002B731C:
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8424); // addiu $5, $5, -8424
        label_0x002B7328:
        ctx->SetU64(31, 2847280UL); // jal return address
        // Adding 19760 completes the first argument of sub_0034A8F8. The key to look up is in $5.
        ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu $4, $4, 19760
        sub_0034A8F8(ctx, ram);
        // When the lookup returns zero, $5 stays 0; otherwise $5 takes the word at the returned
        // address. Either way it goes to sub_003DFCA0.
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0
        if (taken) goto label_0x002B733C;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw $5, 0($2)
        label_0x002B733C:
        ctx->SetU64(31, 2847300UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFCA0(ctx, ram);
        goto label_0x002B7384;
        label_0x002B734C:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $5, $17
        ctx->SetU64(31, 2847320UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + -8680); // addiu $4, $4, -8680
        // Last test. A nonzero result skips straight to the tail; a zero result looks up key
        // 0x4D0000-8408 the same way as the shared path.
        sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x0051 << 16); // lui $4, 81
        if (taken) goto label_0x002B7384;
        ctx->SetS32(5, 0x004D << 16); // lui $5, 77
        ctx->SetS32(5, ctx->GetS32(5) + -8408); // addiu $5, $5, -8408
        ctx->SetU64(31, 2847344UL); // jal return address
        ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu $4, $4, 19760
        sub_0034A8F8(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0
        if (taken) goto label_0x002B737C;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw $5, 0($2)
        label_0x002B737C:
        ctx->SetU64(31, 2847364UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFCA0(ctx, ram);
        label_0x002B7384:
        ctx->SetU64(31, 2847372UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2847380UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 2847388UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2847396UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        sub_003DFC40(ctx, ram);
        // The size argument is (n+1)*2, where n is the last sub_003DFC40 result. For example, 10
        // gives 22.
        ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $2, $2, 1
        ctx->SetU64(31, 2847408UL); // jal return address
        ctx->SetS32(4, unchecked((int)(ctx->GetU32(2) << 1))); // sll $4, $2, 1
        sub_00344028(ctx, ram);
        // The new buffer is kept in the callee-saved $16 across the next calls and becomes the
        // return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move $16, $2
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move $5, $18
        ctx->SetU64(31, 2847424UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 2847432UL); // jal return address
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $4, $18
        // The working buffer goes to sub_00344060 only after sub_003DFCA0 has been given it
        // together with the new buffer.
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $2, $16
        // Restores the saved registers from the same frame offsets used at entry; $2 already holds
        // the result.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $17, 112($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $16, 128($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $18, 96($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u)); // ld $31, 80($29)
        ctx->SetS32(29, ctx->GetS32(29) + 144); // addiu $29, $29, 144
        // OnReturn receives the caller's return address, reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
