/*
 * Runs one guest routine against a CpuContext and guest RAM, keeping its values in context
 * registers and a 368-byte frame below register 29. Using the object passed in register 4, it
 * reads a 16-bit mode value and two floats through helper calls, fills a 16-byte area at sp+80 by
 * one of three call sequences, and adds mode-dependent offsets to it. It then passes the frame
 * base sp+0 to three helpers, swaps the first two words of each of four 16-byte rows there, and
 * hands those rows to a call through the object's own function table. Next it makes a table call
 * for each node of a list hung off object+1392. If the record chain from object+912 reaches a
 * record of type 0 or 1, it transforms that record's point, and for type 1 also a direction, by
 * the 4x4 rows copied from object+272 and writes the results into the object found at object+1408.
 * All paths after the dispatch check reach one epilogue that reloads the saved registers and
 * returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in ctx registers, not C# parameters: register 4 carries the object
    /// this routine works on, and register 29 is the guest stack pointer. The method returns
    /// nothing itself; everything it produces goes to guest RAM or stays in ctx registers.
    /// </summary>
    public static void sub_00334CD0(CpuContext* ctx, byte* ram)
    {
        // Try recompiled dispatch first
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3362000u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xFFFFFE90));
        (*ctx).SetS32(5, 1);
        // Prologue: register 29 has just moved down by 368 bytes, since 0xFFFFFE90 is -368 as a
        // 32-bit int. The 128-bit registers 16 to 22 are saved at frame offsets 224 to 320, the
        // return address at 208, and FPU registers 20 to 23 at 336 to 360. The epilogue reloads
        // each one from the same offset, so changing an offset here means changing it there too.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(304), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(256), (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(240), (*ctx).GetVec(21));
        // Register 21 was saved at offset 240 just above, so it is free to take a copy of register
        // 4, the object pointer, which it then holds for the whole routine. Adding register 0,
        // which is always zero, is how a plain register copy is written throughout.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(344), (*ctx).GetFpuBits(21));
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(336), (*ctx).GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(320), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(272), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(224), (*ctx).GetVec(22));
        // Register 31 is saved because every call below loads it with a new value first, in the
        // way a return address is set.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(208), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(360), (*ctx).GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(352), (*ctx).GetFpuBits(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(288), (*ctx).GetVec(18));
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(912)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(1264)));
        (*ctx).SetS32(17, (*ctx).GetS32(18) + 132);
        (*ctx).SetS32(1, 1061748736);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)4059u);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(56)));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3362100);
        (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(52)));
        // Before this call, register 18 holds the word at object+912 and register 2 the word at
        // object+1264. FPU 22 and FPU 23 hold the floats at offsets 52 and 56 of that second
        // record. FPU 20 holds a constant built from a high part with a 16-bit low part OR-ed in.
        // The arguments are register 4 = register 18 + 132 and register 5 = 1.
        sub_00215868(ctx, ram);
        (*ctx).SetS32(20, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0))));
        // Register 2 is now the call's result, and the signed 16-bit value at its offset 0 has
        // gone to register 20 as the mode used much further down. The zeroed words at sp+64 and
        // sp+68 are the default float pair that some branches below overwrite.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(68), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(64), (*ctx).GetU32(0));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(20));
        (ctx)->F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(232)));
        (*ctx).SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(20))));
        // The record at register 18 + 232 supplies a signed halfword at offset 20 that picks one
        // of the ways to fill sp+80. FPU 21 = FPU 0, the mode converted to float, times the
        // constant in FPU 20. It is computed before the branch, so the zero case has it too, and
        // it is later passed in FPU 12.
        bool bnel_cmp = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
        (ctx)->F[21] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[20]);
        if (bnel_cmp)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(80)));
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(24))));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(28)));
            (*ctx).SetU64(31, 3362160);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            // Table call: the record at register 18 + 80 gives a signed 16-bit adjustment at
            // offset 24 and a function address at offset 28. The adjustment is added to register
            // 18 to form the first argument, and CallIndirect runs the code registered for that
            // address. Its result in register 2 is kept in register 16.
            Castaway.Core.RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(320)));
            (*ctx).SetU64(31, 3362180);
            (*ctx).SetS32(5, 1);
            // This is the same helper with the same arguments, register 18 + 132 and 1, but the
            // mode in register 20 is now re-read from this call's result and replaces the first
            // value. Register 17 already holds the word at offset 320 of the table call's result.
            sub_00215868(ctx, ram);
            (*ctx).SetS32(20, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0))));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // When offset 320 held zero, the table call's result itself becomes the first node of
            // the chain walked through offset 316 below. If that result is also zero, the loop is
            // skipped.
            if ((*ctx).GetU64(17) == (*ctx).GetU64(0)) (*ctx).SetU64(17, (*ctx).GetU64(16));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(20));
            (ctx)->F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 3362212);
            (ctx)->F[21] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[20]);
            // FPU 21 is recomputed from the new mode before this call, which receives register 16.
            // Its result in register 2, zero or not, decides between the two inner sequences.
            sub_00250660(ctx, ram);
            bool bnel_cmp1 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 80);
            // Zero result: sp+80 is cleared, sp+96 is filled from register 18 by sub_00253ED0,
            // sub_0034D2C8 gets sp+80 and sp+96, and sp+96 then goes to sub_00248BE0 with 2.
            // Register 22 keeps sp+80 because register 16 is reused inside the loop.
            if (!bnel_cmp1)
            {
                (*ctx).SetS32(19, (*ctx).GetS32(29) + 96);
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // These four stores clear sp+80 through sp+92. They are interleaved with the
                // argument setup but all complete before the calls that receive sp+80.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(92), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(88), (*ctx).GetU32(0));
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84), (*ctx).GetU32(0));
                (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362256);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetU32(0));
                sub_00253ED0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362268);
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                sub_0034D2C8(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362280);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                // From here register 18 no longer holds the word from object+912; it becomes
                // sp+64, the second argument to sub_0034D400 at the end of this branch. The loop
                // runs only when register 17 is non-zero.
                bool beq_cmp = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
                (*ctx).SetS32(18, (*ctx).GetS32(29) + 64);
                if (!beq_cmp)
                {
                    (*ctx).SetU64(16, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    bool bne_cmp;
                    // Walks records linked through the word at offset 316. For each node,
                    // sub_00253ED0 fills sp+96 from it, sub_00338180 gets sp+80 and sp+96, and
                    // sub_00248BE0 gets sp+96 and 2. The loop ends on the first zero link.
                    do
                    {
                        (*ctx).SetU64(31, 3362304);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00253ED0(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3362316);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00338180(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3362328);
                        (*ctx).SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(316)));
                        // The link is tested after the three calls, so every node, including the
                        // last one, is processed once. The copy into register 5 that follows feeds
                        // the next pass.
                        bne_cmp = ((*ctx).GetU64(17) != (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    } while (bne_cmp);
                }
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362352);
                (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                // sub_0034D400 gets sp+80 and sp+64. In this branch nothing here writes sp+64 or
                // sp+68, so they hold the zeros stored earlier unless a callee changed them.
                sub_0034D400(ctx, ram);
            }
            else
            {
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362376);
                (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Non-zero result: sp+80 is filled from the record pointer that register 18 still
                // holds, and is then passed alone to sub_00248A90. The float that call leaves in
                // FPU 0 is parked in FPU 20, whose constant is no longer needed because FPU 21 was
                // already computed from it.
                sub_00253ED0(ctx, ram);
                (*ctx).SetU64(31, 3362384);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_00248A90(ctx, ram);
                (*ctx).SetS32(17, (*ctx).GetS32(29) + 112);
                (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362404);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // The same fill is repeated into sp+112, which then goes alone to sub_00248AA8.
                sub_00253ED0(ctx, ram);
                (*ctx).SetU64(31, 3362412);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248AA8(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 2);
                // The floats left by sub_00248A90 and sub_00248AA8 become the pair at sp+64 and
                // sp+68. Later they are added to the mode offsets.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(64), (*ctx).GetFpuBits(20));
                (*ctx).SetU64(31, 3362432);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(68), (*ctx).GetFpuBits(0));
                sub_00248BE0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3362444);
                (*ctx).SetS32(5, 2);
                // sp+112 and then sp+80 each go to sub_00248BE0 with 2, in that order.
                sub_00248BE0(ctx, ram);
            }
        }
        else
        {
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 80);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3362468);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Zero halfword case: sp+80 is filled from register 18, then sub_00248A00 gets sp+128
            // as its first argument and sp+80 as its second.
            sub_00253ED0(ctx, ram);
            (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 128);
            (*ctx).SetU64(31, 3362484);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00248A00(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // The Left/Right load pair at +135 and +128 reads the eight bytes at sp+128 into
            // register 2, whatever their alignment. The store pair at +71 and +64 writes them to
            // sp+64, so the first two words at sp+128 become the float pair at sp+64 and sp+68.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(135));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(128));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(71));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(64));
            (*ctx).SetU64(31, 3362512);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
        }
        (*ctx).SetU64(31, 3362520);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Every sequence above leaves register 22 = sp+80. The frame base sp+0 goes to
        // sub_003DB680 and then to sub_003DB990, which also gets FPU 21 copied into FPU 12.
        sub_003DB680(ctx, ram);
        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(21));
        (*ctx).SetU64(31, 3362532);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        sub_003DB990(ctx, ram);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        (*ctx).SetS32(2, 2);
        // Mode selection on register 20, with FPU 2 and FPU 3 both starting at zero, the bits of
        // register 0. Mode 2 puts one constant in FPU 3 and mode 4 the same constant in FPU 2.
        // Mode 6 puts a second constant in FPU 3 and mode 0 that one in FPU 2. Any other value
        // leaves both zero.
        bool beq_cmp1 = ((*ctx).GetU64(20) == (*ctx).GetU64(2));
        (*ctx).SetFpuBits(3, (*ctx).GetFpuBits(2));
        if (beq_cmp1)
        {
            (*ctx).SetS32(1, -1092222976);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)26214u);
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(64)));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(20) < (long)3 ? 1 : 0));
            // Register 2 is 1 when register 20 < 3 as signed 64-bit values. A zero here means
            // register 20 is 3 or more, so only 4 and 6 are tested on this side. Example: mode 5
            // gives 0, fails both tests and keeps both offsets zero.
            bool beql_cmp = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (beql_cmp)
            {
                (*ctx).SetS32(2, 4);
                if ((*ctx).GetU64(20) == (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(1, -1092222976);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)26214u);
                    (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(64)));
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
                else
                {
                    (*ctx).SetS32(2, 6);
                    // When the mode is neither 4 nor 6, the float at sp+64 is loaded anyway, so
                    // every branch reaches the sums below with FPU 1 set.
                    bool beql_cmp2 = ((*ctx).GetU64(20) == (*ctx).GetU64(2));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(64)));
                    if (beql_cmp2)
                    {
                        (*ctx).SetS32(1, 1055260672);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)26214u);
                        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
            }
            else
            {
                // Here register 20 is below 3 and not 2. Only 0 gets an offset, so 1 and negative
                // modes get none.
                bool beql_cmp1 = ((*ctx).GetU64(20) == (*ctx).GetU64(0));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(64)));
                if (beql_cmp1)
                {
                    (*ctx).SetS32(1, 1055260672);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)26214u);
                    (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                }
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            }
        }
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(68)));
        (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[22]);
        // The three words at sp+80 are rebuilt. sp+80 = float at sp+64 + FPU 22 (record offset 52)
        // + FPU 3, sp+84 = float at sp+68 + FPU 23 (record offset 56) + FPU 2, and sp+88 = 0. So
        // mode 2 offsets only the first sum and mode 4 only the second.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(88), (*ctx).GetU32(0));
        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[23]);
        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[3]);
        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[2]);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetFpuBits(1));
        (*ctx).SetU64(31, 3362720);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84), (*ctx).GetFpuBits(0));
        // Register 4 = sp+0 was set in every mode branch, and register 5 = register 22 = sp+80.
        sub_003DBDE0(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, 3);
        bool bgez_cmp;
        // Swaps the first two words of each 16-byte row at sp+0, sp+16, sp+32 and sp+48. Register
        // 3 is decremented before its test: 3 becomes 2, 1, 0 and then -1, which ends the loop
        // after four passes. Register 2 advances 16 bytes per pass.
        do
        {
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)(4), (*ctx).GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)(0), (*ctx).GetFpuBits(0));
            bgez_cmp = ((*ctx).GetS64(3) >= 0);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
        } while (bgez_cmp);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(0)));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(128))));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(132)));
        (*ctx).SetU64(31, 3362780);
        (*ctx).SetS32(4, (*ctx).GetS32(21) + (*ctx).GetS32(4));
        // Table call on the object itself. Its first word points to a table whose signed halfword
        // at 128 is added to the object pointer to form register 4, and whose word at 132 is the
        // target. sp+0 is passed in register 5.
        Castaway.Core.RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(1392)));
        // A zero word at object+1392 skips the list walk. Both paths then load register 16 from
        // object+1408.
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(1408)));
        }
        else
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
            // Register 16 is the current node and register 6 the object at the node's offset 0.
            // That object gets a table call through the entry at 360 and 364 of its own table,
            // with the word at object+912 as its second argument. The next node's address is read
            // from offset 8.
            while (true)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(912)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0)));
                (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(360))));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(364)));
                (*ctx).SetU64(31, 3362824);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
                // The loop stops at the first zero link, and only then is register 6 reloaded, so
                // each object is called exactly once.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
            }
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(1408)));
        }
        // Register 16 = word at object+1408. If it is zero, or the chain object+912, +232, +192,
        // +52 ends in zero, nothing more happens and only saved register 16 is reloaded. Each
        // branch reloads it separately because register 16 is in use until then.
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320)));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(912)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(232)));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(192)));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(52)));
            // Register 6 is the record read at offset 52 at the end of that chain, and its type
            // and vectors drive everything below.
            if ((*ctx).GetU64(6) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320)));
            }
            else
            {
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(21) + (uint)(272)));
                (*ctx).SetS32(4, (*ctx).GetS32(21) + 272);
                // Copies the 64 bytes at object+272 to sp+144 as four rows. The math below reads
                // row r, column c at sp+144 + 16r + 4c.
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(144), (*ctx).GetVec(3));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(4) + (uint)(16)));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(160), (*ctx).GetVec(2));
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(4) + (uint)(32)));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(176), (*ctx).GetVec(3));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(4) + (uint)(48)));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(192), (*ctx).GetVec(2));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0)));
                // The word at the record's offset 0 picks the update. 0 transforms one point and
                // calls sub_00193800, 1 transforms a point and a direction stored in the target,
                // and any other value changes nothing. Register 2 = 1 is set first so that the
                // type-1 test can compare against it.
                bool bne_cmp1 = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
                (*ctx).SetS32(2, 1);
                // Type 0: the point (x, y, z) at record offsets 12, 16 and 20 is multiplied as a
                // row vector by the rows at sp+144, with row 3 added as a translation. So out.x =
                // x*m00 + y*m10 + z*m20 + m30, and out.y and out.z use columns 1 and 2 the same
                // way.
                if (!bne_cmp1)
                {
                    (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(12)));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(16)));
                    (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(144)));
                    (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(160)));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(148)));
                    (ctx)->F[2] = Ps2Float.Mul((ctx)->F[10], (ctx)->F[2]);
                    (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(164)));
                    (ctx)->F[6] = Ps2Float.Mul((ctx)->F[11], (ctx)->F[6]);
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(152)));
                    (ctx)->F[1] = Ps2Float.Mul((ctx)->F[10], (ctx)->F[1]);
                    (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(168)));
                    (ctx)->F[5] = Ps2Float.Mul((ctx)->F[11], (ctx)->F[5]);
                    (ctx)->F[0] = Ps2Float.Mul((ctx)->F[10], (ctx)->F[0]);
                    (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(20)));
                    (ctx)->F[3] = Ps2Float.Mul((ctx)->F[11], (ctx)->F[3]);
                    (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(176)));
                    (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(180)));
                    (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[6]);
                    (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(184)));
                    (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[5]);
                    (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                    (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(192)));
                    (ctx)->F[4] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[4]);
                    (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(196)));
                    (ctx)->F[8] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[8]);
                    (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(200)));
                    (ctx)->F[9] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[9]);
                    // The untransformed point is kept at sp+96 to sp+104, beside the result at
                    // sp+80.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(96), (*ctx).GetFpuBits(10));
                    (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[4]);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(100), (*ctx).GetFpuBits(11));
                    (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(104), (*ctx).GetFpuBits(7));
                    (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[9]);
                    (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                    (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[6]);
                    (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[5]);
                    // The result lands at sp+80, +84 and +88. Example: if the first three rows are
                    // the identity and row 3 is (5, 0, 0), the point (1, 2, 3) becomes (6, 2, 3).
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(88), (*ctx).GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(31, 3363104);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84), (*ctx).GetFpuBits(1));
                    // sub_00193800 gets the target in register 4 and sp+80, the transformed point,
                    // in register 5. The target's own table entry at 80 and 84 is then called with
                    // the adjusted target pointer.
                    sub_00193800(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
                    (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(80))));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(84)));
                    (*ctx).SetU64(31, 3363124);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320)));
                }
                else
                {
                    bool beq_cmp2 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    // Type 1: register 2 = target+176 and register 3 = target+188 address the
                    // point and direction slots in the target.
                    if (beq_cmp2)
                    {
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(12)));
                        (*ctx).SetS32(2, (*ctx).GetS32(16) + 176);
                        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(16)));
                        (*ctx).SetS32(3, (*ctx).GetS32(16) + 188);
                        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(20)));
                        // The raw point from record offsets 12 to 20 is stored into target+176 to
                        // +184. x is then read back from target+176, while y and z are used
                        // straight from their registers.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(176), (*ctx).GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)(8), (*ctx).GetFpuBits(9));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)(4), (*ctx).GetFpuBits(7));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(176)));
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(144)));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(148)));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(152)));
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(160)));
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[1]);
                        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(164)));
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
                        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(168)));
                        (ctx)->F[5] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[5]);
                        (ctx)->F[4] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[4]);
                        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(176)));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(184)));
                        (ctx)->F[7] = Ps2Float.Mul((ctx)->F[7], (ctx)->F[8]);
                        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(180)));
                        (ctx)->F[6] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[6]);
                        (ctx)->F[3] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[3]);
                        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(192)));
                        (ctx)->F[9] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[10]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[5]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(196)));
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[7]);
                        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(200)));
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[6]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[9]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[5]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[4]);
                        // The point is transformed with the translation row, as in type 0, and
                        // moved to target+176. x and y go as one eight-byte copy and z as a
                        // separate word.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84), (*ctx).GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(88), (*ctx).GetFpuBits(0));
                        // The Left/Right load pair at +87 and +80 reads the eight bytes at sp+80
                        // whatever their alignment. The store pair at target+183 and +176 writes
                        // them to target+176.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(87));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(80));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(88)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + (uint)(183));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16) + (uint)(176));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(184), (*ctx).GetU32(4));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(24)));
                        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(32)));
                        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(28)));
                        // The direction (x, y, z) from record offsets 24, 28 and 32 goes to
                        // target+188 to +196. It is transformed by rows 0 to 2 only, with no row-3
                        // term, so the matrix's translation does not shift it.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(188), (*ctx).GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(4), (*ctx).GetFpuBits(6));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(8), (*ctx).GetFpuBits(9));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(188)));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(144)));
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(148)));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(152)));
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[1]);
                        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(160)));
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(164)));
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
                        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(168)));
                        (ctx)->F[7] = Ps2Float.Mul((ctx)->F[6], (ctx)->F[7]);
                        (ctx)->F[5] = Ps2Float.Mul((ctx)->F[6], (ctx)->F[5]);
                        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(176)));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(184)));
                        (ctx)->F[6] = Ps2Float.Mul((ctx)->F[6], (ctx)->F[8]);
                        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(180)));
                        (ctx)->F[4] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[4]);
                        (ctx)->F[3] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[3]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[7]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[5]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[6]);
                        (ctx)->F[9] = Ps2Float.Mul((ctx)->F[9], (ctx)->F[10]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[9]);
                        // Each transformed component is stored both at sp+96 and at sp+80. The
                        // sp+80 copy is moved to target+188 with the same eight-byte-plus-word
                        // pattern.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(96), (*ctx).GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84), (*ctx).GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(100), (*ctx).GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(88), (*ctx).GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(104), (*ctx).GetFpuBits(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(87));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(80));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(88)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + (uint)(195));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16) + (uint)(188));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(196), (*ctx).GetU32(4));
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(188)));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4)));
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[3], (ctx)->F[3]);
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(8)));
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[1]);
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[0]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[1]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[2], (ctx)->F[0]);
                        (ctx)->F[1] = Ps2Float.Sqrt((ctx)->F[1]);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                        (*ctx).Cop1Condition = Ps2Float.CompareEq((ctx)->F[1], (ctx)->F[0]);
                        // The length sqrt(x*x + y*y + z*z) of the stored direction is compared
                        // with zero, since FPU 0 takes register 0's bits. A zero length skips
                        // scaling, so the division never has a zero divisor. Otherwise each
                        // component is multiplied by a constant divided by the length. Example:
                        // (0, 3, 4) has length 5.
                        if ((*ctx).Cop1Condition)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
                        }
                        else
                        {
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                            (ctx)->F[2] = Ps2Float.Div((ctx)->F[2], (ctx)->F[1]);
                            (ctx)->F[0] = Ps2Float.Mul((ctx)->F[3], (ctx)->F[2]);
                            // The scaled components are written back in place at target+188, +192
                            // and +196, with register 3 still pointing at target+188.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(188), (*ctx).GetFpuBits(0));
                            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4)));
                            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(8)));
                            (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[2]);
                            (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(4), (*ctx).GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(8), (*ctx).GetFpuBits(0));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
                        }
                        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(80))));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(84)));
                        (*ctx).SetU64(31, 3363628);
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                        // Both type-1 outcomes end with the same table call through the target's
                        // entry at 80 and 84 that type 0 uses.
                        Castaway.Core.RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320)));
                    }
                    else
                    {
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320)));
                    }
                }
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(304)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(288)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(272)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(256)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(240)));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(224)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(208)));
        (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(360)));
        (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(352)));
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(344)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(336)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 368);
        // Epilogue: registers are reloaded from their prologue offsets, register 29 is moved back
        // up by 368, and control leaves through RuntimeDispatcher.OnReturn with the restored
        // register 31.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
