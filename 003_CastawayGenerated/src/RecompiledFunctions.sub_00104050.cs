/*
 * Runs one MIPS routine against a CpuContext register file and a flat RAM buffer. It saves
 * callee-saved registers in a 160-byte stack frame and keeps its three arguments in $s0, $s1 and
 * $s4. It then derives a small selector in $s3 from flag bytes at $s1+3 and $s1+5. A chain of
 * helper calls decides whether to finish early with a status in $v0 or to go on to the main part.
 * The main part clears a flag bit in the $s0 record, dispatches through a five-word table indexed
 * by the selector, and calls one of several follow-up handlers. Direct calls go to sibling methods
 * after $ra is loaded; indirect calls go through RuntimeDispatcher. Every path except the
 * CheckEntry early return and the JumpIndirect hand-off restores the saved registers and returns
 * through OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00104050(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped,
        // including the stack frame setup and the register restore.
        if (RuntimeDispatcher.CheckEntry(0x00104050, ctx, ram)) return;
        // Opens a 160-byte frame. All the save slots below (0x20 to 0x90) and the scratch words at
        // 0x0, 0xC and 0x10 live inside it, so nothing may touch $sp before the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -160);                                           // addiu $sp, $sp, -160
        ctx->SetS32(2, -1);                                                                // addiu $v0, $zero, -1
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(16));     // sq $s0, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(17));     // sq $s1, 0x80($sp)
        // Arguments are copied into callee-saved registers ($a0 to $s0, $a2 to $s1, $a1 to $s4) so
        // they survive the helper calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                                  // addu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(20));      // sq $s4, 0x50($sp)
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));                                  // addu $s1, $a2, $zero
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(22));      // sq $s6, 0x30($sp)
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));                                  // addu $s4, $a1, $zero
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(18));     // sq $s2, 0x70($sp)
        // $s6 starts at 0. Only the fourth table case sets it to 1, and it later reaches
        // sub_0010D4B0 in register 9.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(19));      // sq $s3, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(21));      // sq $s5, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));       // sd $ra, 0x20($sp)
        // Reads the flag byte at $s1+3. This must come after $s1 was loaded from $a2 a few lines
        // above.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 3u)));
        // The 64-bit slot at sp+0 starts as -1. Its address is passed to sub_00120CD8, and it is
        // the usual place the final $v0 is reloaded from.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(2));              // sd $v0, 0x0($sp)
        ctx->SetU64(2, ctx->GetU64(3) & 0x7Fu);
        // The words at sp+0x10 and sp+0xC are zeroed. Their addresses are later passed to helpers
        // as out-parameters.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0));        // sw $zero, 0x10($sp)
        bool lowBitsZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(0));        // sw $zero, 0xC($sp)
        // The selector in $s3 comes from the low seven bits of byte $s1+3 plus 3 when they are
        // nonzero. For example, byte 0x82 gives 2+3 = 5.
        if (!lowBitsZero)
        {
            ctx->SetS32(19, ctx->GetS32(2) + 3);
        }
        else
        {
            // When those seven bits are zero, the selector comes from byte $s1+5 instead. Bit 0
            // gives the base value, and bit 4 ORs in 2. For example, 0x11 gives 3, 0x10 gives 2,
            // 0x01 gives 1 and 0x00 gives 0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 5u)));
            ctx->SetU64(19, ctx->GetU64(2) & 0x1u);
            ctx->SetU64(2, ctx->GetU64(2) & 0x10u);
            ctx->SetU64(3, ctx->GetU64(19) | 0x2u);
            if (ctx->GetU64(2) != 0u)
            {
                ctx->SetU64(19, ctx->GetU64(3));
            }
        }

        // s0Restored marks that a branch has already reloaded $s0 from its save slot, so the
        // epilogue skips it. runMain marks that the checks below chose the main part.
        bool s0Restored = false;
        bool runMain = false;
        // Follows the pointer at $s0+0x94 and tests the word at offset 0x79C of that record. When
        // that word is zero, the routine returns 2 in $v0 without further calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148u)));   // lw $v0, 0x94($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1948u)));   // lw $v1, 0x79C($v0)
        bool hasHandler = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                  // addu $a0, $s0, $zero
        if (!hasHandler)
        {
            ctx->SetS32(2, 2);                                                             // addiu $v0, $zero, 2
        }
        else
        {
            bool skipReload = false;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));                              // addu $a1, $sp, $zero
            // Register 31 is loaded before each direct call so the callee has a return address for
            // OnReturn.
            ctx->SetU64(31, 1065184);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));                              // addu $a2, $s1, $zero
            sub_00120CD8(ctx, ram);
            // A zero result from sub_00120CD8 skips to the reload of $v0 from sp+0.
            bool failed = ctx->GetU64(2) == ctx->GetU64(0);
            // sp+0xC goes into $a3 and is also kept in $s5. Later handlers receive this same
            // address in $a3.
            ctx->SetS32(7, ctx->GetS32(29) + 12);
            if (!failed)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                          // addu $a0, $s0, $zero
                ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
                // The second helper gets, in $a1, an address formed by OR-ing 8 into $sp. The word
                // at that address is read right after the call.
                ctx->SetU64(5, ctx->GetU64(29) | 8u);                                      // ori $a1, $sp, 8
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));                          // addu $a2, $s1, $zero
                ctx->SetU64(31, 1065216);
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00120D60(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
                bool noExtra = ctx->GetU64(2) == ctx->GetU64(0);
                // The result of sub_00120D60 is stored at sp+0. When the word at sp+8 is nonzero,
                // $v0 keeps this result directly and the reload is skipped.
                Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(3));
                if (!noExtra)
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    skipReload = true;
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148u)));  // lw $a0, 0x94($s0)
                    ctx->SetU64(31, 1065252);
                    // $s2 gets the sign-extended halfword at $s1+0. The main part may replace it
                    // before the table dispatch.
                    ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17))));
                    sub_00348D30(ctx, ram);
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    // Status 2 is preset here because sub_00348D30's result only chooses the path.
                    // A nonzero result leads straight to the store and sub_001204B8 call below.
                    ctx->SetS32(2, 2);                                                     // addiu $v0, $zero, 2
                    if (!found)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148u)));  // lw $v0, 0x94($s0)
                        ctx->SetS32(4, -1);
                        // When the lookup finds nothing, the word at offset 0x768 of the $s0+0x94
                        // record decides. Only a value of -1 selects the main part; anything else
                        // keeps status 2.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1896u)));  // lw $v1, 0x768($v0)
                        bool unset = ctx->GetU64(3) == ctx->GetU64(4);
                        ctx->SetS32(2, 2);                                                 // addiu $v0, $zero, 2
                        if (unset)
                        {
                            runMain = true;
                        }
                    }
                    if (!runMain)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                  // addu $a0, $s0, $zero
                        ctx->SetU64(31, 1065292);
                        // The status in $v0 is parked at sp+0 before the call, because the call
                        // overwrites $v0. The reload below then returns it as the routine's
                        // result.
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(2));
                        sub_001204B8(ctx, ram);
                    }
                }
            }
            if (!runMain && !skipReload)
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            }
        }

        if (runMain)
        {
            // Clears one bit of the word at $s0+0x6AC. The mask is 0xFFFF0000 OR 0xDFFF, which is
            // 0xFFFFDFFF, so only bit 0x2000 drops.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1708u)));  // lw $v0, 0x6AC($s0)
            ctx->SetS32(3, -65536);                                                        // lui $v1, 0xFFFF
            ctx->SetU64(3, ctx->GetU64(3) | 0xDFFFu);                                      // ori $v1, $v1, 0xDFFF
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1708u), ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 5u)));
            // Tests bit 2 (value 0x04) of byte $s1+5. If that bit is set, sub_001E38C8 is called
            // with $s4, and $s2 is reloaded as the signed halfword at the address it returns.
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
            ctx->SetU64(3, ctx->GetU64(3) & 1u);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148u)));  // lw $a0, 0x94($s0)
            } else {
                ctx->SetU64(31, 1065348);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));                          // addu $a0, $s4, $zero
                sub_001E38C8(ctx, ram);
                ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148u)));  // lw $a0, 0x94($s0)
            }
            ctx->SetU64(31, 1065364);
            ctx->SetS32(5, 1);                                                             // addiu $a1, $zero, 1
            // In both cases $a0 is the pointer at $s0+0x94 when sub_00348DA0 is called with $a1 =
            // 1.
            sub_00348DA0(ctx, ram);
            // An unsigned compare of selector-1 against 5 accepts only selectors 1 to 5. Selector
            // 0 wraps to a huge value and skips the table. For example, selector 3 reads the word
            // at table base + 8.
            ctx->SetS32(3, ctx->GetS32(19) + -1);
            ctx->SetU64(2, ctx->GetU64(3) < 5u ? 1u : 0u);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);                                                       // lui $v0, 0x4A
            if (!outOfRange)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 29360);                                    // addiu $v0, $v0, 0x72B0
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                uint jumpTarget = (uint)ctx->GetU32(4);
                // The loaded table word is matched against four known targets. Any other value
                // goes to JumpIndirect, and this method returns at once without the register
                // restore below.
                switch (jumpTarget)
                {
                    case 1065404:
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                  // addu $a0, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                  // addu $a1, $s1, $zero
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                  // addu $a2, $s2, $zero
                        ctx->SetU64(31, 1065424);
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));                  // addu $a3, $s5, $zero
                        sub_0010CA28(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
                        s0Restored = true;
                        break;

                    case 1065432:
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                  // addu $a0, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                  // addu $a1, $s1, $zero
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                  // addu $a2, $s2, $zero
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));                  // addu $a3, $s5, $zero
                        ctx->SetU64(31, 1065456);
                        ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_0010CCF8(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
                        s0Restored = true;
                        break;

                    case 1065464:
                        // Reads a record pointer at $s0+0. The callee's $a0 is $s0 plus the signed
                        // halfword at offset 0x1F8, and the code address comes from offset 0x1FC.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                  // addu $a1, $s1, $zero
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                  // addu $a2, $s2, $zero
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));                  // addu $a3, $s5, $zero
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 504u)));  // lh $a0, 0x1F8($v1)
                        ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 508u)));  // lw $v0, 0x1FC($v1)
                        uint callTarget = (uint)ctx->GetU32(2);
                        ctx->SetU64(31, 1065500);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);              // jalr $v0
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
                        s0Restored = true;
                        break;

                    // This case only sets $s6 to 1 and then falls through to the follow-up
                    // handlers.
                    case 1065508:
                        ctx->SetS32(22, 1);
                        break;

                    default:
                        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                        return;
                }
            }

            if (!s0Restored)
            {
                // The follow-up step is chosen by $s2. A zero $s2 goes to sub_00120E18. Otherwise
                // the word at $s0+0x238 is set to 1 and sub_0010D4B0 runs.
                bool hasValue = ctx->GetU64(18) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!hasValue)
                {
                    ctx->SetU64(31, 1065528);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // addu $a0, $s0, $zero
                    sub_00120E18(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
                    s0Restored = true;
                }
                else
                {
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));                      // addu $a3, $s5, $zero
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 568u), ctx->GetU32(2));
                    ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // addu $a0, $s0, $zero
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));                      // addu $a1, $sp, $zero
                    ctx->SetZ32(10, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 3u)));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));                      // addu $a2, $s1, $zero
                    ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 1065576);
                    // Register 10 gets the top bit of byte $s1+3. For example, 0x82 gives 1 and
                    // 0x7F gives 0.
                    ctx->SetS32(10, (int)ctx->GetU32(10) >>> 7);
                    sub_0010D4B0(ctx, ram);
                    bool succeeded = ctx->GetU64(2) != ctx->GetU64(0);
                    // $v0 is reloaded from sp+0 whichever way the result went. On success it stays
                    // as the return value; on failure it is overwritten at once.
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
                    if (!succeeded)
                    {
                        // On failure, an indirect call is made the same way as in the third table
                        // case. It uses the halfword offset at 0x90 and the code address at 0x94
                        // of the $s0+0 record, with sp+0x10 passed as $a1.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 144u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 148u)));
                        uint handlerTarget = (uint)ctx->GetU32(2);
                        ctx->SetU64(31, 1065608);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                        bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                        // The word at sp+0x10, which was zeroed earlier and whose address the
                        // indirect call received, becomes $a2 for whichever of the two handlers
                        // runs next.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                        if (!handled)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // addu $a0, $s0, $zero
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));              // addu $a1, $s1, $zero
                            ctx->SetU64(31, 1065632);
                            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_0010D1D0(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
                            s0Restored = true;
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));              // addu $a0, $s0, $zero
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));              // addu $a1, $s1, $zero
                            ctx->SetU64(31, 1065656);
                            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_0010D0C8(ctx, ram);
                        }
                    }
                }
            }
        }

        // The epilogue reads every save slot before $sp is raised again. Moving the $sp adjustment
        // earlier would read from outside the frame.
        if (!s0Restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));  // lq $s0, 0x90($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));  // lq $s1, 0x80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));  // lq $s2, 0x70($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));   // lq $s3, 0x60($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));   // lq $s4, 0x50($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));   // lq $s5, 0x40($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));   // lq $s6, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));    // ld $ra, 0x20($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 160);                                        // addiu $sp, $sp, 0xA0
        // Control leaves through OnReturn with the restored $ra. $v0 holds whatever the last path
        // left there.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));                        // jr $ra
    }
}
