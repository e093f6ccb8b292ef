/*
 * Looks up an unsigned 32-bit key (register 5) in a sorted array of 128-byte records. The object
 * in register 4 holds the array's begin and end pointers at offsets 8 and 12, and a third pointer
 * at offset 16 that is compared with end before appending in place; each record starts with its
 * key word. If the key is already present, register 2 returns 0. Otherwise it builds a temporary
 * record on the stack, searches again, and either assigns its payload into a matching record or
 * inserts it in sorted position. It then destroys the stack temporaries and returns the stored
 * record's address plus 4.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00159b48.
    /// Frame:  512 bytes.
    /// Entry:  1416008 (0x159b48)
    /// </summary>
    public static unsafe void sub_00159B48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the stack pointer or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(1416008u, ctx, ram)) return;
        // The 512-byte frame saves registers 16 to 19 as 128-bit values at 448 to 511 and register
        // 31 at 432, so they can hold values across the calls below: 17 the object, 19 the key, 18
        // the array header, 16 temporaries.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -512));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)480), ctx->GetVec(17));
        ctx->SetS32(9, (int)(ctx->GetS32(29) + 416));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)448), ctx->GetVec(19));
        // Adding register 0 (always zero on MIPS) acts as a plain register copy here and
        // throughout.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)496), ctx->GetVec(16));
        ctx->SetS32(8, (int)(ctx->GetS32(17) + 8));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)464), ctx->GetVec(18));
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)432), (ulong)ctx->GetU64(31));
        // Register 6 gets begin and register 2 gets end; their byte distance shifted right by 7 is
        // the record count.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + (ulong)4)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
        // Example: begin 0x1000 and end 0x1180 give 0x180 >> 7 = 3 records.
        ctx->SetS32(5, (int)(ctx->GetS32(2) >> 7));
        // The key is spilled to sp+416, which register 9 points at, so it can be re-read after the
        // search loop reuses registers.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)416), ctx->GetU32(19));
        // With zero (or negative) count the search is skipped and register 6 stays at begin, which
        // then equals end.
        if (!(ctx->GetS64(5) <= 0))
        {
            ctx->SetU64(7, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            // Lower-bound binary search: register 6 is the first candidate, register 5 the
            // remaining count, register 4 half of it, and register 7 the key.
            ctx->SetS32(4, (int)(ctx->GetS32(5) >> 1));
            do
            {
                ctx->SetS32(3, (int)((int)((uint)ctx->GetU32(4) << 7)));
                ctx->SetS32(3, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                // Unsigned comparison: is the middle record's key below the search key?
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(7) ? 1 : 0));
                bool less = !(ctx->GetU64(2) == 0);
                ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(4)));
                if (less)
                {
                    // The middle record and everything left of it are dropped. Example: count 3,
                    // half 1, mid = begin+128; if it is smaller, begin becomes begin+256 and count
                    // becomes 3-1-1 = 1.
                    ctx->SetS32(6, (int)(ctx->GetS32(3) + 128));
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + -1));
                }
                else
                {
                    // Otherwise the count shrinks to half, keeping mid as a candidate.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                }
                ctx->SetS32(4, (int)(ctx->GetS32(5) >> 1));
            } while (ctx->GetS64(5) > 0);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + (ulong)4)));
        // At this point register 6 is the first record whose key is not below the search key, or
        // end.
        if (!(ctx->GetU64(6) == ctx->GetU64(4)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
            // When the search key is below the found record's key, the key is absent and register
            // 6 is set to end to mean "not found".
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            }
        }
        ctx->SetS32(18, (int)(ctx->GetS32(17) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4)));
        bool found = !(ctx->GetU64(6) == ctx->GetU64(2));
        // Return value 0 is preset; it is what the caller gets when the key was already present
        // and the block below is skipped.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!found)
        {
            // Before each call, register 31 is loaded with the address that follows the call, as a
            // MIPS jal would set it.
            ctx->SetU64(31, (ulong)1416176);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // sub_00150DD8 builds an object at sp; it is passed to sub_00150E60 with flag 2 near
            // the end.
            sub_00150DD8(ctx, ram);
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 288));
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // Words at sp+128 and sp+132 are zeroed; they later receive an 8-byte copy of the
            // result pair.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)128), ctx->GetU32(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)1416200);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)132), ctx->GetU32(0));
            sub_001758F0(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 164));
            // The key at sp+160 and the payload that the next call fills at sp+164 form a
            // temporary 128-byte record.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)160), ctx->GetU32(19));
            ctx->SetU64(31, (ulong)1416216);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001758F0(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)1416228);
            ctx->SetS32(5, 2);
            // sub_00150E60(sp+288, 2) is applied to the intermediate object once the payload has
            // been filled from it.
            sub_00150E60(ctx, ram);
            ctx->SetU64(31, (ulong)1416236);
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            // sub_0017BF38 gets the array header; a nonzero result takes the branch that inserts
            // at index 0.
            sub_0017BF38(ctx, ram);
            bool keyMatched = false;
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)8)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
                // The new count, current size plus one, is passed with the header to sub_001736C0.
                ctx->SetS32(5, (int)(ctx->GetS32(5) >> 7));
                ctx->SetU64(31, (ulong)1416268);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                sub_001736C0(ctx, ram);
                // End and the offset-16 pointer are read only after sub_001736C0 returns, so any
                // change it made to them is seen.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)8)));
                bool full = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)8)));
                // The in-place append is taken only when end differs from the offset-16 pointer
                // and begin equals end.
                if (!full && ctx->GetU64(5) == ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)12)));
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 164));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)160)));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 128));
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + 4));
                    // End is advanced by 128 first, then the key goes into the old end slot and
                    // sub_001758F0 fills the payload at old end + 4 from sp+164.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)12), ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)1416344);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(6));
                    sub_001758F0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                }
                else
                {
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)1416304);
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 160));
                    // Otherwise sub_00173800(header, begin, sp+160) inserts the temporary record
                    // at begin.
                    sub_00173800(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                }
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)((int)((int)((uint)ctx->GetU32(3) << 7))));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4)));
                // This path repeats the lower-bound search, with the key re-read from the
                // temporary record at sp+160; register 17 ends as the position and register 5
                // keeps the old end.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (ulong)8)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(17)));
                ctx->SetS32(6, (int)(ctx->GetS32(2) >> 7));
                ctx->SetS32(4, (int)(ctx->GetS32(6) >> 1));
                if (!(ctx->GetS64(6) <= 0))
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)160)));
                    do
                    {
                        ctx->SetS32(3, (int)((int)((uint)ctx->GetU32(4) << 7)));
                        ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(7) ? 1 : 0));
                        bool less = !(ctx->GetU64(2) == 0);
                        ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(4)));
                        if (less)
                        {
                            ctx->SetS32(17, (int)(ctx->GetS32(3) + 128));
                            ctx->SetS32(6, (int)(ctx->GetS32(2) + -1));
                        }
                        else
                        {
                            ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(6) >> 1));
                    } while (ctx->GetS64(6) > 0);
                }
                bool atEnd = ctx->GetU64(17) == ctx->GetU64(5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)160)));
                if (!atEnd)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    // keyMatched is set only when the position is not end and that record's key
                    // equals the temporary key.
                    keyMatched = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                }
                if (keyMatched)
                {
                    // Matching record: its payload is assigned piece by piece from sp+164. Pieces
                    // at +4, +24 and +44 each use their own helper and are skipped when source and
                    // destination addresses are equal.
                    ctx->SetS32(16, (int)(ctx->GetS32(17) + 4));
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 164));
                    bool sameFirst = ctx->GetU64(16) == ctx->GetU64(5);
                    ctx->SetS32(18, (int)(ctx->GetS32(17) + 24));
                    if (!sameFirst)
                    {
                        ctx->SetU64(31, (ulong)1416556);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00173BA8(ctx, ram);
                        // After the helper, the byte 16 past each piece (sp+180 here) is copied
                        // across separately.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)180)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + (ulong)16), (byte)ctx->GetU32(3));
                        ctx->SetS32(18, (int)(ctx->GetS32(17) + 24));
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(29) + 184));
                    bool sameSecond = ctx->GetU64(18) == ctx->GetU64(16);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    if (!sameSecond)
                    {
                        ctx->SetU64(31, (ulong)1416588);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00173DC0(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + (ulong)16)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)16), (byte)ctx->GetU32(3));
                    }
                    ctx->SetS32(18, (int)(ctx->GetS32(17) + 44));
                    ctx->SetS32(16, (int)(ctx->GetS32(29) + 204));
                    bool sameThird = ctx->GetU64(18) == ctx->GetU64(16);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    if (!sameThird)
                    {
                        ctx->SetU64(31, (ulong)1416620);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00173FD8(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + (ulong)16)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)16), (byte)ctx->GetU32(3));
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 224));
                    ctx->SetU64(31, (ulong)1416640);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + 64));
                    // Pieces at record offsets 64, 80 and 96 go through sub_001741F0, and offset
                    // 112 through sub_001743A0, with no address-equality check.
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 240));
                    ctx->SetU64(31, (ulong)1416652);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + 80));
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 256));
                    ctx->SetU64(31, (ulong)1416664);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + 96));
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + 112));
                    ctx->SetU64(31, (ulong)1416676);
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 272));
                    sub_001743A0(ctx, ram);
                    // Result pair at sp+144: the record address and flag 0, meaning assigned
                    // rather than inserted.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)144), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)148), ctx->GetU32(0));
                }
                else
                {
                    if (!atEnd)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                        // Register 5 gets the new count (end-begin)>>7 + 1 and register 16 the
                        // index (pos-begin)>>7. Example: begin 0x1000, end 0x1180, pos 0x1080 give
                        // index 1 and new count 4.
                        ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(16)));
                        ctx->SetS32(16, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 7));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) >> 7));
                        ctx->SetU64(31, (ulong)1416488);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                    }
                    else
                    {
                        // When the position is end, the index equals the size, and the new count
                        // is size+1.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) >> 7));
                        ctx->SetU64(31, (ulong)1416712);
                        ctx->SetS32(5, (int)(ctx->GetS32(16) + 1));
                    }
                    // After sub_001736C0, the position is rebuilt from the reloaded begin plus
                    // index<<7, so it refers to the storage as it is after the call.
                    sub_001736C0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(16, (int)((int)((uint)ctx->GetU32(16) << 7)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4)));
                    ctx->SetS32(17, (int)(ctx->GetS32(16) >> 7));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)8)));
                    bool full = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                    // atTail: the rebuilt position equals the current end.
                    bool atTail = ctx->GetU64(3) == ctx->GetU64(6);
                    if (!full && (atEnd || atTail))
                    {
                        // Register 2 = position+128 is used only as the new end in the append
                        // branch that follows.
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + 128));
                    }
                    if (!full && atTail)
                    {
                        ctx->SetS32(4, (int)(ctx->GetS32(3) + 4));
                        // In-place append: end is moved past the slot, the key is written at the
                        // position, and sub_001758F0 fills the payload at position+4.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (ulong)4), ctx->GetU32(2));
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 164));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)160)));
                        ctx->SetU64(31, (ulong)1416796);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                        sub_001758F0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    }
                    else
                    {
                        ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)1416764);
                        ctx->SetS32(6, (int)(ctx->GetS32(29) + 160));
                        // Otherwise sub_00173800(header, position, sp+160) inserts the temporary
                        // record there.
                        sub_00173800(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    }
                    ctx->SetS32(3, (int)((int)((int)((uint)ctx->GetU32(17) << 7))));
                }
            }
            if (!keyMatched)
            {
                // Inserted case: the result pair becomes (begin + offset, 1).
                ctx->SetS32(4, (int)(1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)148), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)144), ctx->GetU32(2));
            }
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 164));
            // The 8-byte pair at sp+144 is copied to sp+128 with left/right doubleword loads and
            // stores, which handle any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + (ulong)151));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + (ulong)144));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + (ulong)135));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + (ulong)128));
            ctx->SetU64(31, (ulong)1416848);
            ctx->SetS32(5, (int)(2));
            // sub_00150E60(sp+164, 2) is applied to the temporary payload.
            sub_00150E60(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)128)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(2));
            ctx->SetU64(31, (ulong)1416868);
            // The result is the stored record's address + 4, its payload. It is kept in register
            // 16 across the last call on the object at sp.
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
            sub_00150E60(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        // Saved registers and register 31 are reloaded from the same offsets they were stored at,
        // then the 512-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)496)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)480)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)464)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)448)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (ulong)432)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 512));
        // Return via RA
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
