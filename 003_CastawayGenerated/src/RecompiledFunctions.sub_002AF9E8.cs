/*
 * Works on an object whose address arrives in register 4, using an emulated MIPS register file
 * (ctx) and memory (ram). It writes one constant into the word at object+132 on entry and another
 * on exit. When the object's first word is nonzero, it passes several of the object's nonzero
 * pointer fields to helper routines. It then hands pointer fields at +172, +196, +576 and +152 to
 * routines and zeroes them, updates data reached from the global address 0x514BB0, and runs
 * sub_00261698 (and similar routines) with argument 2 over a run of fields inside the object.
 * Registers 16–23, 30 and 31 are kept in a 176-byte stack frame and restored before OnReturn. The
 * low bit of the second argument decides whether a last call on the object runs.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x002AF9E8
    public static unsafe void sub_002AF9E8(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the body is skipped entirely: no frame is built and
        // no register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002AF9E8u, ctx, ram)) return;
        // Reserves a 176-byte frame. Offsets 16–175 hold the saved registers, +0 holds the masked
        // flag and +4 holds a pointer; the matching +176 comes just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Register 0 reads as zero under the MIPS convention, so any "x + r0" below is a plain
        // register copy. This constant is 0x004D0000, and the add two lines down turns it into
        // 0x004CE188.
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -7800);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // Register 16 keeps the object address for the whole routine; saved registers are not
        // clobbered by the callees.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The entry value 0x004CE188 is stored at object+132 before any call; the exit path
        // replaces it with 0x004BF770.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var c0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Keeps the second argument in register 19 so it survives the calls; it is masked to its
        // low bit later.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // A zero first word skips the whole field-by-field block, and the else path still loads
        // 0x00510000 into register 2 so both paths meet with the same value.
        if (!c0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // Each call is preceded by loading register 31 with an address inside this routine;
            // this one lies 84 bytes past the 0x002AF9E8 entry.
            ctx->SetU64(31, 2816572ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            // Calls sub_0027B450(word at +4, object+40); the next two calls follow the same shape
            // with +8/+56 and +12/+72.
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2816584ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2816596ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            // Register 4 becomes a 0/1 flag. It is set when either the word at object+96 or the
            // word at object+88 is nonzero.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            var c1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 keeps object+88 as the second argument for sub_002807D8 if the flag is
            // set.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (c1)
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            var c2 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to object+104 before the branch and again after the call, because
            // the callee may overwrite register 3.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!c2)
            {
                ctx->SetU64(31, 2816648ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                // Calls sub_002807D8(word at +16, object+88).
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Applies the same two-word test to object+112 and object+104; if either is nonzero,
            // sub_0027C518 gets (word at +20, object+104).
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            var c3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (c3)
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            // Each of the four steps below loads register 4 with the next field whichever way the
            // test went. A nonzero word at +24, +28, +32 or +36 is then passed with the word at
            // +124 to its own routine.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 2816700ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 2816720ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 2816740ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 2816760ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            var c4 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 must leave every path holding 0x00510000, so it is reloaded after the
            // call, which may overwrite it.
            ctx->SetS32(2, 5308416);
            if (!c4)
            {
                ctx->SetU64(31, 2816780ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 5308416);
            }
        }
        else
        {
            ctx->SetS32(2, 5308416);
        }
        // Register 18 becomes 0x00510000 + 19376 = 0x00514BB0 and stays there until it is reused
        // at object+312. Its +196, +208 and +84 words are used below.
        ctx->SetS32(4, ctx->GetS32(16) + 596);
        ctx->SetS32(18, ctx->GetS32(2) + 19376);
        ctx->SetU64(31, 2816800ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196u, ctx->GetU32(0));
        sub_002E9480(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 71);
        ctx->SetU64(31, 2816816ul);
        // Calls sub_00277398(word at 0x00514F20, 71).
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277398(ctx, ram);
        // The word at +172 and then the word at +196 are each passed to sub_003C0540 only if
        // nonzero. Both fields are zeroed afterwards whichever way the tests went.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        }
        else
        {
            ctx->SetU64(31, 2816836ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        }
        var c5 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        if (!c5)
        {
            ctx->SetU64(31, 2816856ul);
            sub_003C0540(ctx, ram);
        }
        // Register 6 is the pointer at +576, tested before +196 is cleared.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576u));
        var c6 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(0));
        if (!c6)
        {
            // The pointer at +576 leads, through its own +132 word, to an entry holding a signed
            // 16-bit adjustment at +8 and a code address at +12. The adjustment is added to the
            // pointer to form register 4, and register 5 is 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            var target_00562374 = ctx->GetU32(3);
            ctx->SetU64(31, 2816892ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_00562374, ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        var c7 = ctx->GetU64(4) == ctx->GetU64(0);
        // The word at +576 is cleared whether or not the indirect call ran.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 576u, ctx->GetU32(0));
        if (!c7)
        {
            ctx->SetU64(31, 2816912ul);
            // The word at +152 is cleared only after it has been passed to sub_00279AB8; a zero
            // field is left as it is.
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 840u));
        var c8 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is set to 0x00514BB0 on both paths, because inside the branch it is first
        // replaced by sub_002800F0's result.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!c8)
        {
            ctx->SetU64(31, 2816936ul);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            // Calls sub_002803B0(result of sub_002800F0, object+840, 0x004CD310).
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -11504);
            ctx->SetU64(31, 2816956ul);
            ctx->SetS32(5, ctx->GetS32(16) + 840);
            sub_002803B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 2816968ul);
        ctx->SetS32(5, -1);
        sub_0034A108(ctx, ram);
        ctx->SetU64(31, 2816976ul);
        sub_0017B920(ctx, ram);
        // Register 17 is a pointer read from 0x00514BB0+208. When it is nonzero, four words are
        // copied from object+804…816 to its target's +32, +36, +56 and +60.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 208u));
        var c9 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!c9)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            // The moves go through FPU registers as raw bits, so the values are copied unchanged.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 804u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 808u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 812u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetFpuBits(1));
            ctx->SetU64(31, 2817032ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 792u));
            sub_003457E8(ctx, ram);
            // Under the MIPS convention register f12 carries the first float argument, so the word
            // at +796 is loaded there before sub_00308B58 is called with register 17.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 796u));
            ctx->SetU64(31, 2817044ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00308B58(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 800u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2817060ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1808u, ctx->GetFpuBits(0));
            sub_0030C698(ctx, ram);
        }
        // When the word at 0x00514BB0+84 is nonzero, sub_002A0268 is called with 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
        var c10 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!c10)
        {
            ctx->SetU64(31, 2817080ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002A0268(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(4, ctx->GetS32(16) + 684);
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        ctx->SetS32(5, 2);
        // Stores 0x004D0000 − 6512 = 0x004CE690 at object+768; the same value is later written at
        // object+400.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 768u, ctx->GetU32(2));
        ctx->SetU64(31, 2817108ul);
        // Only bit 0 of the second argument is kept. It is parked at sp+0 after the next call and
        // read back at the end.
        ctx->SetU64(19, ctx->GetU64(19) & 1ul);
        sub_00261698(ctx, ram);
        // While sub_00261698(field, 2) runs on object+684, +680, +676, +672 and +668, registers
        // 17–23 and 30 are loaded with object addresses used after the loop.
        ctx->SetS32(23, ctx->GetS32(16) + 404);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(19));
        ctx->SetS32(4, ctx->GetS32(16) + 680);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 2817132ul);
        ctx->SetS32(30, ctx->GetS32(16) + 256);
        sub_00261698(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(16) + 316);
        ctx->SetS32(4, ctx->GetS32(16) + 676);
        ctx->SetU64(31, 2817148ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(16) + 312);
        ctx->SetS32(4, ctx->GetS32(16) + 672);
        ctx->SetU64(31, 2817164ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 308);
        ctx->SetS32(4, ctx->GetS32(16) + 668);
        ctx->SetU64(31, 2817180ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(16) + 304);
        ctx->SetS32(4, ctx->GetS32(16) + 580);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 580u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(6, ctx->GetS32(16) + 136);
        ctx->SetS32(21, ctx->GetS32(16) + 300);
        ctx->SetS32(22, ctx->GetS32(16) + 144);
        // Register 2 becomes 1 when the word at +580 is below the word at +584 (unsigned 64-bit
        // compare).
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        var c11 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
        if (!c11)
        {
            // The loop only steps register 3 by 2 until the test fails. Starting at 0 with a limit
            // of 5, it tests 2, 4 and 6 and exits with register 3 at 8.
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            bool again;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 2);
            }
            while (again);
        }
        // A nonzero word at object+580 is passed to sub_003C0540, and sub_00279E18(object+404, 2)
        // follows.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 2817268ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 2817280ul);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(3) + -6512);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 2817304ul);
        // Register 30 holds object+256, so this store lands at object+400.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 144u, ctx->GetU32(2));
        // sub_00261698(field, 2) now covers object+316, +312, +308, +304 and +300, followed by
        // sub_002E86B8(field, 2) on object+144.
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2817316ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2817328ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2817340ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 2817352ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 2817364ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        // Reloads object+136, which was parked at sp+4, for the last sub_002E86B8 call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(31, 2817376ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // Stores the exit value 0x004C0000 − 2192 = 0x004BF770 at object+132.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // The flag parked at sp+0 decides whether sub_003C0480 runs on the object; register 16
        // still holds the object address at this point.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            // Register 16 is restored on both paths, only after its last use as an argument.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        else
        {
            ctx->SetU64(31, 2817408ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Register 31 comes back from the frame, so OnReturn receives the caller's return address,
        // not any value set by the calls above.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
