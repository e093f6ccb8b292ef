/*
 * Three routines work on guest CPU registers in CpuContext and guest memory in ram. Each reserves
 * a stack frame through register 29, saves register 31 and whichever of registers 16 to 23 and 30
 * it uses, and ends with RuntimeDispatcher.OnReturn on the address in register 31. sub_0032E858
 * walks a linked list rooted at 0x515320 and makes a table-driven call for each node, then
 * releases two global slots at 0x49AD84 and 0x49AD88, clearing each after its handler runs.
 * sub_0032E910 scans a grid of rows and columns, groups neighbouring cells with equal keys into
 * runs, and returns in register 2 whether fewer than 400 runs were found. sub_0032EB40 moves a
 * three-word record into a stack copy, zeroes the record, and hands its old first word to
 * sub_003C0540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers 16 to 19 are saved in an 80-byte frame so that, across the calls, they can
        /// hold the current node, the head address 0x515320 and the base 0x4A0000 for the two
        /// slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0032E858(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits at once without building its frame.
        if (RuntimeDispatcher.CheckEntry(0x0032E858, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32( 29) + (int)-80));
        ctx->SetS32(2, 81);
        // 81 shifted left by 16 gives 0x510000; adding 21280 (0x5320) gives 0x515320, the word
        // that holds the first node.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(17, (ctx->GetS32( 2) + (int)21280));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // Each copy of 0x4A0000 is later offset by a wrapping 32-bit add: 0x4A0000 + 4294946180
        // wraps to 0x4A0000 - 21116 = 0x49AD84, and the other constant gives 0x49AD88.
        ctx->SetS32(18, 4849664);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 21280));
        ctx->SetS32(19, 4849664);
        // A zero head skips the walk; register 0 serves as zero in every comparison here.
        bool listEmpty = ctx->GetU64( 16) == ctx->GetU64( 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64( 31));
        if (!listEmpty)
        {
            // The word at +28 of each node is the object for the call. The object's first word
            // points to a table: the signed 16-bit value at +8 is added to the object pointer to
            // form register 4, and the word at +12 is the call target. Example: object 0x600000
            // with -16 at +8 gives register 4 = 0x5FFFF0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16) + 28));
            do
            {
                // The link at +16 is fetched before the call, so the walk goes on from that saved
                // pointer whatever the callee does to the current node; a zero link ends the loop
                // after the current node's call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 5) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 12));
                var indirectTarget = ctx->GetU32( 3);
                ctx->SetU64( 31, 3336360ul);
                ctx->SetS32(4, (ctx->GetS32( 5) + ctx->GetS32( 4)));
                RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
                if (ctx->GetU64( 16) == ctx->GetU64( 0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16) + 28));
            }
            while (true);
        }
        // Register 4 is 0x515320, the address of the head word itself, not the first node.
        ctx->SetU64( 31, 3336376ul);
        ctx->SetU64( 4, ctx->GetU64( 17));
        sub_003DD8C0(ctx, ram);
        // The slot at 0x49AD84 holds an optional object. When it is present, its word at +24
        // points to a table read the same way as in the walk, with register 5 = 3 as the second
        // argument. The slot is zeroed afterwards whether or not it was set.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 18) + 4294946180));
        bool noObject = ctx->GetU64( 6) == ctx->GetU64( 0);
        ctx->SetS32(5, 3);
        if (!noObject)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 6) + 24));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 12));
            var indirectTarget1 = ctx->GetU32( 3);
            ctx->SetU64( 31, 3336408ul);
            ctx->SetS32(4, (ctx->GetS32( 6) + ctx->GetS32( 4)));
            RuntimeDispatcher.CallIndirect(indirectTarget1, ctx, ram);
        }
        ctx->SetU64( 31, 3336416ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32( 18) + 4294946180, 0);
        sub_003BD250(ctx, ram);
        // sub_003BD250's result in register 2 becomes the first argument to sub_003BFF60 and the
        // 0x49AD88 slot the second; that slot is then cleared too.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 19) + 4294946184));
        ctx->SetU64( 31, 3336428ul);
        ctx->SetU64( 4, ctx->GetU64( 2));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32( 19) + 4294946184, 0);
        // Restores the saved registers from the same offsets the prologue used before releasing
        // the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64( 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32( 29) + (int)80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; // jr
    }
    /// <summary>
    /// Returns 1 in register 2 when the run count in register 20 is below 400, else 0. The 240-byte
    /// frame holds the row and column limits at +64 and +68, the next row index at +72, a row
    /// cursor at +16, a cell cursor at +32, and an entry iterator at +48. Bytes +0 to +3 are
    /// written with 255, the row's low byte, and the current run's first and last column.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0032E910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0032E910, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32( 29) + (int)-240));
        ctx->SetS32(2, 255);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        ctx->SetS32(16, 81);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32( 0));
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 16));
        // 4294944416 wraps to -22880, so the word read is at 0x510000 - 22880 = 0x50A6A0; it is
        // reloaded before each call that takes it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16) + 4294944416));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        ctx->SetU64( 20, ctx->GetU64( 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        ctx->SetS32(22, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64( 31));
        ctx->SetU64( 31, 3336540ul);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32( 2));
        sub_001E4378(ctx, ram);
        // Both limits are one less than the returned counts, and indices start at 1, so a count of
        // 10 visits indices 1 to 8, and a count of 2 or less skips that dimension.
        ctx->SetS32(2, (ctx->GetS32( 2) + (int)-1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 16) + 4294944416));
        ctx->SetU64( 31, 3336556ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, (uint)ctx->GetU32( 2));
        sub_001E4380(ctx, ram);
        ctx->SetS32(2, (ctx->GetS32( 2) + (int)-1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, (uint)ctx->GetU32( 2));
        // Signed 64-bit compare of row index 1 against the row limit; rows run only when the limit
        // is above 1.
        ctx->SetU64( 2, (ulong)(ctx->GetS64( 22) < ctx->GetS64( 3) ? 1 : 0));
        bool skipRows = ctx->GetU64( 2) == ctx->GetU64( 0);
        // Register 30 points to the row cursor at sp+16 for the whole call.
        ctx->SetS32(30, (ctx->GetS32( 29) + (int)16));
        if (!skipRows)
        {
            ctx->SetU64( 2, (ctx->GetU64( 22) & 255ul));
            bool moreRows;
            do
            {
                ctx->SetU64( 5, ctx->GetU64( 22));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32( 0));
                ctx->SetU64( 4, ctx->GetU64( 30));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32( 2));
                ctx->SetU64( 6, ctx->GetU64( 0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32( 0));
                ctx->SetU64( 31, 3336616ul);
                ctx->SetS32(7, 1);
                // Positions the row cursor; sub_00248B20 gets the buffer, the row index, column 0
                // and 1.
                sub_00248B20(ctx, ram);
                // Each row restarts at column 1 with key 255 in register 21, meaning no run is
                // open. Register 19 takes sub_001E4540's value for the row as the baseline for the
                // first cell.
                ctx->SetS32(18, 1);
                ctx->SetS32(5, 5308416);
                ctx->SetS32(2, (ctx->GetS32( 22) + (int)1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 5) + 4294944416));
                ctx->SetS32(21, 255);
                ctx->SetU64( 5, ctx->GetU64( 30));
                ctx->SetU64( 31, 3336648ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, (uint)ctx->GetU32( 2));
                sub_001E4540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 68));
                ctx->SetU64( 19, ctx->GetU64( 2));
                ctx->SetU64( 2, (ulong)(ctx->GetS64( 18) < ctx->GetS64( 3) ? 1 : 0));
                bool skipColumns = ctx->GetU64( 2) == ctx->GetU64( 0);
                // r21 xor 255 is nonzero only while a run is open; below, it decides whether the
                // row's last run is counted.
                ctx->SetU64( 2, (ctx->GetU64( 21) ^ 255ul));
                if (!skipColumns)
                {
                    ctx->SetS32(17, (ctx->GetS32( 29) + (int)32));
                    ctx->SetU64( 6, ctx->GetU64( 18));
                    bool moreColumns;
                    do
                    {
                        ctx->SetS32(7, 1);
                        ctx->SetU64( 5, ctx->GetU64( 22));
                        ctx->SetU64( 31, 3336696ul);
                        ctx->SetU64( 4, ctx->GetU64( 17));
                        sub_00248B20(ctx, ram);
                        // Register 23 keeps column+1 across the calls; masked to 8 bits, it
                        // becomes the next column.
                        ctx->SetS32(23, (ctx->GetS32( 18) + (int)1));
                        ctx->SetS32(5, 5308416);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 5) + 4294944416));
                        ctx->SetU64( 31, 3336716ul);
                        ctx->SetU64( 5, ctx->GetU64( 17));
                        // sub_001E4390's result, kept in register 16, supplies the cell's key.
                        // sub_00254C50 then fills the iterator at sp+48, whose word at +52 is the
                        // current entry, or zero when there is none.
                        sub_001E4390(ctx, ram);
                        ctx->SetU64( 16, ctx->GetU64( 2));
                        ctx->SetS32(4, (ctx->GetS32( 29) + (int)48));
                        ctx->SetU64( 5, ctx->GetU64( 17));
                        ctx->SetU64( 31, 3336736ul);
                        ctx->SetU64( 6, ctx->GetU64( 0));
                        sub_00254C50(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 52));
                        bool noEntries = ctx->GetU64( 2) == ctx->GetU64( 0);
                        ctx->SetU64( 3, ctx->GetU64( 0));
                        if (!noEntries)
                        {
                            // An entry blocks the cell when the halfword at +182 of the object its
                            // word +232 points to has mask 6 set. It also blocks when
                            // sub_00215868, called with entry+132 and 8, returns a pointer to a
                            // halfword with bit 8192 set. The first blocking entry stops the scan
                            // with register 3 = 1; reaching a zero entry through sub_00220208
                            // leaves register 3 = 0.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 52));
                            bool blocked = false;
                            while (true)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 232));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 3) + 182));
                                ctx->SetU64( 2, (ctx->GetU64( 2) & 6ul));
                                bool flagSet = ctx->GetU64( 2) != ctx->GetU64( 0);
                                ctx->SetS32(3, 1);
                                if (flagSet) { blocked = true; break; }
                                ctx->SetS32(4, (ctx->GetS32( 4) + (int)132));
                                ctx->SetU64( 31, 3336784ul);
                                ctx->SetS32(5, 8);
                                sub_00215868(ctx, ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32( 2) + 0));
                                ctx->SetU64( 3, (ctx->GetU64( 3) & 8192ul));
                                bool maskSet = ctx->GetU64( 3) != ctx->GetU64( 0);
                                ctx->SetS32(3, 1);
                                if (maskSet) { blocked = true; break; }
                                ctx->SetU64( 31, 3336808ul);
                                ctx->SetS32(4, (ctx->GetS32( 29) + (int)48));
                                sub_00220208(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 52));
                                if (ctx->GetU64( 3) == ctx->GetU64( 0)) break;
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 52));
                            }
                            if (!blocked) ctx->SetU64( 3, ctx->GetU64( 0));
                        }
                        ctx->SetU64( 2, (ctx->GetU64( 16) & 255ul));
                        ctx->SetS32(5, 5308416);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 5) + 4294944416));
                        ctx->SetS32(16, 255);
                        // A blocked cell gets key 255, otherwise the low byte of sub_001E4390's
                        // result; for example, 0x1A7 gives key 0xA7.
                        if (ctx->GetU64( 3) == 0ul) ctx->SetU64( 16, ctx->GetU64( 2));
                        ctx->SetU64( 31, 3336852ul);
                        ctx->SetU64( 5, ctx->GetU64( 17));
                        sub_001E4540(ctx, ram);
                        // A cell extends the open run only if its key and its sub_001E4540 value
                        // both equal the run's; then only the last-column byte at sp+3 moves.
                        // Otherwise a new run starts here: the old one is counted if one was open,
                        // and the key, value and both column bytes are replaced. Example: keys A,
                        // A, B in columns 1 to 3 count once when B starts and once at row end, for
                        // 2. A first cell with key 255 and the baseline value opens nothing.
                        bool differs = ctx->GetU64( 16) != ctx->GetU64( 21);
                        ctx->SetU64( 4, ctx->GetU64( 2));
                        if (!differs && ctx->GetU64( 4) == ctx->GetU64( 19))
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32( 18));
                        }
                        else
                        {
                            ctx->SetU64( 3, (ctx->GetU64( 21) ^ 255ul));
                            ctx->SetS32(2, (ctx->GetS32( 20) + (int)1));
                            if (ctx->GetU64( 3) != 0ul) ctx->SetU64( 20, ctx->GetU64( 2));
                            ctx->SetU64( 19, ctx->GetU64( 4));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32( 18));
                            ctx->SetU64( 21, ctx->GetU64( 16));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32( 18));
                        }
                        ctx->SetU64( 4, ctx->GetU64( 17));
                        ctx->SetU64( 31, 3336908ul);
                        ctx->SetS32(5, 2);
                        // Advances the cell cursor with argument 2 before the next column.
                        sub_00248BE0(ctx, ram);
                        ctx->SetU64( 18, (ctx->GetU64( 23) & 255ul));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 68));
                        ctx->SetU64( 2, (ulong)(ctx->GetS64( 18) < ctx->GetS64( 3) ? 1 : 0));
                        moreColumns = ctx->GetU64( 2) != ctx->GetU64( 0);
                        ctx->SetU64( 6, ctx->GetU64( 18));
                    }
                    while (moreColumns);
                    ctx->SetU64( 2, (ctx->GetU64( 21) ^ 255ul));
                }
                // Counts the row's final open run; r20 is never reset between rows, so it totals
                // runs over the whole grid.
                ctx->SetS32(3, (ctx->GetS32( 20) + (int)1));
                if (ctx->GetU64( 2) != 0ul) ctx->SetU64( 20, ctx->GetU64( 3));
                ctx->SetS32(5, 2);
                // The next row index saved at sp+72 is reloaded, and the row cursor is advanced
                // with argument 2.
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 72));
                ctx->SetU64( 31, 3336956ul);
                ctx->SetU64( 4, ctx->GetU64( 30));
                sub_00248BE0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 29) + 64));
                ctx->SetU64( 2, (ulong)(ctx->GetS64( 22) < ctx->GetS64( 5) ? 1 : 0));
                moreRows = ctx->GetU64( 2) != ctx->GetU64( 0);
                ctx->SetU64( 2, (ctx->GetU64( 22) & 255ul));
            }
            while (moreRows);
        }
        // When no rows or columns are visited, r20 stays 0 and the result is 1.
        ctx->SetU64( 2, (ulong)(ctx->GetS64( 20) < 400L ? 1 : 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64( 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, (ctx->GetS32( 29) + (int)240));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; // jr
    }
    /// <summary>
    /// Register 4 points to a record of three words at +0, +4 and +8. They are copied to sp+0, sp+4
    /// and sp+8, and each original is zeroed, so the record is already empty when sub_003C0540 is
    /// called with the copied first word.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0032EB40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0032EB40, ctx, ram)) return;

        ctx->SetS32(29, (ctx->GetS32( 29) + (int)-64));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64( 31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, (uint)ctx->GetU32( 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32( 2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU32( 3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32( 5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, (uint)ctx->GetU32( 0));
        ctx->SetU64( 2, (ulong)(ctx->GetU64( 3) < ctx->GetU64( 5) ? 1 : 0));
        bool atEnd = ctx->GetU64( 2) == ctx->GetU64( 0);
        ctx->SetU64( 4, ctx->GetU64( 29));
        if (!atEnd)
        {
            ctx->SetS32(3, (ctx->GetS32( 3) + (int)4));
            while (true)
            {
                ctx->SetU64( 2, (ulong)(ctx->GetU64( 3) < ctx->GetU64( 5) ? 1 : 0));
                if (ctx->GetU64( 2) == ctx->GetU64( 0)) break;
                ctx->SetS32(3, (ctx->GetS32( 3) + (int)4));
            }
        }
        // Register 4 now holds the stack address, so this reads the copied first word, not the
        // cleared original.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 0));
        bool noBuffer = ctx->GetU64( 4) == ctx->GetU64( 0);
        // The return address is restored before the branch so the path without a buffer can return
        // directly. It is reloaded after sub_003C0540 because register 31 was overwritten for that
        // call.
        ctx->SetU64( 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        if (!noBuffer)
        {
            ctx->SetU64( 31, 3337132ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64( 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetS32(29, (ctx->GetS32( 29) + (int)64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; // jr
    }
    }
}
