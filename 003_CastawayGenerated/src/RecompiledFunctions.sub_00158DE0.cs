// Auto-generated C# from PS2 MIPS
#pragma warning disable CS0219,CS0162,CS1718

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and two more arguments in registers 5 and 6, and makes three
    /// calls through function tables before calling sub_00178A58. A zero result from sub_00178A58
    /// ends the work; otherwise the function builds a grid. Two counts, from sub_001E4380 and
    /// sub_001E4378, are clamped and turned into a column count and a row count. Column data fills
    /// three stack arrays, then each row rewrites one field and is handed to a call through a
    /// function table.
    /// </summary>
    public static unsafe void sub_00158DE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the function returns before the stack
        // pointer is touched, so none of the frame setup or restore below runs.
        if (RuntimeDispatcher.CheckEntry(0x00158DE0, ctx, ram)) return;
        // Reserves a 3760-byte frame with this layout: offsets 3568 to 3759 hold saved registers,
        // 16 to 27 a 12-byte scratch triple, and 32 to 2047 an array of 16-byte entries. Offsets
        // 2048 to 3055 hold an array of 8-byte entries and 3056 to 3559 an array of words, so each
        // array has room for 126 entries.
        ctx->SetS32(29, ctx->GetS32(29) + -3760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3696, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3680, ctx->GetVec(17));
        // The first argument goes to register 16, the second to register 20 and the third to
        // register 19. These registers are preserved across calls, so the arguments stay available
        // after every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3664, ctx->GetVec(18));
        ctx->SetS32(17, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3648, ctx->GetVec(19));
        // Register 18 points at offset 28 of the first object, where the scratch triple is copied
        // and whose address the third table call receives.
        ctx->SetS32(18, ctx->GetS32(16) + 28);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3632, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3752, ctx->GetFpuBits(25));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3616, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3600, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)3584, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)3568, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3744, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3736, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3728, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3720, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)3712, ctx->GetFpuBits(20));
        // FPU register 25 gets a fixed bit pattern. It is reused as each value of the triple, as
        // the per-column step and as the second half of every odd 8-byte entry.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(25, ctx->GetU32(1));
        // Calls through the table whose address sits at offset 96 of the second argument. The
        // 16-bit value at table offset 248 is added to the object address to form register 4, and
        // the word at offset 252 is the target. Register 31 is set first so the callee returns
        // past the call; each later CallIndirect follows this pattern with other offsets.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(int)96));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)248));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)252));
        uint addr_1;
        addr_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00158E50u);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_1, ctx, ram);
        // Clears the words at offsets 268 and 272 of the first object and copies the triple built
        // at sp+16 into offsets 28 to 39. The first eight bytes move through the unaligned
        // left/right doubleword pair and the last four as a plain word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(int)268, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(int)4U, ctx->GetFpuBits(25));
        ctx->SetS32(5, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(int)8U, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(int)272, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)(int)35);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)(int)28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(int)36, ctx->GetU32(3));
        // The global pointer at 4784128+8168 is read again before each of the next two calls
        // because register 6 is not preserved across calls. The first of these calls gets 8 in
        // register 5; the second gets the address in register 18.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)8168));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(int)96));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)304));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)308));
        uint addr_2;
        addr_2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00158E9Cu);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_2, ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)8168));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(int)96));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)368));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)372));
        uint addr_3;
        addr_3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00158EB8u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_3, ctx, ram);
        // sub_00178A58 receives the first object, the third argument and a constant built by
        // OR-ing a low half into register 6.
        ctx->SetS32(6, -690880512);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00158ECCu);
        ctx->SetU64(6, ctx->GetU64(6) | (ulong)(long)(int)40330);
        sub_00178A58(ctx, ram);
        // A zero result skips all grid work and only reloads vector register 16 before the shared
        // restore.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3696));
        }
        else
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(18, 1);
            // Reads an object pointer from a fixed global; the unsigned offset wraps, so it lies
            // 22880 below 5308416. Both queries use that object: sub_001E4380's result minus one
            // ends up in register 17, and sub_001E4378's result minus one in register 2.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            ctx->SetU64(31, 0x00158EE4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E4380(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(2) + -1);
            ctx->SetU64(31, 0x00158EF0u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E4378(ctx, ram);
            ctx->SetS32(3, 5308416);
            // Clamps against the 1 in register 18 with branch-free selects: register 17 becomes
            // max(n, 1) and register 8 becomes min(n, 1), where n is the first count minus one. A
            // result of 5 gives n = 4, so max 4 and min 1; a result of 0 gives n = -1, so max 1
            // and min -1.
            ctx->SetU64(6, (ctx->GetS64(17) < 1L ? 1UL : 0UL));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)20136));
            ctx->SetU64(5, (ctx->GetS64(18) < ctx->GetS64(17) ? 1UL : 0UL));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)60));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (ctx->GetU64(5) == 0UL)
            {
                ctx->SetU64(17, ctx->GetU64(18));
            }
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(int)96));
            // F23 comes from a word table at 4784128+8176, indexed by one less than the value at
            // offset 60 of the object read from 5308416+20136. A value of 3 reads the word at
            // 4784128+8176+8.
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(7, ctx->GetS32(7) + 8176);
            ctx->SetS32(3, ctx->GetS32(3) << 2);
            if (ctx->GetU64(6) == 0UL)
            {
                ctx->SetU64(8, ctx->GetU64(18));
            }
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            // The second count minus one, m, is clamped the same way: register 5 gets min(m, 1)
            // and register 2 gets max(m, 1).
            ctx->SetU64(9, (ctx->GetS64(2) < 1L ? 1UL : 0UL));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, (ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL));
            if (ctx->GetU64(9) == 0UL)
            {
                ctx->SetU64(5, ctx->GetU64(18));
            }
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + (uint)(int)456));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(6) == 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(18));
            }
            // Converts the clamped values to floats: F22 = min(n,1), F24 = min(m,1), F21 =
            // max(n,1) and F20 = max(m,1). F22 and F24 are the starting column and row positions.
            ctx->SetFpuBits(22, ctx->GetU32(8));
            ctx->F[22] = Ps2Float.CvtSW((int)ctx->GetFpuBits(22));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + (uint)(int)460));
            ctx->SetFpuBits(24, ctx->GetU32(5));
            ctx->F[24] = Ps2Float.CvtSW((int)ctx->GetFpuBits(24));
            // The fourth table call uses offsets 456 and 460 of the second argument's table, with
            // register 5 zero and FPU register 12 holding a constant bit pattern.
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | (ulong)(long)(int)52429);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetFpuBits(21, ctx->GetU32(17));
            ctx->F[21] = Ps2Float.CvtSW((int)ctx->GetFpuBits(21));
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            ctx->SetFpuBits(20, ctx->GetU32(2));
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            uint addr_4;
            addr_4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00158F94u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(addr_4, ctx, ram);
            // For each axis, takes max minus min plus the constant in F0 and converts the result
            // to an integer. Register 3 gets the column value and register 8 the row count; n = 4
            // gives a span of 3 before the constant.
            ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[22]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[24]);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, ctx->GetS32(29) + 2048);
            ctx->SetS32(7, ctx->GetS32(29) + 3056);
            ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
            // The three array bases are kept in registers 19, 23 and 22 so they survive the
            // per-row calls.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(4, -1);
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[21]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(8, (int)ctx->GetFpuBits(0));
            // Divides register 3 by two, rounding toward zero by adding the sign bit before the
            // arithmetic shift: -5 + 1 = -4, which shifts to -2 rather than -3. F0 starts at the
            // negation of that. Register 18 = register 3 + 1 counts column passes, and register
            // 21, twice that, is the entry count.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 31));
            ctx->SetS32(18, ctx->GetS32(3) + 1);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(21, (int)((uint)ctx->GetU32(18) << 1));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            // Decrements register 3 once per pass until it reaches -1, so a value of 3 gives four
            // passes and eight entries per array, and -1 gives none. Each pass writes two 16-byte
            // entries (F22 at offset 0, F23 at 8, zero at 12). It also writes two 8-byte entries
            // (F0 then 0, and F0 then F1) and two copies of register 2 into the word array, then
            // advances F22 and F0 by F1.
            if (ctx->GetU64(3) != ctx->GetU64(4))
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(25));
                ctx->SetS32(2, -2139160576);
                bool moreColumns;
                do
                {
                    // Offset 4 of each 16-byte entry is left for the row loop, which rewrites it
                    // on every row.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(22));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8U, ctx->GetFpuBits(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)12U, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)(int)4U, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(22));
                    ctx->SetS32(7, ctx->GetS32(7) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8U, ctx->GetFpuBits(23));
                    ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)12U, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)(int)4U, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                    moreColumns = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(7, ctx->GetS32(7) + 4);
                }
                while (moreColumns);
            }
            // Runs register 8 from rows-1 down to 0, so a row count of 3 gives three passes and 0
            // gives none. The next value is kept in register 16, which survives each call. F20
            // restarts at F24, and F21 (the row step) and F22 (the second-entry offset) get the
            // bit pattern in F25.
            ctx->SetS32(8, ctx->GetS32(8) + -1);
            ctx->SetS32(2, -1);
            ctx->SetFpuBits(20, ctx->GetFpuBits(24));
            if (ctx->GetU64(8) != ctx->GetU64(2))
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(17, -1);
                ctx->SetFpuBits(22, ctx->GetFpuBits(21));
                ctx->SetS32(16, ctx->GetS32(8) + -1);
                bool moreRows;
                do
                {
                    // The inner loop walks register 18 entry pairs from the array start, writing
                    // F20 into offset 4 of the first entry and F20 + F22 into the second. It is
                    // skipped only when register 18 is 0.
                    ctx->SetS32(3, ctx->GetS32(18) + -1);
                    bool rowEmpty = ctx->GetU64(3) == ctx->GetU64(17);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!rowEmpty)
                    {
                        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                        ctx->SetS32(4, -1);
                        bool moreCells;
                        do
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(int)4U, ctx->GetFpuBits(20));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(2, ctx->GetS32(2) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(int)4U, ctx->GetFpuBits(0));
                            moreCells = ctx->GetU64(3) != ctx->GetU64(4);
                            ctx->SetS32(2, ctx->GetS32(2) + 16);
                        }
                        while (moreCells);
                    }
                    // Calls through the second argument's table at offsets 32 and 36. Register 5
                    // holds the entry count, and registers 6, 7 and 9 hold the three arrays.
                    // Registers 8, 10 and 11 and the stack word at sp+0 are zero; F20 advances one
                    // row step before the call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(int)96));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)32));
                    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)36));
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    uint addr_5;
                    addr_5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001590F0u);
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[21]);
                    RuntimeDispatcher.CallIndirect(addr_5, ctx, ram);
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    moreRows = ctx->GetU64(8) != ctx->GetU64(17);
                    ctx->SetS32(16, ctx->GetS32(8) + -1);
                }
                while (moreRows);
            }
            // When the word at 4784128+8152 is nonzero, sub_0016DEF8 is called with it and the
            // second argument. Vector register 16 is reloaded before and after that call so it
            // holds the saved value on both paths.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)8152));
            bool noFollowUp = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3696));
            if (!noFollowUp)
            {
                ctx->SetU64(31, 0x00159114u);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0016DEF8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3696));
            }
        }
        // Both branches of the zero test meet here and restore every saved register from the
        // offsets used at entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3680));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3664));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3648));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3632));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3616));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3600));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)3584));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)3568));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3752));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3744));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3736));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3728));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3720));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)3712));
        // Releases the 3760-byte frame and passes the saved return address to OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 3760);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
