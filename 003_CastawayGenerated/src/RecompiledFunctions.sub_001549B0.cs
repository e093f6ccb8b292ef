/*
 * Drives per-call work on the object passed in the second argument register (r5, kept in r18),
 * using the object in the first argument register (r4, kept in r20) as the target of most calls. A
 * word at object+76 gates everything, and bits of the flag byte at object+396 choose between two
 * paths. When bit 0 is clear, the function mainly does two table calls and helper calls. When bit
 * 0 is set, it builds a difference vector between points taken from object+32 and object+400 and
 * sorts it into one of four sign cases. Each case writes offset points into two stack buffers
 * before the shared calls run. Every path ends at one epilogue that restores the saved registers
 * and the stack pointer and then hands the saved return address to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works entirely on guest state: integer registers go through ctx Get/Set by index, floats
    /// through F and FpuBits, and memory through Ps2Memory at addresses relative to ram. Arguments
    /// follow the MIPS convention the code keeps: r4–r8 carry integer arguments, F12 carries a
    /// float argument, r2 holds the result, r29 is the stack pointer and r31 the return address
    /// that each call site sets before calling.
    /// </summary>
    public static unsafe void sub_001549B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the function returns at
        // once, before the frame is built or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x001549B0u, ctx, ram)) return;
        // Opens a 448-byte frame. Offsets 288–432 hold the saved callee registers, and 64–264 hold
        // the local vectors and buffers used below. The matching +448 at the end must stay equal
        // to this amount.
        ctx->SetS32(29, ctx->GetS32(29) + -448);
        // Saves r18 and r20 before overwriting them with copies of the arguments; the epilogue
        // reloads every slot saved here from the same offsets.
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 384u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 352u, ctx->GetVec(20));
        // Adding r0, which is always zero, is a plain register copy: r18 keeps the second argument
        // for the whole function.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 416u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 400u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 368u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 336u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 320u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 304u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + 288u, ctx->GetVec(30));
        // The return address is saved as 64 bits and F20 as raw 32 bits, because the calls below
        // overwrite both; the epilogue restores them before returning.
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29) + 272u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 432u, ctx->GetFpuBits(20));
        // A zero word at object+76 skips the entire body and jumps straight to the epilogue at L9,
        // so none of the calls below happen.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 76u));
        var bcond1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // r20 keeps the first argument; it becomes the a0 of most later calls.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        if (!bcond1)
        {
            ctx->SetS32(2, 4784128);
            // A zero word at 0x490000+8332 skips only the sub_00178828 call; the rest of the body
            // still runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 8332u));
            var bcond2 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            if (!bcond2)
            {
                // Passes the word stored at 0x490000+8168 as a1 and the object as a2; the same
                // global word is read again later for the table calls.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 8168u));
                ctx->SetU64(31, 0x00154A0Cu);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00178828(ctx, ram);
            }
            // r21 (later also r23) points at object+32. The two floats there are copied to sp+64
            // and sp+68, and sp+72 is zeroed, forming a three-float vector with a zero third
            // component.
            ctx->SetS32(21, ctx->GetS32(18) + 32);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 32u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 4u));
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            // Calls sub_003DB6D0 with a0 = sp and a1 = sp+64, the vector just built. r16 is left
            // pointing at sp+64, and the bit-0-set path writes through r16+4 and r16+8 on that
            // basis.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 72u, ctx->GetU32(0));
            ctx->SetU64(31, 0x00154A38u);
            // r19 and r22 both point at object+400, a second point used alongside the one at
            // object+32.
            ctx->SetS32(19, ctx->GetS32(18) + 400);
            sub_003DB6D0(ctx, ram);
            ctx->SetU64(23, ctx->GetU64(21) + ctx->GetU64(0));
            // Bit 0 of the flag byte at object+396 picks the path. Clear runs the table-call path
            // just below; set jumps to the vector path starting at the constant loads further
            // down.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram,ctx->GetU32(18) + 396u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            var bcond3 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bcond3)
            {
                // Builds the address 0x510000 + 19376 + 200 = 0x514C78 in steps and passes it to
                // sub_0034E178; the same sum is formed again before the second call to
                // sub_0034E178.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(4, ctx->GetS32(4) + 19376);
                ctx->SetU64(31, 0x00154A5Cu);
                ctx->SetS32(4, ctx->GetS32(4) + 200);
                sub_0034E178(ctx, ram);
                // Keeps the result of sub_0034E178 in r16, because it becomes a3 of both
                // sub_00159928 calls.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // A nonzero word at object+488 enables the two sub_00159928 calls. Each call gets
                // a0 = r20, a1 = object, a2 = a constant, a3 = the saved result and a4 = sp.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 488u));
                var bcond4 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!bcond4)
                {
                    // The constant is made from a high half set first and a low half ORed in; the
                    // same pair is used again for the later sub_00159928 call.
                    ctx->SetS32(6, -266403840);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(6) | 0x0000ADBCul);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00154A84u);
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00159928(ctx, ram);
                    // The second call builds a different constant the same way, and it reloads a0,
                    // a1, a3 and a4 because the first call may have changed those registers.
                    ctx->SetS32(6, 26542080);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(6) | 0x00000A92ul);
                    ctx->SetU64(31, 0x00154AA0u);
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00159928(ctx, ram);
                }
                // Reloads the flag byte and tests bit 1, for example 0x02 >>> 1 = 1 and & 1 = 1,
                // so the work below runs; with a byte of 0x01 the result is 0 and the function
                // returns.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram,ctx->GetU32(18) + 396u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                var bcond5 = (ctx->GetU64(2) == ctx->GetU64(0));
                // The saved r16 is reloaded before the branch, so jumping to L10 skips only the
                // reload that L9 would repeat; the fall-through path then reuses r16 as a scratch
                // register.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 416u));
                if (bcond5) goto L10;
                // Clears the words at r20+268 and r20+272 before the record copy and the table
                // call.
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 268u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 272u, ctx->GetU32(0));
                // Bit 5 of the flag byte selects a 12-byte record: set gives 0x510000 − 21520 =
                // 0x50ABF0, clear gives 0x510000 − 21552 = 0x50ABD0.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram,ctx->GetU32(18) + 396u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                var bcond6 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!bcond6)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -21520);
                }
                else
                {
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(2, ctx->GetS32(2) + -21552);
                }
                // The left/right load pair reads 8 bytes without an alignment requirement. The
                // word at +8 completes the record, and the three pieces are written to r20+28
                // through r20+39 with the matching unaligned store pair.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(20) + 35u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(20) + 28u);
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 36u, ctx->GetU32(4));
                // r16 is set to the base 0x490000 so that later reads of the global word at +8168
                // can use it directly.
                ctx->SetS32(3, 4784128);
                ctx->SetS32(5, ctx->GetS32(20) + 28);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 8168u));
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                // Table call: the object stored in the global word holds a table pointer at +96.
                // The table entry at +368/+372 gives a sign-extended 16-bit adjustment, which is
                // added to the object pointer to form a0, and the address that is called. a1 is
                // r20+28, the record just copied.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6) + 96u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 368u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 372u));
                var r2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00154B1Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r2, ctx, ram);
                // Copies 8 bytes from object+448 to sp+64, reusing that scratch area; the first
                // word of the copy is then read as a pointer.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 464u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 455u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 448u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
                // If the word at object+464 is nonzero, a2 is the word at offset 12 of the copied
                // pointer. Otherwise a2 is a constant built from two halves.
                var bcond8 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                if (!bcond8)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 12u));
                }
                else
                {
                    ctx->SetS32(6, 1668022272);
                    ctx->SetU64(6, ctx->GetU64(6) | 0x000094C0ul);
                }
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00154B54u);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // sub_00178A58 returns its result in r2; zero sends control to L9, which skips the
                // second table call and the call to sub_001553E0.
                sub_00178A58(ctx, ram);
                var bcond10 = (ctx->GetU64(2) == ctx->GetU64(0));
                // The global word is read before the branch so that it is ready as the object for
                // the second table call.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 8168u));
                if (bcond10) goto L9;
                // The second table call uses the entry at +304/+308 of the same table, with the
                // same adjustment rule and a fixed a1 of 8.
                ctx->SetS32(5, 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6) + 96u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 304u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 308u));
                var r6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00154B74u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r6, ctx, ram);
                // Calls sub_001553E0 with a0 = r20, a1 = the global word read again (the table
                // call may have changed it) and a2 = object+32.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 8168u));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00154B84u);
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                sub_001553E0(ctx, ram);
                // Restores r16 here so that the jump to L10 skips the duplicate restore at L9.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 416u));
                goto L10;
            }
            // Bit 0 set: two float constants are loaded through r1. One is stored at sp+64 and
            // sp+68 (via r16+4) and the other at sp+72 (via r16+8), replacing the copied position.
            ctx->SetS32(1, 1040187392);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(17, ctx->GetS32(29) + 80);
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000CCCDul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x00154BB8u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
            // sub_003DB680 is called on a0 = sp+80 here and on sp+144 next. Those two buffers are
            // the a0 of every later sub_003DB6D0 and sub_003DBC28 call on this path.
            sub_003DB680(ctx, ram);
            // F20 is set to the zero bit pattern, +0.0. Some sign cases below overwrite it with
            // their own constant, and L5 tests it against zero.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(29) + 144);
            ctx->SetU64(31, 0x00154BC8u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 208);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00154BD8u);
            ctx->SetS32(6, 1);
            // sub_00152390 fills a three-float output: first at sp+208 for the point at object+32,
            // then at sp+224 for the point at object+400, both with a2 = 1.
            sub_00152390(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 224);
            ctx->SetU64(31, 0x00154BE8u);
            ctx->SetS32(6, 1);
            sub_00152390(ctx, ram);
            // Forms the difference sp+208 − sp+224 component by component, stores it at
            // sp+240..248, and takes its length. For example, a difference of (3, 4, 0) gives
            // sqrt(9 + 16 + 0) = 5.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 208u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 224u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 212u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 228u));
            ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 216u));
            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 232u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 240u, ctx->GetFpuBits(6));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 244u, ctx->GetFpuBits(5));
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 248u, ctx->GetFpuBits(4));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // A length equal to zero skips the scaling, which avoids a division by zero; the
            // unscaled difference stays at sp+240. r30 keeps sp+144 across the calls below.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            var bcond12 = (ctx->Cop1Condition != false);
            ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0));
            if (!bcond12)
            {
                // Divides a constant by the length and multiplies each component by the quotient,
                // overwriting sp+240..248 with the scaled vector.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 248u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 240u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 244u, ctx->GetFpuBits(0));
            }
            // Classifies by the signs of x (sp+240) and y (sp+244). If both are exactly zero,
            // control goes to L4, which does the same work as the first sign case.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 240u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
            var bcond13 = (ctx->Cop1Condition == false);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            if (!bcond13)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 244u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                var bcond14 = (ctx->Cop1Condition != false);
                if (bcond14)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 400u));
                    goto L4;
                }
            }
            // First case, 0 ≤ x and 0 < y. sp+80 receives the point at object+400 minus the vector
            // at sp+64/68, and sp+144 receives the point at object+32 plus it. The third component
            // is sp+72 in both, and F20 stays zero.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[1]);
            var bcond15 = (ctx->Cop1Condition == false);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 244u));
            if (!bcond15)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                var bcond16 = (ctx->Cop1Condition == false);
                ctx->SetS32(16, ctx->GetS32(29) + 256);
                if (!bcond16)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 400u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(22) + 4u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x00154CECu);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(0));
                    sub_003DB6D0(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 32u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(23) + 4u));
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x00154D20u);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(0));
                    sub_003DB6D0(ctx, ram);
                    goto L5;
                }
            }
            // Second case, x < 0 and 0 ≤ y. For example, x = −0.5 and y = 0.3 fail the first test
            // and land here.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
            var bcond17 = (ctx->Cop1Condition == false);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 244u));
            if (!bcond17)
            {
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                var bcond18 = (ctx->Cop1Condition == false);
                ctx->SetS32(16, ctx->GetS32(29) + 256);
                if (!bcond18)
                {
                    // Sets F20 to this case's constant. sp+80 gets (p400.x + v.x, p400.y − v.y)
                    // and then sp+144 gets (p32.x − v.x, p32.y + v.y), with the final store and
                    // call done at L3.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19)));
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    ctx->SetS32(1, 1070137344);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBul);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 0x00154D90u);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(1));
                    sub_003DB6D0(ctx, ram);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 4u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21)));
                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                    goto L3;
                }
            }
            // Third case, x ≤ 0 and y < 0. Both components are added at object+400 and subtracted
            // at object+32, with its own F20 constant, and the code finishes through L2.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
            var bcond20 = (ctx->Cop1Condition == false);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 244u));
            if (!bcond20)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                var bcond21 = (ctx->Cop1Condition == false);
                ctx->SetS32(16, ctx->GetS32(29) + 256);
                if (!bcond21)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19)));
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                    ctx->SetS32(1, 1078525952);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBul);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 0x00154E18u);
                    Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(1));
                    sub_003DB6D0(ctx, ram);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 4u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21)));
                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    goto L2;
                }
            }
            // Fourth case, 0 < x and y ≤ 0. If no test matches, for example when a component is
            // NaN, control goes to L5 with no buffers written and F20 still zero.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            var bcond23 = (ctx->Cop1Condition == false);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 244u));
            if (bcond23) goto L5;
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
            var bcond24 = (ctx->Cop1Condition == false);
            ctx->SetS32(16, ctx->GetS32(29) + 256);
            if (bcond24) goto L5;
            // Writes sp+80 as (p400.x − v.x, p400.y + v.y) with its own F20 constant, then
            // prepares sp+144 as (p32.x + v.x, p32.y − v.y) through L2.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(19)));
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->SetS32(1, 1083572224);
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000CBE4ul);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x00154EA0u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(1));
            sub_003DB6D0(ctx, ram);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21) + 4u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(21)));
            ctx->SetS32(4, ctx->GetS32(29) + 144);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // Shared tail for the third and fourth cases: loads the third component and subtracts
            // v.y from p32.y before the store at L3.
            L2:;
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
            // Writes the point prepared in F0/F3/F2 to sp+256 and passes it as a1 to sub_003DB6D0,
            // with a0 = sp+144 already set by the case that jumped here.
            L3:;
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x00154ED4u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(3));
            sub_003DB6D0(ctx, ram);
            goto L5;
            // Reached only when x and y are both zero. F1 already holds the float at object+400,
            // and the steps repeat those of the first sign case.
            L4:;
            ctx->SetS32(16, ctx->GetS32(29) + 256);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(22) + 4u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x00154F10u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(0));
            sub_003DB6D0(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 32u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(23) + 4u));
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 68u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 72u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 264u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 256u, ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x00154F44u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(29) + 260u, ctx->GetFpuBits(0));
            sub_003DB6D0(ctx, ram);
            // When F20 is still zero, which is the case after the first case, the zero-vector case
            // and the no-match path, the two sub_003DBC28 calls are skipped.
            L5:;
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(4, 5308416);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00154F68u);
                // F20 is passed in F12 as the float argument of each sub_003DBC28 call, once for
                // the sp+80 buffer and once for the sp+144 buffer; it is copied again because the
                // first call may change F12.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_003DBC28(ctx, ram);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x00154F74u);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                sub_003DBC28(ctx, ram);
                ctx->SetS32(4, 5308416);
            }
            // Completes 0x510000 + 19376 + 200 = 0x514C78 from the high half set on either branch
            // and calls sub_0034E178, whose result becomes a3 of the next sub_00159928 call.
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            ctx->SetU64(31, 0x00154F84u);
            ctx->SetS32(4, ctx->GetS32(4) + 200);
            sub_0034E178(ctx, ram);
            // Unlike the bit-0-clear path, these two sub_00159928 calls always run here. a4 is
            // sp+80 for the first and sp+144 for the second, and the second call gets the fixed
            // address 0x510000 − 21536 = 0x50ABE0 as a3.
            ctx->SetS32(6, -266403840);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00154FA0u);
            ctx->SetU64(6, ctx->GetU64(6) | 0x0000ADBCul);
            sub_00159928(ctx, ram);
            ctx->SetS32(7, 5308416);
            ctx->SetS32(6, 26542080);
            ctx->SetS32(7, ctx->GetS32(7) + -21536);
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00154FC0u);
            ctx->SetU64(6, ctx->GetU64(6) | 0x00000A92ul);
            sub_00159928(ctx, ram);
            // Repeats the clearing, the bit-5 record copy into r20+28 and the +368/+372 table call
            // that the bit-0-clear path performs.
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 268u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 272u, ctx->GetU32(0));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram,ctx->GetU32(18) + 396u));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            var bcond27 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!bcond27)
            {
                ctx->SetS32(2, ctx->GetS32(2) + -21520);
            }
            else
            {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(2, ctx->GetS32(2) + -21552);
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(20) + 35u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(20) + 28u);
            Ps2Memory.Write32(ctx, ram,ctx->GetU32(20) + 36u, ctx->GetU32(4));
            ctx->SetS32(3, 4784128);
            ctx->SetS32(5, ctx->GetS32(20) + 28);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 8168u));
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 368u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 372u));
            var r18 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00155028u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r18, ctx, ram);
            // Bits 2 and 3 of the flag byte choose what happens before sub_001550D0. For example,
            // 0x08 has bit 2 clear and bit 3 set, so it takes the sub_00178A58 call with the
            // constant a2.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram,ctx->GetU32(18) + 396u));
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            var bcond29 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 3);
            if (!bcond29)
            {
                // Bit 2 set: copies 8 bytes from object+448 to sp+256 and passes the word at
                // offset 12 of the copied pointer as a2 to sub_00178A58.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 455u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 448u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 263u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 256u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 256u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 12u));
            }
            else
            {
                // Bit 2 clear and bit 3 clear: control jumps straight to L8, so sub_001550D0 runs
                // without sub_00178A58 being called.
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                var bcond31 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, 1668022272);
                if (bcond31) goto L8;
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | 0x000094C0ul);
            }
            ctx->SetU64(31, 0x00155080u);
            // A zero result from sub_00178A58 skips sub_001550D0 and goes to the epilogue.
            sub_00178A58(ctx, ram);
            var bcond32 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (bcond32) goto L9;
            // Calls sub_001550D0 with a0 = r20, a1 = the global word at 0x490000+8168, a2 =
            // object+400 and a3 = object+32.
            L8:;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 8168u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0015509Cu);
            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
            sub_001550D0(ctx, ram);
        }
        // L9 restores r16 for paths that have not restored it yet; L10 is the entry for paths that
        // already did.
        L9:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 416u));
        L10:;
        // Reloads each register saved in the prologue from its same offset. The stack pointer is
        // moved back last, because every reload is addressed relative to it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29) + 272u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 432u));
        ctx->SetS32(29, ctx->GetS32(29) + 448);
        // Control returns through the dispatcher to the address restored into r31, not by a direct
        // C# return to the caller's code.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
