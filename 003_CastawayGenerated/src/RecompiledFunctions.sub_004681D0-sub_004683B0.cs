/*
 * Two routines run MIPS-style code against a CpuContext register file and guest RAM, following
 * MIPS register numbering ($a0-$a3 are 4-7, $v0 is 2, $s0-$s6 are 16-22, $sp is 29, $ra is 31).
 * Each one saves its callee-saved registers in a stack frame, checks its arguments, and rejects
 * bad input by calling sub_00484B68 one or more times and returning -1 in register 2. Otherwise
 * each calls sub_0046B210, does its work, calls sub_0046B248 on every path after that point, and
 * returns 0. sub_004681D0 appends 16-bit values to a halfword table at 0x5a9a40, whose count is
 * kept in the word at 0x4a4958. sub_004683B0 builds a four-word record, passes it to sub_00482920,
 * and keeps the result at 0x5ab988 and a flag at 0x4a499c, which later calls read again.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_004681D0(CpuContext* ctx, byte* ram)
    {
        // function sub_004681D0 0x4681d0
        var entry_ra = 0x4681d0u;
        // A true result from CheckEntry means the dispatcher handled this entry, so the method
        // returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(entry_ra, ctx, ram)) return;
        // Opens a 64-byte frame: $s0, $s1 and $s2 go at 0x30, 0x20 and 0x10, and $ra goes at
        // offset 0. The epilogue reads them back from the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-64)));
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)(0x4a0000)));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // lw $v0, 0x466c($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 18028u))));
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // sd $ra, ($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // $v0 becomes 1 only when $a0 is below the bound read from 0x4a466c, using an unsigned
        // 64-bit compare. The flag on the next line is therefore true when $a0 is in range.
        ctx->SetU64(2, ((ctx->GetU64(17)) < (ctx->GetU64(2)) ? 1UL : 0UL));
        bool flag0_0x46820c = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->SetU64(18, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        bool flag0_0x468258 = false;
        if (!flag0_0x46820c)
        {
            ctx->SetS32(4, unchecked((int)(0x500000)));
            // $ra is set to the address after each call before the call is made. The saved copy
            // restored at the end is what OnReturn finally receives.
            ctx->SetU64(31, 0x468208);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29120)))));
            sub_00484B68(ctx, ram);
            // lw $a2, 0x466c($s0)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 18028u))));
            ctx->SetS32(4, unchecked((int)(0x500000)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29160)))));
            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 0x468220);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)(-1)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)(0x500000)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(28840)))));
        }
        else
        {
            // When $a0 is in range, the next check is whether $a1 is nonzero. A zero $a1 makes
            // three calls here and then joins the same -1 exit as an out-of-range $a0.
            flag0_0x468258 = !((ctx->GetU64(18)) == (ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)(0x500000)));
            if (!flag0_0x468258)
            {
                ctx->SetU64(31, 0x46823c);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29208)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x468248);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29248)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x468254);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29296)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29336)))));
            }
        }
        // flag0_0x468258 is true only when $a0 was in range and $a1 was nonzero. Both rejection
        // branches leave it false, each with $a0 already loaded for this final call.
        if (!flag0_0x468258)
        {
            ctx->SetU64(31, 0x468264);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetU64(31, 0x468274);
            ctx->SetS32(16, unchecked((int)(0x4a0000)));
            sub_0046B210(ctx, ram);
            // The word at 0x4a495c is compared with -1. When it equals -1, the else branch stores
            // 99 there and resets the table count at 0x4a4958 to zero before any append.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 18780u))));
            // li $v0, -1
            ctx->SetS32(2, -1);
            bool flag0_0x46830c = (ctx->GetU64(3)) == (ctx->GetU64(2));
            ctx->SetS32(4, unchecked((int)(0x500000)));
            if (!flag0_0x46830c)
            {
                ctx->SetU64(31, 0x46828c);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(26664)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 18780u))));
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x46829c);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(26704)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x4682a8);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(26744)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x4a0000)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)(0x4a0000)));
                ctx->SetS32(2, 99);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 18780u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 18776u), ctx->GetU32(0));
                ctx->SetS32(4, unchecked((int)(0x4a0000)));
            }
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(17))) << (int)(16));
            ctx->SetS32(6, (int)(ctx->GetS32(2) >> (int)(16)));
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 18072u)))));
            ctx->SetS32(2, 1);
            bool flag0_0x4683b4 = !((ctx->GetU64(3)) == (ctx->GetU64(2)));
            ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            // If the halfword at 0x4a4698 equals 1, no value is appended, and two calls are made
            // instead. That halfword is re-read after either branch because the next test uses the
            // current value.
            if (!flag0_0x4683b4)
            {
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x4682e8);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(27080)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x4682f4);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(27104)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 18072u)))));
            }
            else
            {
                ctx->SetS32(5, unchecked((int)(0x4a0000)));
                ctx->SetS32(3, unchecked((int)(0x5b0000)));
                // Append: the slot address is 0x5a9a40 plus count times 2, and the count is then
                // incremented. With a count of 3, the low half of $a0 goes to 0x5a9a46 and the
                // count becomes 4.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 18776u))));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(unchecked((short)(short)(-26048)))));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(4))) << (int)(1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(ctx->GetS32(3))));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 0u), ((ushort)(ctx->GetU32(6))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 18776u), ctx->GetU32(4));
                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 18072u)))));
            }
            ctx->SetS32(2, 1);
            bool flag0_0x468408 = !((ctx->GetU64(3)) == (ctx->GetU64(2)));
            ctx->SetS32(7, unchecked((int)(0x4a0000)));
            if (!flag0_0x468408)
            {
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x46833c);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(27152)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(31, 0x468348);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(27104)))));
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, unchecked((int)(0x5b0000)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 18776u))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(unchecked((short)(short)(-26048)))));
                ctx->SetS32(6, (int)((uint)(ctx->GetU32(18)) >> (int)(16)));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(2))) << (int)(1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(1)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(ctx->GetS32(5))));
                ctx->SetS32(4, (int)((uint)(ctx->GetU32(2))) << (int)(1));
                // Upper half first, then the lower half. With $a1 = 0x00ABCDEF and a count of 3,
                // 0x00AB goes to 0x5a9a46 and 0xCDEF to 0x5a9a48, and the count becomes 5.
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 0u), ((ushort)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(5))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(1)));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0u), ((ushort)(ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 18776u), ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x46838c);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x468394);
            sub_0046B248(ctx, ram);
            // $v0 is set to 0 here. This happens only on the path that got past both argument
            // checks.
            ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
        // Restores the saved registers from the same frame offsets used at entry and closes the
        // 64-byte frame. OnReturn then receives the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    public static unsafe void sub_004683B0(CpuContext* ctx, byte* ram)
    {
        // function sub_004683B0 0x4683b0
        var entry_ra = 0x4683b0u;
        if (RuntimeDispatcher.CheckEntry(entry_ra, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-144)));
        // sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        // sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        // The four arguments are copied into callee-saved registers so they survive the calls: $a3
        // to $s3, $a2 to $s0, $a0 to $s4 and $a1 to $s5.
        ctx->SetU64(19, ((ctx->GetU64(7)) + (ctx->GetU64(0))));
        // sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        ctx->SetU64(16, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
        // sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetU64(20, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        // sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        ctx->SetU64(21, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        // sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        // The unsigned test lets only $a3 values 0 and 1 pass. Any other value takes the
        // three-call path and returns -1.
        ctx->SetU64(2, ((ctx->GetU64(19)) < (0x2uL) ? 1UL : 0UL));
        // sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        bool flag0_0x468414 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        if (!flag0_0x468414)
        {
            ctx->SetS32(4, unchecked((int)(0x500000)));
            ctx->SetU64(31, 0x4683f8);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29392)))));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)(0x500000)));
            ctx->SetU64(31, 0x468404);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29424)))));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)(0x500000)));
            ctx->SetU64(31, 0x468410);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29448)))));
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, -1);
        }
        else
        {
            // Builds 0xfffff and rejects any $a2 above it. For example, 0x100000 is rejected and
            // its value is passed in $a1 to the second call, while 0xfffff is accepted.
            ctx->SetS32(2, unchecked((int)(0xf0000)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | (0xffffuL)));
            ctx->SetU64(2, ((ctx->GetU64(2)) < (ctx->GetU64(16)) ? 1UL : 0UL));
            bool flag0_0x4684d0 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(0x500000)));
            if (!flag0_0x4684d0)
            {
                ctx->SetU64(31, 0x468434);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29392)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, unchecked((int)(0x500000)));
                ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                ctx->SetU64(31, 0x468444);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29504)))));
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, -1);
            }
            else
            {
                ctx->SetU64(31, 0x468454);
                ctx->SetS32(17, unchecked((int)(0x5b0000)));
                sub_0046B210(ctx, ram);
                ctx->SetU64(31, 0x46845c);
                ctx->SetU64(4, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                sub_004827E0(ctx, ram);
                ctx->SetS32(3, unchecked((int)(0x4a0000)));
                // A nonzero word at 0x4a499c is left over from an earlier successful call. In that
                // case the loop keeps passing the stored word to sub_00482900 until the call
                // returns a negative value in $v0.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 18844u))));
                bool flag0_0x468574 = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetU64(22, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                if (!flag0_0x468574)
                {
                    do
                    {
                        ctx->SetU64(31, 0x468478);
                        // The uint addition wraps modulo 2^32, so 0x5b0000 + 4294949256 gives
                        // 0x5b0000 - 18040, which is address 0x5ab988.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294949256u))));
                        sub_00482900(ctx, ram);
                    } while (!((ctx->GetS64(2)) < (0)));
                }
                ctx->SetS32(18, 1);
                ctx->SetU64(4, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                ctx->SetU64(31, 0x468498);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 18844u), ctx->GetU32(18));
                sub_004827E0(ctx, ram);
                // Writes a 16-byte record at $sp holding $a0, $a1, $a2 and 0. Its address goes in
                // $a0 and the value 1 in $a1 for the call to sub_00482920.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(20));
                ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(21));
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
                ctx->SetU64(31, 0x4684b4);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(0));
                sub_00482920(ctx, ram);
                bool flag0_0x46863c = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                // The result is stored at 0x5ab988 before it is tested. A zero result therefore
                // also overwrites the word that the polling loops read.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4294949256u), ctx->GetU32(2));
                if (!flag0_0x46863c)
                {
                    ctx->SetS32(4, unchecked((int)(0x500000)));
                    ctx->SetU64(31, 0x4684c8);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29392)))));
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(4, unchecked((int)(0x500000)));
                    ctx->SetU64(31, 0x4684d4);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(unchecked((short)(short)(29568)))));
                    sub_00484B68(ctx, ram);
                    ctx->SetU64(31, 0x4684dc);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 18844u), ctx->GetU32(0));
                    sub_0046B248(ctx, ram);
                    ctx->SetS32(2, -1);
                }
                else
                {
                    // $s2 still holds 1, so this matches only when $a3 == 1. In that case the loop
                    // polls the value just stored until sub_00482900 returns a negative value;
                    // when $a3 is 0 the method returns without polling.
                    if ((ctx->GetU64(19)) == (ctx->GetU64(18)))
                    {
                        do
                        {
                            ctx->SetU64(31, 0x4684f8);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294949256u))));
                            sub_00482900(ctx, ram);
                        } while (!((ctx->GetS64(2)) < (0)));
                    }
                    ctx->SetU64(31, 0x468510);
                    sub_0046B248(ctx, ram);
                    ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                }
            }
        }
        // Restores $s0-$s6 and $ra from the offsets used at entry and then releases the 144-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
