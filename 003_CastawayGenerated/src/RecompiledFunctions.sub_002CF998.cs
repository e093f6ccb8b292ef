/*
 * Picks an action by comparing the second argument (register 5, kept in register 17) against a run
 * of constant addresses through sub_0047C808 and sub_0047CBB0, where a zero result selects that
 * case. Each case then works on the first argument (register 4, kept in register 16). Many cases
 * fetch a value through sub_002E4FA8 and call functions whose addresses are read from tables.
 * Several cases finish by looking up a word and passing it, together with an 8192-byte stack
 * buffer, to sub_003DFCA0. Paths that reach the shared tail at L_002CFE20 return what sub_00344028
 * gives, and the early exits return zero. Registers 16, 17 and 31 are saved on entry and restored
 * at L_002CFE60, which every path after the entry check passes through.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x2CF998
    public static unsafe void sub_002CF998(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // no registers are saved or restored here.
        if (RuntimeDispatcher.CheckEntry(0x002CF998u, ctx, ram)) return;
        bool branch;
        // Opens an 8256-byte frame on register 29, the MIPS stack pointer. Bytes 0–8191 are a
        // buffer handed to helpers, and 8192 holds one word used with sub_003D6C98. Offset 8208
        // keeps the return address, and 8224 and 8240 keep registers 17 and 16. The addiu at the
        // exit undoes exactly this amount.
        ctx->SetS32(29, ctx->GetS32(29) + -8256); // addiu
        // Register 6 becomes 8192, the third argument of the sub_0047C480 call below, which
        // matches the size of the buffer at the bottom of the frame.
        ctx->SetS32(6, unchecked((int)((uint)(0) << 16) | (ushort)(8192))); // ori
        // Registers 16 and 17 are callee-saved under the MIPS convention and are overwritten next,
        // so their full 128-bit contents are stored first.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8240u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8224u, ctx->GetVec(17)); // sq
        // Adding register 0, which always reads zero, acts as a move: the two arguments are kept
        // in registers 16 and 17 so they survive the calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        // The return address must be saved because every jal below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8208u, ctx->GetU64(31)); // sd
        // Register 31 gets the address after the call slot, as jal would set it. The slot's
        // instruction, here clearing register 5, runs before the callee, mirroring the MIPS delay
        // slot.
        ctx->SetU64(31, 0x2CF9C0ul); // jal -> 0x2CF9C0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        // Called with the buffer base in register 4, zero in register 5 and 8192 in register 6.
        sub_0047C480(ctx, ram);
        // Register 4 is built as a lui/addiu pair. 77 << 16 gives 0x4D0000, and the addiu in the
        // call slot adds 3312, so sub_0047C808 gets 0x4D0CF0 and the saved second argument.
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CF9D0ul); // jal -> 0x2CF9D0
        ctx->SetS32(4, ctx->GetS32(4) + 3312); // addiu
        sub_0047C808(ctx, ram);
        // A zero return from sub_0047C808 counts as a match, and a non-zero return moves on to the
        // next constant. The following lui reloads the high half for the next candidate and, being
        // a delay-slot instruction, runs on both outcomes, so the condition is captured in branch
        // first.
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (!branch)
        {
            // First match: the word at offset 340 of the first argument indexes a table of 12-byte
            // rows at 0x4D0000 + 16248. For an index of 3 the product is 36, so register 5 is
            // loaded from 0x4D3F78 + 36 = 0x4D3F9C.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 340u))); // lw
            ctx->SetS32(5, unchecked((int)((uint)(0) << 16) | (ushort)(12))); // ori
            ctx->SetS32(2, unchecked((int)((uint)(77) << 16))); // lui
            ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
            {
                // mult writes the sign-extended low and high halves of the 64-bit product into LO
                // and HI. This form also stores the low half in register 3, which is the only part
                // used afterwards.
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, (int)product);
            } // mult
            ctx->SetS32(2, ctx->GetS32(2) + 16248); // addiu
            // Register 4 ends as 0x510000 + 19760 = 0x514D30, the same value L_002CFDF0 builds for
            // the second match, which is why this path jumps past that addiu to L_002CFDF4.
            ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))); // lw
            goto L_002CFDF4; // branch always (beq)
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFA0Cul); // jal -> 0x2CFA0C
        ctx->SetS32(4, ctx->GetS32(4) + 3328); // addiu
        sub_0047C808(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (!branch)
        {
            // Second match: only register 5 changes, to 0x4D0000 + 4680. L_002CFDF0 then adds
            // 19760 to the 0x510000 in register 4.
            ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
            ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
            ctx->SetS32(5, ctx->GetS32(5) + 4680); // addiu
            goto L_002CFDF0; // branch always (beq)
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFA30ul); // jal -> 0x2CFA30
        ctx->SetS32(4, ctx->GetS32(4) + 3344); // addiu
        sub_0047C808(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (!branch)
        {
            // Third match: sub_002E4FA8 is called with the first argument, and a zero result
            // returns zero through L_002CFE18. The move in the next call slot sets register 5 to
            // the buffer base on both outcomes.
            ctx->SetU64(31, 0x2CFA40ul); // jal -> 0x2CFA40
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
            if (branch)
            {
                goto L_002CFE18;
            }
            // The word at offset 8 of the result is an object address whose word at offset 4
            // points to a table. The sign-extended halfword at offset 16 is added to the object
            // address to form register 4, and the word at offset 20 is the call target. For object
            // 0x1000 and halfword -8, the callee receives 0x0FF8.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))); // lw
            ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)))); // lh
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u))); // lw
            goto L_002CFA90; // branch always (beq)
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFA68ul); // jal -> 0x2CFA68
        ctx->SetS32(4, ctx->GetS32(4) + 3376); // addiu
        sub_0047C808(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (branch)
        {
            goto L_002CFAA0;
        }
        // Fourth match: same shape as the third, but the table entry is read at offsets 24 and 28.
        ctx->SetU64(31, 0x2CFA78ul); // jal -> 0x2CFA78
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        sub_002E4FA8(ctx, ram);
        branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        if (branch)
        {
            goto L_002CFE18;
        }
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))); // lw
        ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u)))); // lh
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u))); // lw
        L_002CFA90:
        {
            // The target is captured before register 4 is rewritten, and
            // RuntimeDispatcher.CallIndirect resolves that guest address at run time. The return
            // value is not examined afterwards.
            uint _ps2TargetAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x2CFA98ul); // jal -> 0x2CFA98
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
        }
        goto L_002CFE20; // branch always (beq)
        L_002CFAA0:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFAACul); // jal -> 0x2CFAAC
        ctx->SetS32(4, ctx->GetS32(4) + 3400); // addiu
        sub_0047C808(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (!branch)
        {
            ctx->SetU64(31, 0x2CFABCul); // jal -> 0x2CFABC
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
            {
                goto L_002CFE20;
            }
            ctx->SetU64(31, 0x2CFACCul); // jal -> 0x2CFACC
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x2CFADCul); // jal -> 0x2CFADC
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            // sub_002E3EE8 receives the fetched value and the buffer. A non-zero result goes to
            // the tail, while zero leaves register 4 holding the fetched value for sub_002E3FD0
            // after the if/else.
            sub_002E3EE8(ctx, ram);
            branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            if (branch)
            {
                goto L_002CFE20;
            }
        }
        else
        {
            // Sixth candidate is 0x4D0000 + 3416, and a mismatch leaves for L_002CFB2C. On a
            // match, the fetched value is passed in register 4 without replacing register 16.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x2CFAF8ul); // jal -> 0x2CFAF8
            ctx->SetS32(4, ctx->GetS32(4) + 3416); // addiu
            sub_0047C808(ctx, ram);
            branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
            ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
            if (branch)
            {
                goto L_002CFB2C;
            }
            ctx->SetU64(31, 0x2CFB08ul); // jal -> 0x2CFB08
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
            {
                goto L_002CFE20;
            }
            ctx->SetU64(31, 0x2CFB18ul); // jal -> 0x2CFB18
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        }
        // The fifth and sixth cases meet here with register 4 holding the fetched value; register
        // 5 gets the buffer base in the call slot.
        ctx->SetU64(31, 0x2CFB24ul); // jal -> 0x2CFB24
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_002E3FD0(ctx, ram);
        goto L_002CFE20; // branch always (beq)
        L_002CFB2C:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetS32(4, ctx->GetS32(4) + 3792); // addiu
        ctx->SetU64(31, 0x2CFB3Cul); // jal -> 0x2CFB3C
        ctx->SetS32(6, unchecked((int)((uint)(0) << 16) | (ushort)(15))); // ori
        sub_0047CBB0(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, unchecked((int)((uint)(77) << 16))); // lui
        if (!branch)
        {
            ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu
            ctx->SetS32(5, ctx->GetS32(5) + 3808); // addiu
            // The word at frame offset 8192 is cleared before its address is passed as the third
            // argument, so it reads zero if sub_003D6C98 does not store there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8192u, ctx->GetU32(0)); // sw
            ctx->SetU64(31, 0x2CFB5Cul); // jal -> 0x2CFB5C
            ctx->SetS32(6, ctx->GetS32(29) + 8192); // addiu
            sub_003D6C98(ctx, ram);
            ctx->SetS32(3, unchecked((int)((uint)(0) << 16) | (ushort)(1))); // ori
            // Only a return of exactly 1 continues. Any other value exits with zero, because the
            // call-slot move clears register 2 before the jump to L_002CFE60.
            branch = !(ctx->GetU64(2) == ctx->GetU64(3)); // bne
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            if (branch)
            {
                goto L_002CFE60;
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8192u))); // lw
            // sltiu compares unsigned, so only 0, 1 or 2 continue; a negative word becomes a large
            // unsigned value and also exits with zero. The shift turns the index into a byte
            // offset, so index 2 gives 8.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 3 ? 1 : 0)); // sltiu
            branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(3)) << 2)); // sll
            if (branch)
            {
                goto L_002CFE18;
            }
            // Register 17 is reused as the base of a three-word array at offset 1064 of the first
            // argument, and a parallel array sits at offset 1052. For index 2 these are offsets
            // 1072 and 1060. A zero word in the 1064 array exits with zero.
            ctx->SetS32(17, ctx->GetS32(16) + 1064); // addiu
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4)); // addu
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
            branch = ctx->GetU64(3) == ctx->GetU64(0); // beq
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            if (branch)
            {
                goto L_002CFE18;
            }
            ctx->SetU64(31, 0x2CFB94ul); // jal -> 0x2CFB94
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1052u))); // lw
            // sub_002E8B20 gets the word from the 1052 array, and a non-zero result exits with
            // zero.
            sub_002E8B20(ctx, ram);
            branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            if (branch)
            {
                goto L_002CFE60;
            }
            // The index is reloaded from the frame because registers 2 and 4 may be changed by the
            // call. sub_00279B98 then gets the 1064-array word at that index plus the buffer base.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8192u))); // lw
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2)) << 2)); // sll
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2)); // addu
            ctx->SetU64(31, 0x2CFBB4ul); // jal -> 0x2CFBB4
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
            sub_00279B98(ctx, ram);
            goto L_002CFE20; // branch always (beq)
        }
        // Eighth candidate, reached when sub_0047CBB0 returns non-zero. It compares with 0x4D0000
        // + 4568, and a mismatch returns zero.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFBC8ul); // jal -> 0x2CFBC8
        ctx->SetS32(4, ctx->GetS32(4) + 4568); // addiu
        sub_0047C808(ctx, ram);
        branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        if (branch)
        {
            goto L_002CFE60;
        }
        ctx->SetU64(31, 0x2CFBD8ul); // jal -> 0x2CFBD8
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        sub_002E4FA8(ctx, ram);
        // If sub_002E4FA8 returns zero, or the word at offset 8 of its result is zero, register 2
        // is left at 0x4A0000 and control falls to L_002CFDC8. The lui in each delay slot sets
        // that base on both outcomes.
        branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
        if (!branch)
        {
            ctx->SetU64(31, 0x2CFBE8ul); // jal -> 0x2CFBE8
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            sub_002E4FA8(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
            branch = ctx->GetU64(3) == ctx->GetU64(0); // beq
            ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
            if (!branch)
            {
                ctx->SetU64(31, 0x2CFBFCul); // jal -> 0x2CFBFC
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                // Each probe fetches the object again and calls a different table entry: 104/108
                // here, then 96/100, 112/116, 120/124 and 168/172. Register 5 keeps the unadjusted
                // object address while register 4 gets the adjusted one.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFC14ul); // jal -> 0x2CFC14
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                // A non-zero reply is followed by a check of the word at offset 1080 of the first
                // argument. If that word is non-zero, the lookup is skipped and L_002CFDC8 runs;
                // otherwise 0x4D0000 + 4704 is looked up through L_002CFD54.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beq
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1080u))); // lw
                    branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
                    ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
                    if (branch)
                    {
                        goto L_002CFDC8;
                    }
                    ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
                    ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
                    ctx->SetS32(5, ctx->GetS32(5) + 4704); // addiu
                    goto L_002CFD54; // branch always (beq)
                }
                ctx->SetU64(31, 0x2CFC40ul); // jal -> 0x2CFC40
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFC58ul); // jal -> 0x2CFC58
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                // Same handling for the second probe, with 0x4D0000 + 4728 as the address looked
                // up.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beq
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1080u))); // lw
                    branch = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
                    ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
                    if (branch)
                    {
                        goto L_002CFDC8;
                    }
                    ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
                    ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
                    ctx->SetS32(5, ctx->GetS32(5) + 4728); // addiu
                    goto L_002CFD54; // branch always (beq)
                }
                ctx->SetU64(31, 0x2CFC84ul); // jal -> 0x2CFC84
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                // sub_002E5020 is given the first argument and the fetched value. The 112/116
                // probe runs only when it returns non-zero, and a non-zero probe selects 0x4D0000
                // + 4744.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                ctx->SetU64(31, 0x2CFC90ul); // jal -> 0x2CFC90
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E5020(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beq
                {
                    ctx->SetU64(31, 0x2CFCA0ul); // jal -> 0x2CFCA0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                    sub_002E4FA8(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                    ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)))); // lh
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u))); // lw
                    {
                        uint _ps2TargetAddr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x2CFCB8ul); // jal -> 0x2CFCB8
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                        RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                    }
                    branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    // This lui is in the delay slot, so register 5 holds 0x4D0000 on both
                    // outcomes; only the path to L_002CFD54 adds 4744.
                    ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
                    if (!branch)
                    {
                        ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
                        ctx->SetS32(5, ctx->GetS32(5) + 4744); // addiu
                        goto L_002CFD54; // branch always (beq)
                    }
                }
                // Reached when sub_002E5020 or the 112/116 probe returns zero. The 120/124 and
                // 168/172 probes must both return non-zero, and either zero falls back to
                // L_002CFD78.
                ctx->SetU64(31, 0x2CFCD4ul); // jal -> 0x2CFCD4
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFCECul); // jal -> 0x2CFCEC
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
                {
                    goto L_002CFD78;
                }
                ctx->SetU64(31, 0x2CFCFCul); // jal -> 0x2CFCFC
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFD14ul); // jal -> 0x2CFD14
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
                {
                    goto L_002CFD78;
                }
                // The 168/172 entry is called again so its return can serve as an address. The
                // word at offset 24 of that address must equal the word at offset 1076 of the
                // first argument to select 0x4D0000 + 4760.
                ctx->SetU64(31, 0x2CFD24ul); // jal -> 0x2CFD24
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFD3Cul); // jal -> 0x2CFD3C
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u))); // lw
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1076u))); // lw
                branch = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne
                ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
                if (branch)
                {
                    goto L_002CFD78;
                }
                ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
                ctx->SetS32(5, ctx->GetS32(5) + 4760); // addiu
                // Shared lookup: sub_0034A8F8 gets 0x514D30 and the chosen address. A non-zero
                // return is dereferenced, while zero passes zero, and sub_003DFCA0 receives the
                // buffer base and that word.
                L_002CFD54:
                ctx->SetU64(31, 0x2CFD5Cul); // jal -> 0x2CFD5C
                ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu
                sub_0034A8F8(ctx, ram);
                branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                if (!branch)
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
                }
                ctx->SetU64(31, 0x2CFD70ul); // jal -> 0x2CFD70
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
                sub_003DFCA0(ctx, ram);
                // Every path out of the probes sets register 2 to 0x4A0000 before L_002CFDC8,
                // which uses it as the base of a negative offset.
                ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
                goto L_002CFDC8; // branch always (beq)
                L_002CFD78:
                ctx->SetU64(31, 0x2CFD80ul); // jal -> 0x2CFD80
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_002E4FA8(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(4, unchecked(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u)))); // lh
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u))); // lw
                {
                    uint _ps2TargetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2CFD98ul); // jal -> 0x2CFD98
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(_ps2TargetAddr, ctx, ram);
                }
                branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
                ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
                if (!branch)
                {
                    ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
                    ctx->SetS32(5, ctx->GetS32(5) + 4776); // addiu
                    ctx->SetU64(31, 0x2CFDB0ul); // jal -> 0x2CFDB0
                    ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu
                    sub_0034A8F8(ctx, ram);
                    branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                    if (!branch)
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
                    }
                    ctx->SetU64(31, 0x2CFDC4ul); // jal -> 0x2CFDC4
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
                    sub_003DFCA0(ctx, ram);
                }
                ctx->SetS32(2, unchecked((int)((uint)(74) << 16))); // lui
            }
        }
        L_002CFDC8:
        ctx->SetS32(4, unchecked((int)((uint)(0) << 16) | (ushort)(2))); // ori
        // 4294941752 is 2^32 − 25544, so the address wraps to 0x4A0000 − 0x63C8 = 0x499C38. Only
        // when the word there equals 2 does sub_003DFC40 run on the buffer; other values go to the
        // tail.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941752u))); // lw
        if (!(ctx->GetU64(3) == ctx->GetU64(4))) // bne
        {
            goto L_002CFE20;
        }
        ctx->SetU64(31, 0x2CFDE0ul); // jal -> 0x2CFDE0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_003DFC40(ctx, ram);
        // A non-zero result from sub_003DFC40 adds one more lookup, of 0x4D0000 + 4744, before the
        // tail; zero goes to the tail directly.
        branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetS32(4, unchecked((int)((uint)(81) << 16))); // lui
        if (branch)
        {
            goto L_002CFE20;
        }
        ctx->SetS32(5, unchecked((int)((uint)(77) << 16))); // lui
        ctx->SetS32(5, ctx->GetS32(5) + 4744); // addiu
        // Entry for paths holding 0x510000 in register 4. The first match enters one label lower
        // because it already added 19760.
        L_002CFDF0:
        ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu
        L_002CFDF4:
        ctx->SetU64(31, 0x2CFDFCul); // jal -> 0x2CFDFC
        sub_0034A8F8(ctx, ram);
        branch = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        if (!branch)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
        }
        ctx->SetU64(31, 0x2CFE10ul); // jal -> 0x2CFE10
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_003DFCA0(ctx, ram);
        goto L_002CFE20; // branch always (beq)
        // Shared zero-return exit: register 2 is cleared and the saved registers are restored
        // without running the tail.
        L_002CFE18:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        goto L_002CFE60; // branch always (beq)
        L_002CFE20:
        ctx->SetU64(31, 0x2CFE28ul); // jal -> 0x2CFE28
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x2CFE30ul); // jal -> 0x2CFE30
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x2CFE38ul); // jal -> 0x2CFE38
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x2CFE40ul); // jal -> 0x2CFE40
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        sub_003DFC40(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
        ctx->SetU64(31, 0x2CFE4Cul); // jal -> 0x2CFE4C
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(2)) << 1)); // sll
        sub_00344028(ctx, ram);
        // The sub_00344028 result is kept in register 16 because sub_003DFCA0 may change register
        // 2. It is passed as the first argument with the buffer as the second, then returned.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 0x2CFE5Cul); // jal -> 0x2CFE5C
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        L_002CFE60:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8240u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8224u)); // lq
        ctx->SetU64(31, unchecked((ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8208u))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 8256); // addiu
        // Register 2 holds zero from the early exits or the sub_00344028 result from the tail.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
