/*
 * Two routines that work on an emulated register file (CpuContext) and flat memory. In each,
 * register 29 is the stack pointer for a frame that is saved on entry and restored before OnReturn
 * jumps to the address in register 31. sub_002016F0 fills a halfword array supplied by the caller:
 * it draws 14 values in four groups, with ranges taken from a halfword boundary table. It then
 * scatters those values to output slots picked without repetition from a 14-entry index list
 * copied from a word table. sub_00201928 builds an object through sub_0021FD00 and sub_002010F8,
 * calls one entry of its method table 22 times with the arguments -2 to 19, stores the results,
 * and then swaps two pairs of array elements.
 */
using Castaway.Core;

#pragma warning disable

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>ee 0x002016f0</summary>
    public static unsafe void sub_002016F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the body is skipped and the method
        // returns before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(2103024u, ctx, ram)) return;
        // Reserves a 320-byte frame laid out as follows: four count words at sp+0..12, the 14
        // drawn halfwords at sp+16, a 14-word index list at sp+48, pointers to the output, the
        // halfword list and the index list at sp+112, 116 and 120, spill slots at 128 and 144, and
        // saved registers from 160 up.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        ctx->SetS32(2, ctx->GetS32(29) + 48);
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(3));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(4));
        ctx->SetS32(18, 13);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(2) + 9648);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        // Copies 14 words (register 18 runs from 13 down to -1) from the table at register 4 into
        // the index list at sp+48.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (ctx->GetS64(18) >= 0L);
        // Writes 3 into the four count words, walking down from sp+12 to sp+0. The next steps add
        // 2 to the word at sp+8, so the group sizes become 3, 3, 5 and 3, which sum to the 14
        // draws.
        ctx->SetS32(3, 3);
        ctx->SetS32(18, 3);
        ctx->SetS32(2, ctx->GetS32(29) + 12);
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while (ctx->GetS64(18) >= 0L);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // Register 22 is the running index into the halfword list and register 18 is the group
        // number, 0 to 3. Register 21 walks the count words. Register 5 starts at -2 and stays at
        // 2*(group-1), the byte offset of the previous group's boundary.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        ctx->SetS32(5, -2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // A group whose count is zero or negative draws nothing and only advances the
            // per-group state.
            bool rowEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rowEmpty)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(22) << 1));
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(23, (int)((uint)ctx->GetU32(18) << 1));
                // Register 19 is the write address in the halfword list (base + 2 * output index).
                // Register 23 is the byte offset of this group's entry in the boundary table.
                ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetS32(2, 4980736);
                ctx->SetS32(2, ctx->GetS32(2) + -13672);
                ctx->SetS32(30, ctx->GetS32(5) + ctx->GetS32(2));
                do
                {
                    // A group's lower bound is one past the previous group's boundary, or 0 for
                    // group 0.
                    bool firstRow = ctx->GetS64(18) <= 0L;
                    ctx->SetS32(3, 4980736);
                    if (!firstRow)
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30)));
                        ctx->SetS32(17, ctx->GetS32(2) + 1);
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + -13672);
                    ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(3));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // The range size is this boundary minus the previous one, or boundary + 1 for
                    // group 0. Example: with boundaries 9 and 19, group 0 draws from 0..9 (size
                    // 10) and group 1 draws from 10..19 (size 10).
                    if (ctx->GetS64(18) > 0L)
                    {
                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(3));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(3));
                    }
                    else
                    {
                        ctx->SetS32(16, ctx->GetS32(4) + 1);
                    }
                    // A zero-size range gives offset 0, so every value drawn for that group equals
                    // the lower bound.
                    bool noRange = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noRange)
                    {
                        // Registers 5 and 6 are kept in the frame across the call and the division
                        // and reloaded afterwards, because the inner loop still needs them.
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(5));
                        ctx->SetU64(31, 2103328u);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(6));
                        sub_00262AF0(ctx, ram);
                        {
                            // The value sub_00262AF0 leaves in register 2 is divided, unsigned, by
                            // the range size, and only the remainder in HI is used as the offset
                            // into the range. Break with code 7 is raised only for a zero divisor.
                            uint A = ctx->GetU32(2), B = ctx->GetU32(16);
                            if (B == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)A; }
                            else { ctx->LO = (ulong)(int)(A / B); ctx->HI = (ulong)(int)(A % B); }
                        }
                        if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                        ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                        ctx->SetU64(3, ctx->HI);
                        ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                    // Stores lower bound + remainder as a halfword. The loop repeats while the
                    // number drawn for this group is below its count, which is reloaded from the
                    // count word on each pass.
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19), (ushort)ctx->GetU32(2));
                    ctx->SetS32(22, ctx->GetS32(22) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                    ctx->SetS32(19, ctx->GetS32(19) + 2);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // Moves on to the next group and count word, stopping after group 3.
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            ctx->SetS32(21, ctx->GetS32(21) + 4);
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 4L ? 1 : 0));
            ctx->SetS32(5, ctx->GetS32(5) + 2);
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // Second phase: register 17 walks the 14 drawn halfwords, register 16 holds how many
        // index-list entries are still available (14 down to 1), and register 18 counts the 14
        // passes.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetS32(16, 14);
        ctx->SetS32(18, 13);
        do
        {
            // Picks a position j in 0..remaining-1 as sub_00262AF0's result modulo the remaining
            // count. A remaining count of zero gives j = 0.
            bool noRange = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noRange)
            {
                ctx->SetU64(31, 2103432u);
                sub_00262AF0(ctx, ram);
                {
                    uint A = ctx->GetU32(2), B = ctx->GetU32(16);
                    if (B == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)A; }
                    else { ctx->LO = (ulong)(int)(A / B); ctx->HI = (ulong)(int)(A % B); }
                }
                if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                ctx->SetU64(3, ctx->HI);
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            // Writes the current drawn halfword to the output at byte offset 2 * indexList[j],
            // using the output pointer saved at sp+112.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(22) << 2));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(16) + -1);
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // If j is not the last available position, the last entry is moved into slot j so that
            // the used index leaves the list. Example: with 14 left and j = 5, indexList[5] takes
            // indexList[13] and 13 entries remain; with j = 13, nothing moves.
            ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(5) ? 1 : 0));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(5) << 2));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            }
            // Shrinks the available count to remaining-1 and steps to the next drawn halfword.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetS32(17, ctx->GetS32(17) + 2);
        } while (ctx->GetS64(18) >= 0L);
        // Restores the saved registers from the same slots used on entry, pops the frame and
        // continues at the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>ee 0x00201928</summary>
    public static unsafe void sub_00201928(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(2103592u, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // These two words become the arguments in registers 4 and 5 for sub_0021FD00. Offsets such
        // as 4294944412u are negative displacements written as unsigned values: the 32-bit
        // addition wraps, so 4294967292u, for example, acts as -4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10392u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // Registers 19, 20 and 21 drive the loop: 10 passes, with the even arguments starting at
        // -2 and the odd ones at -1. Registers 22 and 23 hold the base used for the closing swap.
        ctx->SetS32(19, 9);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetS32(20, -2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetS32(21, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetS32(22, 6029312);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 2103672u);
        ctx->SetS32(23, 6029312);
        sub_0021FD00(ctx, ram);
        // sub_002010F8 receives the result of sub_0021FD00, that result plus 20, 306, the constant
        // formed in register 7, and 3. The value it returns stays in register 16 for every later
        // call.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(7, -338165760);
        ctx->SetS32(5, 306);
        ctx->SetS32(6, ctx->GetS32(4) + 20);
        ctx->SetU64(7, ctx->GetU64(7) | 51892ul);
        ctx->SetU64(31, 2103700u);
        ctx->SetS32(8, 3);
        sub_002010F8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, 6029312);
        ctx->SetS32(2, 6029312);
        // Two output word arrays: results for even arguments go to the array at register 18 and
        // results for odd arguments to the array at register 17, each advancing 4 bytes per pass.
        ctx->SetS32(17, ctx->GetS32(3) + -29568);
        ctx->SetS32(18, ctx->GetS32(2) + -31336);
        do
        {
            // Each call goes through the object in register 16. Its first word points to a table
            // where the signed halfword at +104 is added to register 16 to form the first
            // argument, and the word at +108 is the call target. The table is read again before
            // every call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(20) + 2);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
            {
                uint T = ctx->GetU32(2);
                ctx->SetU64(31, 2103752u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(T, ctx, ram);
            }
            // Pass k (0..9) calls with 2k-2 and 2k-1, so the even array gets the results for -2,
            // 0, ..., 16 and the odd array gets the results for -1, 1, ..., 17.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(21, ctx->GetS32(21) + 2);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
            {
                uint T = ctx->GetU32(2);
                ctx->SetU64(31, 2103788u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(T, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetS32(17, ctx->GetS32(17) + 4);
        } while (ctx->GetS64(19) >= 0L);
        // Two more calls through the same entry, with 18 and 19. The first result is stored right
        // after; the second stays in register 2 and is stored further down.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, 18);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
        {
            uint T = ctx->GetU32(2);
            ctx->SetU64(31, 2103824u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(T, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944496u, ctx->GetU32(2));
        ctx->SetS32(5, 19);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 108u));
        {
            uint T = ctx->GetU32(2);
            ctx->SetU64(31, 2103856u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(T, ctx, ram);
        }
        // Registers 6 and 7 point 32 bytes past each array's base, so offset -4 reaches element 7.
        // The offsets on registers 22 and 23 reach element 8 of the even and odd arrays.
        ctx->SetS32(6, ctx->GetS32(22) + -31304);
        ctx->SetS32(7, ctx->GetS32(23) + -29536);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294967292u));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294967292u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294935992u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294937760u));
        // All four elements are loaded before any is written, so these writes swap elements 7 and
        // 8 in each array, exchanging the results for arguments 12 and 14 and for 13 and 15. The
        // result for 19 is also stored here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294935992u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944500u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294967292u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294937760u, ctx->GetU32(5));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // This last swap write comes after the register restores, but it uses only registers 7 and
        // 9, which the restores do not touch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294967292u, ctx->GetU32(9));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
