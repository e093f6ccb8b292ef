/*
 * Two routines that work on emulated MIPS registers in a CpuContext and on guest memory in ram.
 * Each builds a frame on register 29, saves the callee registers and register 31, and reloads them
 * on every exit before handing register 31 to RuntimeDispatcher.OnReturn. Both act only when the
 * word at 0x00514D30+372 is nonzero and the two words at 0x00490000+10504 and +10508 are equal.
 * sub_0014BBB8 acts only when its second argument is 18: it raises offset 156 of the structure in
 * register 4 to 10 and may call sub_002BBCB0. sub_0014BCD8 branches on register 5 (0, 23, 18, 4,
 * 28 or other) to different calls and field writes, then runs a shared tail for any value but 18.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x14BBB8
    public static void sub_0014BBB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and none
        // is released.
        if (RuntimeDispatcher.CheckEntry(0x0014BBB8, ctx, ram)) return;
        // The 64-byte frame holds register 31 at 0, register 18 at 16, 17 at 32 and 16 at 48; the
        // reloads at the exit labels read these same slots, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu 29,29,-64
        ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17)); // sq 17,32(29)
        // Register 7 = 0x00510000 + 19760 = 0x00514D30, the base for the loads at +372 and +464;
        // register 18 keeps 0x00510000 so the same base can be rebuilt later without register 7.
        ctx->SetS32(7, ctx->GetS32(2) + 19760); // addiu 7,2,19760
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18)); // sq 18,16(29)
        // Register 17 holds the incoming register 4 for the whole routine; its words at 152 and
        // 156 are read and written below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 17,4,0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16)); // sq 16,48(29)
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // daddu 18,2,0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31)); // sd 31,0(29)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 372U))); // lw 3,372(7)
        // The condition is taken before register 5 is copied into register 6, following MIPS
        // branch-delay order, so the copy happens on both paths; a zero word at base+372 goes
        // straight to the full restore.
        bool bc7 = ctx->GetU64(3) == ctx->GetU64(0); // beq 3,0
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // daddu 6,5,0
        if (!bc7)
        {
            ctx->SetS32(3, unchecked((int)0x00490000)); // lui 3,0x490000
            ctx->SetS32(4, unchecked((int)0x00490000)); // lui 4,0x490000
            // The two words, four bytes apart, must be equal to continue; on a mismatch register
            // 16 is reloaded first, because the RestoreS1 label skips its slot.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10504U))); // lw 5,10504(3)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10508U))); // lw 2,10508(4)
            bool bc15 = !(ctx->GetU64(5) == ctx->GetU64(2)); // bne 5,2
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 16,48(29)
            if (bc15) { goto RestoreS1; }
            ctx->SetS32(2, 18); // addiu 2,0,18
            // Only an incoming register 5 of 18 continues; any other value reloads register 17 and
            // jumps to RestoreS2, as register 16 is already reloaded.
            bool bc19 = ctx->GetU64(6) == ctx->GetU64(2); // beq 6,2
            if (!bc19)
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq 17,32(29)
                goto RestoreS2;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156U))); // lw 2,156(17)
            // slti makes register 2 one when the signed word at 156 is below 10. Example: 7 gives
            // 1, so the 10 loaded just before the branch is stored; 12 gives 0 and the routine
            // returns without writing.
            ctx->SetU64(2, (uint)((ctx->GetS64(2) < 10L) ? 1 : 0)); // slti 2,2,10
            bool bc26 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
            ctx->SetS32(2, 10); // addiu 2,0,10
            if (bc26) { goto RestoreS1; }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156U, (uint)(ctx->GetS32(2)) /* sw 2,156(17) */);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 464U))); // lw 4,464(7)
            bool bc32 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
            // Register 16 is a go-ahead flag starting at 1; it is cleared only when the object at
            // base+464 exists, its word at 688 is nonzero and not 8, and its word at 684 is zero.
            // A null pointer at base+464 leaves it at 1.
            ctx->SetS32(16, 1); // addiu 16,0,1
            if (!bc32)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688U))); // lw 2,688(4)
                bool bc36 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 3,0,0
                if (!bc36)
                {
                    // The xori and conditional clear give register 3 = (word != 8) ? register 16 :
                    // 0. Example: 8 gives 0 and skips the offset 684 check; 5 gives 13, so
                    // register 3 becomes 1.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8UL); // xori 2,2,8
                    ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 3,16,0
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(3, ctx->GetU64(0));
                    }
                }
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 684U))); // lw 2,684(4)
                    bool bc71 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                    if (bc71)
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 16,0,0
                    }
                    else
                    {
                        // Register 31 is set to the address after the call site, the value a
                        // routine of this shape passes to OnReturn; this code does not change
                        // register 16 on this branch.
                        ctx->SetU64(31, 0x0014BC60UL);
                        sub_0030ED20(ctx, ram);
                    }
                }
            }
            bool bc80 = ctx->GetU64(16) == ctx->GetU64(0); // beq 16,0
            if (bc80)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 16,48(29)
                goto RestoreS1;
            }
            // Offset 152 acts as a once-only marker: a nonzero value ends the routine here, and it
            // is set to 1 right after sub_002BBCB0, so that call happens at most once while it
            // stays set.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152U))); // lw 2,152(17)
            bool bc85 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
            if (!bc85)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 16,48(29)
                goto RestoreS1;
            }
            // The base is rebuilt from register 18 and the word at +372 is tested again, since
            // sub_0030ED20 may have run; zero falls through to the full restore.
            ctx->SetS32(2, ctx->GetS32(18) + 19760); // addiu 2,18,19760
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372U))); // lw 3,372(2)
            bool bc91 = ctx->GetU64(3) == ctx->GetU64(0); // beq 3,0
            ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
            if (!bc91)
            {
                // Register 2 becomes 0x00510000 + 19376 = 0x00514BB0; a nonzero word at its +184
                // ends the routine.
                ctx->SetS32(2, ctx->GetS32(2) + 19376); // addiu 2,2,19376
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184U))); // lw 3,184(2)
                bool bc97 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne 3,0
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 16,48(29)
                if (bc97) { goto RestoreS1; }
                // The pointer at 0x00514BB0+84 is read at +176 and passed in register 4 to
                // sub_002BBCB0, which is called only when that word and the pointer are both
                // nonzero.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84U))); // lw 4,84(2)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176U))); // lw 2,176(4)
                bool bc104 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                if (bc104)
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq 17,32(29)
                    goto RestoreS2;
                }
                bool bc106 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
                if (bc106)
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq 17,32(29)
                    goto RestoreS2;
                }
                ctx->SetU64(31, 0x0014BCB4UL);
                sub_002BBCB0(ctx, ram);
                ctx->SetS32(2, 1); // addiu 2,0,1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152U, (uint)(ctx->GetS32(2)) /* sw 2,152(17) */);
            }
        }
        // The fall-through exit reloads register 16 here; exits that reloaded it already jump to
        // RestoreS1, and those that also reloaded 17 jump to RestoreS2, so each saved register is
        // reloaded once on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 16,48(29)
RestoreS1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq 17,32(29)
RestoreS2:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // lq 18,16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U)); // ld 31,0(29)
        // The frame is released only after the reloads, which address it through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 64); // daddiu 29,29,64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x14BCD8
    public static void sub_0014BCD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014BCD8, ctx, ram)) return;
        // The 128-byte frame holds register 31 at 0, then registers 22, 21, 20, 19 at 16, 32, 48,
        // 64 and 18, 17, 16 at 80, 96, 112; the restore block at the end reads the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // daddiu 29,29,-128
        ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16)); // sq 16,112(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17)); // sq 17,96(29)
        // Register 16 keeps the incoming structure pointer, used at offsets 48, 124, 144, 148,
        // 152, 156 and 204; register 18 keeps the incoming register 5 value that selects the case.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 16,4,0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18)); // sq 18,80(29)
        // Register 17 = 0x00514D30 and register 20 keeps 0x00510000, from which later cases
        // rebuild that base after calls.
        ctx->SetS32(17, ctx->GetS32(2) + 19760); // addiu 17,2,19760
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20)); // sq 20,48(29)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // daddu 18,5,0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21)); // sq 21,32(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(22)); // sq 22,16(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31)); // sd 31,0(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19)); // sq 19,64(29)
        // Register 19 keeps the word at base+372 for the whole routine; it must be nonzero, and it
        // is the argument to sub_001DD450 and, in case 4, to sub_001AEA10.
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372U))); // lw 19,372(17)
        bool bc7 = ctx->GetU64(19) == ctx->GetU64(0); // beq 19,0
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // daddu 20,2,0
        if (!bc7)
        {
            ctx->SetS32(4, unchecked((int)0x00490000)); // lui 4,0x490000
            ctx->SetS32(5, unchecked((int)0x00490000)); // lui 5,0x490000
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10504U))); // lw 3,10504(4)
            // Registers 21 and 22 both keep 0x00490000 so case 28 can reread and rewrite the pair
            // at +10504 and +10508 after its calls.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 21,4,0
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10508U))); // lw 2,10508(5)
            bool bc20 = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne 3,2
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); // daddu 22,5,0
            if (!bc20)
            {
                // Case 0: sub_001DD450 gets register 19, and 1 is stored at offset 48 unless the
                // call returns nonzero and the word at base+996 is zero; either way the shared
                // tail runs, since 0 is not 18.
                bool bc24 = !(ctx->GetU64(18) == ctx->GetU64(0)); // bne 18,0
                ctx->SetS32(2, 23); // addiu 2,0,23
                if (!bc24)
                {
                    ctx->SetU64(31, 0x0014BD44UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu 4,19,0
                    sub_001DD450(ctx, ram);
                    bool bc31 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                    ctx->SetS32(2, 1); // addiu 2,0,1
                    if (!bc31)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 996U))); // lw 2,996(17)
                        bool bc35 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                        ctx->SetS32(2, 1); // addiu 2,0,1
                        if (bc35) { goto Load23; }
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48U, (uint)(ctx->GetS32(2)) /* sw 2,48(16) */);
                    goto Load18;
// Load23 puts 23 back in register 2 so the case tests below run in order; with register 18 at 0
// none match, and the last test sends control to Compare18.
Load23:
                    ctx->SetS32(2, 23); // addiu 2,0,23
                }
                // Case 23: a nonzero word at 0x00510000+19460 is passed in register 4 to
                // sub_002BBF50, then the shared tail runs.
                bool bc46 = !(ctx->GetU64(18) == ctx->GetU64(2)); // bne 18,2
                ctx->SetS32(2, 18); // addiu 2,0,18
                if (!bc46)
                {
                    ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460U))); // lw 4,19460(2)
                    bool bc53 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    if (bc53) { goto Compare18; }
                    ctx->SetU64(31, 0x0014BD84UL);
                    sub_002BBF50(ctx, ram);
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    goto Compare18;
                }
                // Case 18 repeats the go-ahead test of sub_0014BBB8, with register 17 as the flag,
                // overwriting the base it held. Every exit of this case reaches Compare18 with
                // register 2 at 18, so the shared tail never runs for 18.
                bool bc59 = !(ctx->GetU64(18) == ctx->GetU64(2)); // bne 18,2
                ctx->SetS32(2, 4); // addiu 2,0,4
                if (!bc59)
                {
                    ctx->SetS32(2, ctx->GetS32(20) + 19760); // addiu 2,20,19760
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464U))); // lw 4,464(2)
                    bool bc64 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
                    ctx->SetS32(17, 1); // addiu 17,0,1
                    if (!bc64)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688U))); // lw 2,688(4)
                        bool bc68 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 3,0,0
                        if (!bc68)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) ^ 8UL); // xori 2,2,8
                            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 3,17,0
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(3, ctx->GetU64(0));
                            }
                        }
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 684U))); // lw 2,684(4)
                            bool bc75 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                            if (bc75)
                            {
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 17,0,0
                            }
                            else
                            {
                                ctx->SetU64(31, 0x0014BDD8UL);
                                sub_0030ED20(ctx, ram);
                            }
                        }
                    }
                    bool bc84 = ctx->GetU64(17) == ctx->GetU64(0); // beq 17,0
                    ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
                    if (bc84) { goto Load18; }
                    ctx->SetS32(4, ctx->GetS32(2) + 19376); // addiu 4,2,19376
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184U))); // lw 3,184(4)
                    bool bc88 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne 3,0
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    if (bc88) { goto Compare18; }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U))); // lw 2,84(4)
                    bool bc92 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                    if (bc92)
                    {
                        ctx->SetS32(2, 18); // addiu 2,0,18
                        goto Compare18;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 176U))); // lw 2,176(2)
                    bool bc96 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    if (bc96) { goto Compare18; }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152U))); // lw 2,152(16)
                    bool bc101 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne 2,0
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    if (bc101) { goto Compare18; }
                    // With every check passed, offset 152 is set to 1 and offset 156 to 30, and
                    // the pointer at 0x00514BB0+84 is reloaded into register 4 for sub_002BBCB0;
                    // the nonzero 152 then stops this case at its earlier check.
                    ctx->SetS32(2, 1); // addiu 2,0,1
                    ctx->SetS32(3, 30); // addiu 3,0,30
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152U, (uint)(ctx->GetS32(2)) /* sw 2,152(16) */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156U, (uint)(ctx->GetS32(3)) /* sw 3,156(16) */);
                    ctx->SetU64(31, 0x0014BE2CUL);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U))); // lw 4,84(4)
                    sub_002BBCB0(ctx, ram);
                    ctx->SetS32(2, 18); // addiu 2,0,18
                    goto Compare18;
                }
                // Case 4: sub_001AEA10 gets register 19, offset 204 is cleared, and the shared
                // tail runs.
                bool bc120 = !(ctx->GetU64(18) == ctx->GetU64(2)); // bne 18,2
                ctx->SetS32(2, 28); // addiu 2,0,28
                if (!bc120)
                {
                    ctx->SetU64(31, 0x0014BE44UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu 4,19,0
                    sub_001AEA10(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204U, ctx->GetU32(0)); // sw 0,204(16)
                    goto Load18;
                }
                bool bc128 = !(ctx->GetU64(18) == ctx->GetU64(2)); // bne 18,2
                ctx->SetS32(2, 18); // addiu 2,0,18
                if (bc128) { goto Compare18; }
                // Case 28: a nonzero word at 0x00510000+19460 goes to sub_002A0318, and a zero
                // result ends the routine without the tail.
                ctx->SetS32(2, unchecked((int)0x00510000)); // lui 2,0x510000
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460U))); // lw 4,19460(2)
                bool bc134 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
                ctx->SetS32(2, ctx->GetS32(20) + 19760); // addiu 2,20,19760
                if (!bc134)
                {
                    ctx->SetU64(31, 0x0014BE6CUL);
                    sub_002A0318(ctx, ram);
                    bool bc139 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                    ctx->SetS32(2, ctx->GetS32(20) + 19760); // addiu 2,20,19760
                    if (bc139) { goto RestoreS0; }
                }
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492U))); // lw 4,492(2)
                // Register 3 is 0 when the word at +332 of the object at base+492 is 0, else (word
                // != 3). Example: 3 gives 3 ^ 3 = 0 and sltu gives 0, so work continues; 5 gives 6
                // and then 1, so the routine returns.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332U))); // lw 2,332(4)
                bool bc147 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 3,0,0
                if (!bc147)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ 3UL); // xori 2,2,3
                    ctx->SetU64(3, (uint)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0)); // sltu 3,0,2
                }
                bool bc149 = ctx->GetU64(3) == ctx->GetU64(0); // beq 3,0
                if (!bc149)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
                    goto RestoreS1;
                }
                // sub_002BB290 gets the base+492 pointer still in register 4; a nonzero result
                // ends the routine.
                ctx->SetU64(31, 0x0014BE9CUL);
                sub_002BB290(ctx, ram);
                bool bc154 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne 2,0
                if (bc154)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
                    goto RestoreS1;
                }
                // The pair is compared again after the calls; if still equal, 13 goes to +10504,
                // so the entry test fails on later calls unless +10508 also holds 13. The tail
                // runs in both cases.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10508U))); // lw 3,10508(22)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10504U))); // lw 2,10504(21)
                bool bc165 = !(ctx->GetU64(2) == ctx->GetU64(3)); // bne 2,3
                ctx->SetS32(2, 18); // addiu 2,0,18
                if (bc165) { goto Compare18; }
                ctx->SetS32(2, 13); // addiu 2,0,13
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10504U, (uint)(ctx->GetS32(2)) /* sw 2,10504(21) */);
Load18:
                ctx->SetS32(2, 18); // addiu 2,0,18
// Register 2 holds 18 on every path into this label, so this test only asks whether the case was
// 18, which then returns at once.
Compare18:
                if (ctx->GetU64(18) == ctx->GetU64(2))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
                    goto RestoreS1;
                }
                // The tail needs a nonzero word at offset 144; sub_001DD450 is called again with
                // register 19, and, as in case 0, a nonzero result with a zero word at base+996
                // ends the routine.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144U))); // lw 2,144(16)
                bool bc175 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                if (bc175)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
                    goto RestoreS1;
                }
                ctx->SetU64(31, 0x0014BEDCUL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu 4,19,0
                sub_001DD450(ctx, ram);
                bool bc181 = ctx->GetU64(2) == ctx->GetU64(0); // beq 2,0
                ctx->SetS32(2, ctx->GetS32(20) + 19760); // addiu 2,20,19760
                if (!bc181)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 996U))); // lw 3,996(2)
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
                        goto RestoreS1;
                    }
                }
                // Offsets 148 and 144 are cleared before the pointer at 124 is used, so the tail
                // does not run again until 144 becomes nonzero.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U))); // lw 4,124(16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148U, ctx->GetU32(0)); // sw 0,148(16)
                bool bc185 = ctx->GetU64(4) == ctx->GetU64(0); // beq 4,0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144U, ctx->GetU32(0)); // sw 0,144(16)
                if (!bc185)
                {
                    // If the object at 124 has a nonzero pointer at +1520 whose word at +156 is 1
                    // (xori leaves zero), sub_001AEA10 gets the 124 pointer still in register 4,
                    // offset 204 is cleared, and the routine returns; otherwise sub_001DCAB8 gets
                    // that pointer, reloaded from the structure.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1520U))); // lw 2,1520(4)
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156U))); // lw 2,156(2)
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL); // xori 2,2,1
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x0014BF24UL);
                            sub_001AEA10(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204U, ctx->GetU32(0)); // sw 0,204(16)
                            goto RestoreS0;
                        }
                    }
                    ctx->SetU64(31, 0x0014BF34UL);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U))); // lw 4,124(16)
                    sub_001DCAB8(ctx, ram);
                }
            }
        }
// Exits that already reloaded register 16 jump to RestoreS1; all others, including a zero at
// base+372 or an unequal pair, enter here.
RestoreS0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq 16,112(29)
RestoreS1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U)); // lq 17,96(29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq 18,80(29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq 19,64(29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq 20,48(29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq 21,32(29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // lq 22,16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U)); // ld 31,0(29)
        // The frame is released after every slot has been read, and the reloaded register 31 goes
        // to RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 128); // daddiu 29,29,128
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
