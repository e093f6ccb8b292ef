/*
 * Emulates a PS2 routine on a CpuContext, taking register 4 as a pointer to a structure and
 * choosing an action from the word at offset 180 of it. A 4144-byte stack frame is reserved and
 * registers 16, 17 and 31 are saved. If the word is below 10, it indexes a ten-entry table of code
 * addresses in emulated RAM, and the address loaded from the table selects a branch. Two targets
 * pass structure fields to sub_00279C18, a third runs a chain of calls over the frame's 4096-byte
 * area and register 17, and other targets go to RuntimeDispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 address: 0x002978E0
    /// </summary>
    public static unsafe void sub_002978E0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets first say at this address; when it returns true the body is skipped
        // before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x002978E0, ctx, ram)) return;

        // Registers follow the MIPS convention: 29 is the stack pointer, 31 the return address,
        // and 0 always reads as zero, so adding register 0 is a plain copy. The 4096 bytes at the
        // stack pointer serve as a buffer below, with the saved registers above it at 4096, 4112
        // and 4128.
        ctx->SetS32(29, ctx->GetS32(29) + -4144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 4128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 4112, ctx->GetVec(17));
        // Registers 16 and 17 keep the first two arguments (registers 4 and 5) across the later
        // calls, which is why their old values were saved first.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 4096, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        // The compare is unsigned, so a stored -1 sign-extends to a huge value and fails. Only
        // indexes 0 through 9 reach the table; any other value goes straight to the epilogue.
        ctx->SetU64(2, ctx->GetU64(3) < (ulong)10 ? 1UL : 0UL);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!outOfRange)
        {
            ctx->SetS32(2, 5046272);
            // Entries are four bytes, so the index is shifted left by 2 and added to 5046272 -
            // 25824 = 5020448; index 2 reads the word at 5020456.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -25824);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // Target 0x00297920 adds a test on the offset-168 field that 0x0029792C skips; both
            // end in the same call.
            if (target == 0x00297920 || target == 0x0029792C)
            {
                if (target == 0x00297920)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
                }
                // For 0x0029792C the target test short-circuits, so the table base left in
                // register 2 is never checked. For 0x00297920 the call runs only when the
                // offset-168 field is nonzero.
                if (target == 0x0029792C || ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Arguments are the offset-156 field, register 17 and 1; register 31 holds the
                    // address after the call.
                    ctx->SetU64(31, 0x0029793C);// jal
                    ctx->SetS32(6, 1);
                    sub_00279C18(ctx, ram);
                }
            }
            else if (target == 0x00297944)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00297954);// jal
                ctx->SetS32(6, 4096);
                // Called with the stack buffer, 0 and 4096.
                sub_0047C480(ctx, ram);
                // Register 2 becomes the offset-164 field if it is zero or positive. Otherwise it
                // becomes the offset-156 field divided by the offset-160 field when that divisor
                // is positive, and 0 if not. With fields 164 = -1, 156 = 7 and 160 = 2 it is 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
                bool negative = ctx->GetS64(3) < (long)0;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!negative)
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
                    if (ctx->GetS64(3) > (long)0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 0x7);// break
                        }
                        {
                            // Emulates a signed 32-bit divide into LO and HI, giving defined
                            // results for a zero divisor and for int.MinValue / -1 where C# would
                            // throw; only the quotient in LO is used.
                            var divN = ctx->GetS32(2);
                            var divD = ctx->GetS32(3);
                            if (divD == 0) { ctx->LO = divN < 0 ? unchecked((ulong)1L) : unchecked((ulong)-1L); ctx->HI = (ulong)divN; }
                            else if (divN == int.MinValue && divD == -1) { ctx->LO = 0xFFFFFFFF80000000; ctx->HI = 0; }
                            else { ctx->LO = (ulong)(divN / divD); ctx->HI = (ulong)(divN % divD); }
                        }
                        ctx->SetU64(2, ctx->LO);
                    }
                }
                // This sub_00279C18 call gets the stack buffer as second argument instead of
                // register 17.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x00297998);// jal
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00279C18(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002979A4);// jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The calls that follow alternate between register 17 and the stack buffer. Two
                // sub_003DFE60 calls take 5046272 - 25840 and 5046272 - 25832 as their second
                // argument.
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002979B4);// jal
                ctx->SetS32(5, ctx->GetS32(5) + -25840);
                sub_003DFE60(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
                ctx->SetU64(31, 0x002979C0);// jal
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00279B98(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002979CC);// jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFE60(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002979DC);// jal
                ctx->SetS32(5, ctx->GetS32(5) + -25832);
                sub_003DFE60(ctx, ram);
                ctx->SetU64(31, 0x002979E4);// jal
                sub_0034B3F8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002979F4);// jal
                // Third argument is 1 when the sub_0034B3F8 result in register 2 is less, as
                // signed, than the offset-156 field, otherwise 0.
                ctx->SetU64(6, ctx->GetS64(2) < ctx->GetS64(5) ? 1UL : 0UL);
                sub_002E8758(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00297A00);// jal
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DFE60(ctx, ram);
            }
            else
            {
                // Any other table entry goes to the dispatcher and the method returns at once,
                // without the register restore and frame release below.
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
            }
        }

        // Every path not sent to the dispatcher ends here; reloads use the prologue's offsets, and
        // OnReturn gets the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 4128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 4112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 4096));
        ctx->SetS32(29, ctx->GetS32(29) + 4144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
