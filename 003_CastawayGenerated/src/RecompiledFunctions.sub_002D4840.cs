/*
 * Runs one guest routine against a register context and a flat RAM array. It reserves a 16464-byte
 * stack frame and calls sub_0047C480 on a 16384-byte region at the frame base. It then passes its
 * second argument to sub_0047C808 together with up to four values built as 5046272 plus 7304,
 * 7320, 7336 or 7352, and runs a different chain of helper calls for the first one that returns
 * zero. Whichever branch ran, it then calls a series of helpers on the region and returns in $2
 * the result of sub_00344028. $16 and $17 carry the incoming arguments, and later local addresses,
 * across the calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002D4840(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, including
        // the frame setup and the OnReturn at the end.
        if (RuntimeDispatcher.CheckEntry(0x002D4840u, ctx, ram)) return;
        // $29 is the stack pointer by MIPS convention; the frame is 16464 bytes and is released by
        // the matching add before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (short)(-16464)));
        ctx->SetS32(6, (int)((ushort)16384));
        // The full 128-bit $16 and $17 are saved at sp+16448 and sp+16432 because the body
        // overwrites both, and they are restored from the same slots at the end.
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16448)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16432)), ctx->GetVec(17));
        // The callee-saved registers take copies of the arguments, $5 into $16 and $4 into $17, so
        // these values survive the following calls.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16416)), ctx->GetU64(31)); // sd $31, 16416($29)
        // Before each call, $31 receives the guest address after the call site, and OnReturn
        // finally receives the $31 saved here. For example, 2967656 is 0x2D4868.
        ctx->SetU64(31, 2967656ul); // bal 0x002d4868
        // The first call gets $4 = stack base, $5 = 0 and $6 = 16384. That covers sp..sp+16383,
        // below the two 16-byte locals at sp+16384 and sp+16400.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)5046272u);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 2967672ul); // bal 0x002d4878
        // The final value of $4 is 5046272 + 7304 = 5053576, set after $31 but before the call, so
        // the callee sees it.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + (ushort)7304));
        sub_0047C808(ctx, ram);
        // The branch below runs only when sub_0047C808 returned zero. Every later check of its
        // result follows the same rule.
        bool _cond0 = !(ctx->GetU64(2) == (ulong)((ulong)ctx->GetU64(0)));
        // This high part is set on both paths: the else path adds 7320 to it, and the inner path
        // overwrites it.
        ctx->SetS32(4, (int)5046272u);
        if (!_cond0)
        {
            // $3 is an index read from offset 148 of the first argument, and $2 is a base pointer
            // read from offset 140.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + (ulong)((ushort)148)))); // lw $3, 148($17)
            ctx->SetS32(4, (int)((ushort)24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + (ulong)((ushort)140)))); // lw $2, 140($17)
            // This signed multiply puts the low and high 32 bits of the 64-bit product into LO and
            // HI, and $3 takes the low word. With index 3 the offset is 72, so the read below
            // comes from base+84.
            long __m1 = (long)((long)ctx->GetS32(3) * (long)ctx->GetS32(4)); ctx->LO = (ulong)((int)__m1); ctx->HI = (ulong)((int)(__m1 >> 32)); ctx->SetS32(3, (int)__m1);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + (ulong)((ushort)12)))); // lw $5, 12($2)
            // The lookup and the sub_003DFCA0 call happen only if the word at entry+12 is nonzero.
            bool _cond1 = ctx->GetU64(5) == (ulong)((ulong)ctx->GetU64(0));
            ctx->SetS32(4, (int)5308416u);
            if (!_cond1)
            {
                ctx->SetU64(31, 2967720ul); // bal 0x002d4900
                // $4 becomes 5308416 + 19760 = 5328176, the same value the else path later keeps
                // in $16.
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (ushort)19760));
                sub_0034A8F8(ctx, ram);
                bool _cond2 = ctx->GetU64(2) == (ulong)((ulong)ctx->GetU64(0));
                // $5 defaults to 0 and is replaced by the word at offset 0 of the returned pointer
                // only when that pointer is nonzero.
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!_cond2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + (ulong)((ushort)0)))); // lw $5, 0($2)
                }
                ctx->SetU64(31, 2967740ul); // bal 0x002d4924
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                // Here $4 is the stack region and $5 is the selected value. The call at the end of
                // the function passes the stack region in $5 instead.
                sub_003DFCA0(ctx, ram);
            }
        }
        else
        {
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 2967760ul); // bal 0x002d4940
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (ushort)7320));
            sub_0047C808(ctx, ram);
            bool _cond3 = !(ctx->GetU64(2) == (ulong)((ulong)ctx->GetU64(0)));
            ctx->SetS32(4, (int)5046272u);
            if (!_cond3)
            {
                ctx->SetS32(2, (int)5308416u);
                ctx->SetS32(16, (int)(ctx->GetS32(2) + (ushort)19760));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((ushort)372)))); // lw $4, 372($16)
                // Two pointers are followed in turn, the word at 5328176+372 and then the word at
                // +236 of that. Nothing further in this branch runs if either is zero.
                bool _cond4 = ctx->GetU64(4) == (ulong)((ulong)ctx->GetU64(0));
                if (!_cond4)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(4) + (ulong)((ushort)236)))); // lw $4, 236($4)
                    bool _cond5 = ctx->GetU64(4) == (ulong)((ulong)ctx->GetU64(0));
                    if (!_cond5)
                    {
                        ctx->SetU64(31, 2967808ul); // bal 0x002d4980
                        // $17 now holds the local at sp+16384, replacing the first argument, which
                        // is no longer needed.
                        ctx->SetS32(17, (int)(ctx->GetS32(29) + (ushort)16384));
                        sub_001D9F78(ctx, ram);
                        ctx->SetS32(7, (int)(-65536));
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        // $7 becomes -65536 OR 65535. That gives 0xFFFFFFFF in the low 32 bits,
                        // which is -1 as a 32-bit value and is passed as the fourth argument.
                        ctx->SetU64(7, (ulong)(ctx->GetU64(7) | (ushort)65535));
                        ctx->SetU64(31, 2967832ul); // bal 0x002d4998
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        sub_0025E8B0(ctx, ram);
                        // The chain from 5328176+372 is reread here because $4 was replaced by the
                        // call arguments.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((ushort)372)))); // lw $3, 372($16)
                        // $16 switches to the second local at sp+16400 once the base address is no
                        // longer needed.
                        ctx->SetS32(16, (int)(ctx->GetS32(29) + (ushort)16400));
                        ctx->SetU64(31, 2967848ul); // bal 0x002d49a8
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + (ulong)((ushort)236)))); // lw $4, 236($3)
                        sub_001DA068(ctx, ram);
                        ctx->SetS32(7, (int)(-65536));
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(7, (ulong)(ctx->GetU64(7) | (ushort)65535));
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967872ul); // bal 0x002d49c0
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        sub_0025E8B0(ctx, ram);
                        ctx->SetS32(5, (int)5046272u);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967888ul); // bal 0x002d49d0
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + (ushort)7592));
                        // The next calls all work on the locals: sub_002617F8 gets sp+16384 and
                        // 5046272 + 7592, and sub_00261790 gets both locals.
                        sub_002617F8(ctx, ram);
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967900ul); // bal 0x002d49dc
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        sub_00261790(ctx, ram);
                        ctx->SetU64(31, 2967908ul); // bal 0x002d49e4
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967920ul); // bal 0x002d49f0
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                        // The result of sub_00261C50 is passed with the stack region to
                        // sub_003DFCA0.
                        sub_003DFCA0(ctx, ram);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967932ul); // bal 0x002d49fc
                        ctx->SetS32(5, (int)((ushort)2));
                        // The same helper is called with the argument 2 on both locals, first on
                        // sp+16400 and then on sp+16384.
                        sub_00261698(ctx, ram);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2967944ul); // bal 0x002d4a08
                        ctx->SetS32(5, (int)((ushort)2));
                        sub_00261698(ctx, ram);
                    }
                }
            }
            else
            {
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 2967964ul); // bal 0x002d4a1c
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (ushort)7336));
                sub_0047C808(ctx, ram);
                bool _cond6 = !(ctx->GetU64(2) == (ulong)((ulong)ctx->GetU64(0)));
                ctx->SetS32(4, (int)5046272u);
                if (!_cond6)
                {
                    ctx->SetU64(31, 2967980ul); // bal 0x002d4a2c
                    // sub_0034B3F8 takes no set-up arguments here. Its result becomes $4 for
                    // sub_00279C18, along with the stack region and 0.
                    sub_0034B3F8(ctx, ram);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, 2967996ul); // bal 0x002d4a3c
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    sub_00279C18(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, 2968016ul); // bal 0x002d4a48
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (ushort)7352));
                    sub_0047C808(ctx, ram);
                    bool _cond7 = ctx->GetU64(2) == (ulong)((ulong)ctx->GetU64(0));
                    // This fourth check is the last one. If sub_0047C808 returns nonzero here too,
                    // no branch-specific call is made.
                    if (_cond7)
                    {
                        ctx->SetU64(31, 2968032ul); // bal 0x002d4a5c
                        sub_0034B468(ctx, ram);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 2968048ul); // bal 0x002d4a6c
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        sub_00279C18(ctx, ram);
                    }
                }
            }
        }
        // These calls run after every branch. sub_003DFC40 is called three times on the stack
        // region, but only the result of the last call is used.
        ctx->SetU64(31, 2968056ul); // bal 0x002d4a78
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2968064ul); // bal 0x002d4a80
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 2968072ul); // bal 0x002d4a88
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 2968080ul); // bal 0x002d4a90
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        // The argument becomes (result + 1) << 1. For example, a result of 5 gives 6 and then 12.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (ushort)1));
        ctx->SetU64(31, 2968092ul); // bal 0x002d4a9c
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        bool _cond8 = ctx->GetU64(16) == (ulong)((ulong)ctx->GetU64(0));
        // $4 is set before the test, so the call below receives the new pointer in $4 and the
        // stack region in $5.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        if (!_cond8)
        {
            ctx->SetU64(31, 2968112ul); // bal 0x002d4ab0
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            // $2 is copied back from $16, so the function returns the pointer from sub_00344028
            // whatever sub_003DFCA0 left in $2. The other path returns 0.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        }
        // The saved registers are restored in the reverse order of the prologue, and the frame is
        // released before control passes to OnReturn with the restored $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16448)))); // lq $16, 16448($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16432)))); // lq $17, 16432($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((ushort)16416)))); // ld $31, 16416($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (ushort)16464));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
