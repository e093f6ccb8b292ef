/*
 * Appends 8-byte records to a growable list and returns in register 2 how many it appended. The
 * list's end and limit words are reached through the third argument. Entries come from an array
 * that a table in the first argument selects by the second argument, with the entry count taken
 * from the low byte of the word just before that array. One entry, chosen through a fixed byte
 * table and the result of sub_001249A0, is emitted first. Each other entry is emitted if it passes
 * one of two filters, and the result of sub_0027BD20 picks which filter. Each record is built at
 * the stack pointer, then copied to the list's end or passed to sub_001413F8 when the end has
 * reached the limit.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers 4, 5 and 6, and register 29 must point to writable memory with
    /// room for the 304-byte frame.
    /// </summary>
    public static unsafe void sub_0012CE08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the function returns at once, before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0012CE08, ctx, ram)) return;
        // The frame keeps the saved vectors at offsets 160 to 288 and register 31 at 144. Offsets
        // 0 to 7 hold the record being built, and a 128-byte buffer starts at offset 16.
        ctx->SetS32(29, ctx->GetS32(29) - 304);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(21));
        // The arguments are moved into saved registers before any call can overwrite registers 4
        // to 6. Register 19 takes the index, 21 the object pointer and 17 the list block.
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(17));
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(16));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(22));
        // sub_001249A0 gets the object pointer plus 136 and zero. Its result, kept in register 16,
        // is used only to pick which byte supplies the selected entry index.
        ctx->SetS32(4, ctx->GetS32(21) + 136);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(18));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(31));
        ctx->SetU64(31, 1232464u);
        // Register 22 counts appended records and ends up as the return value.
        ctx->SetU64(22, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001249A0(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // The word at object+140 is the base of 4-byte slots, and the slot's word at +52 is the
        // entry array; for index 3 the slot is base+12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 140)));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(19) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
        // A null array leaves the count at 0, so the word at array minus 4 is read only for a
        // non-null pointer.
        bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!entryIsNull)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) - 4)));
        }
        ctx->SetS32(2, 5308416);
        // Only the low byte counts entries; a word of 0x0105 gives 5.
        ctx->SetU64(20, ctx->GetU64(3) & 0xFFul);
        ctx->SetS32(3, ctx->GetS32(2) + 19376);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
        // sub_0027BD20 is consulted only when the word at +76 or the word at +72 of the fixed
        // block is nonzero. Otherwise register 30 stays 0.
        bool firstFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(30, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        bool skipLookup = false;
        if (!firstFlagSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
            skipLookup = ctx->GetU64(2) == ctx->GetU64(0);
        }
        if (!skipLookup)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 1232544u);
            ctx->SetS32(4, ctx->GetS32(4) - 28696);
            // Register 30 becomes 1 when the result is 0 or lies from 6 through 9. Negative
            // results and results of 10 or more leave it 0, so 7 gives 1, while 3 and 12 give 0.
            sub_0027BD20(ctx, ram);
            ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(30, 1);
            }
            else
            {
                bool isNegative = ctx->GetS64(3) < 0L;
                ctx->SetU64(2, ctx->GetS64(3) < 10L ? 1u : 0u);
                if (!isNegative)
                {
                    bool atLeastTen = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(3) < 6L ? 1u : 0u);
                    if (!atLeastTen)
                    {
                        bool belowSix = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(19) << 1)));
                        if (!belowSix)
                        {
                            ctx->SetS32(30, 1);
                        }
                    }
                }
            }
        }
        // The byte index is twice the argument index plus 1, or plus 0 when register 16 is
        // nonzero. For index 3 that is byte 7 or byte 6 of the fixed table.
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(19) << 1)));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) - 26288);
        if (ctx->GetU64(16) != 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
        // The selected entry is emitted only when its index is below the count, compared unsigned,
        // so a count of 0 never emits it.
        ctx->SetU64(3, ctx->GetU64(18) < ctx->GetU64(20) ? 1u : 0u);
        bool countReached = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!countReached)
        {
            ctx->SetS32(6, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(8, 4915200);
            // The record gets the entry index in byte 6, a 1 in byte 7 and zero in halfword 4. The
            // buffer at offset 16 goes with 128 and three fixed addresses to sub_003D6A70, then
            // with 1 to sub_00412B08, whose result becomes the record's first word.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(7, ctx->GetS32(7) - 28272);
            ctx->SetS32(8, ctx->GetS32(8) - 26472);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 7), (byte)(ctx->GetU32(2)));
            ctx->SetS32(6, ctx->GetS32(6) - 27760);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 6), (byte)(ctx->GetU32(18)));
            ctx->SetS32(5, 128);
            ctx->SetU64(31, 1232676u);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4), (ushort)(ctx->GetU32(0)));
            sub_003D6A70(ctx, ram);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1232688u);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00412B08(ctx, ram);
            // The word at list+4 is the end pointer and the word at +8 is the limit. An in-place
            // append happens only while end < limit, compared unsigned.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(3) ? 1u : 0u);
            bool bufferFull = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)(ctx->GetU64(2)));
            if (!bufferFull)
            {
                // The stored end grows by 8 while register 5 keeps the old end. The paired
                // left/right loads and stores then move the record's eight bytes to that old end.
                ctx->SetS32(2, ctx->GetS32(5) + 8);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)(ctx->GetU64(2)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(5));
            }
            else
            {
                // At the limit, sub_001413F8 gets the list block in register 4, the old end in
                // register 5 and the record's address in register 6.
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 1232748u);
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001413F8(ctx, ram);
            }
            ctx->SetS32(22, 1);
        }
        // The signed halfword in register 23 is read only by the threshold filter, which runs when
        // register 30 is 0, so the lookup is skipped otherwise.
        bool skipLevelLookup = ctx->GetU64(30) != ctx->GetU64(0);
        ctx->SetU64(23, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!skipLevelLookup)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 1232772u);
            ctx->SetS32(4, ctx->GetS32(4) - 26464);
            sub_0027BD20(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1232788u);
            // Adding 4294944428 to a uint wraps, so the address is 5308416 minus 22868.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944428)));
            sub_00251578(ctx, ram);
            // A null result from sub_00251578 leaves register 23 at 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(23, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 136)));
            }
        }
        bool noEntries = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noEntries)
        {
            // The index is scaled once to a slot offset, and each entry in the array is 16 bytes,
            // so entry 2 sits at array+32.
            ctx->SetS32(19, unchecked((int)((uint)ctx->GetU32(19) << 2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 140)));
            while (true)
            {
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(16) << 4)));
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
                // The selected index is skipped here. It was either emitted above or is not below
                // the count, so it never matches.
                bool isCurrent = ctx->GetU64(16) == ctx->GetU64(18);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                if (!isCurrent)
                {
                    bool unrestricted = ctx->GetU64(30) == ctx->GetU64(0);
                    ctx->SetS32(4, 5308416);
                    bool emitEntry;
                    if (!unrestricted)
                    {
                        // With register 30 set, a nonzero word at the fixed address plus 1040
                        // emits every other entry. Otherwise bit 0 of the entry's word at +12
                        // decides.
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1040)));
                        bool globalFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (globalFlagSet)
                        {
                            emitEntry = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool entryFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 1);
                            emitEntry = !entryFlagClear;
                        }
                    }
                    else
                    {
                        // The threshold is bits 8 to 11 of the entry's word at +12, times 100, and
                        // the entry is emitted when register 23 >= threshold, compared signed. For
                        // 0x0350 the threshold is 300, so 250 is skipped and 300 is emitted.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                        ctx->SetS32(6, 100);
                        ctx->SetU64(2, ctx->GetU64(2) & 0xF00ul);
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 8));
                        {
                            long mulResult = (long)ctx->GetS32(2) * ctx->GetS32(6);
                            // LO and HI receive the product's low and high 32 bits, each
                            // sign-extended.
                            ctx->LO = (ulong)(int)mulResult;
                            ctx->HI = (ulong)(int)(mulResult >> 32);
                            ctx->SetS32(2, (int)mulResult);
                        }
                        ctx->SetU64(2, ctx->GetS64(23) < ctx->GetS64(2) ? 1u : 0u);
                        bool levelTooLow = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(16) + 1);
                        emitEntry = !levelTooLow;
                        if (emitEntry)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                    if (emitEntry)
                    {
                        // A loop record carries the loop index in byte 6, a 1 in byte 7 and the
                        // entry's word at +8 as its first word.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)(ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 6), (byte)(ctx->GetU32(16)));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4), (ushort)(ctx->GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 7), (byte)(ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                        bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)(ctx->GetU64(3)));
                        if (!listFull)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + 8);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)(ctx->GetU64(2)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(5));
                        }
                        else
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1233000u);
                            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_001413F8(ctx, ram);
                        }
                        // The count rises only for records actually appended, whether copied in
                        // place or handed to sub_001413F8.
                        ctx->SetS32(22, ctx->GetS32(22) + 1);
                    }
                }
                ctx->SetS32(2, ctx->GetS32(16) + 1);
                // The index wraps at 8 bits, but the count is at most 255, so the loop ends on
                // reaching it.
                ctx->SetU64(16, ctx->GetU64(2) & 0xFFul);
                ctx->SetU64(3, ctx->GetU64(16) < ctx->GetU64(20) ? 1u : 0u);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                // Register 2 was overwritten in the body, so the table base is reloaded before the
                // next slot offset is added.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 140)));
            }
        }
        // The count goes to register 2, the saved registers come back from the frame, the 304
        // bytes are released, and OnReturn gets the restored register 31.
        ctx->SetU64(2, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
