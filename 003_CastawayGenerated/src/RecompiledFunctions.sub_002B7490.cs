/*
 * Rebuilds an array of 40-byte entries owned by the object passed in register 4. If a global word
 * is zero, the function only clears object+148. Otherwise sub_0032D2B0 fills a three-word list of
 * 4-byte pointers on the stack, and the old array at object+144 is torn down entry by entry. A new
 * array sized to the list is then built, and each entry is filled from the matching pointer
 * through a chain of helper calls. The entry count is kept at object+148 and also in the word 16
 * bytes before the array. Before each call, register 31 gets the value execution resumes at, and
 * the frame saves the caller's register 31 for OnReturn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_002B7490
        public static unsafe void sub_002B7490(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body, including the prologue, is skipped entirely,
            // so no frame is pushed and none is popped.
            if (RuntimeDispatcher.CheckEntry(0x002B7490, ctx, ram)) { return; }

            // Prologue — allocate 176-byte frame, save callee-saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            // Register 19 keeps the incoming object pointer for the whole body, because register 4
            // is reused as an argument for every call.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
            // The caller's return value in register 31 is saved here because each call below
            // overwrites register 31; the epilogue reads it back from the same slot.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // Object+148 is zeroed before anything else, so it ends at 0 when the global word is
            // null and the body is skipped.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
            bool headIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 4 is set to 0 here and stays 0 as the first argument to sub_0032D2B0.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // When the global word is zero, control goes straight to the epilogue, leaving
            // object+144 untouched.
            if (!headIsNull)
            {
                // The three words at sp+0, sp+4 and sp+8 form the list that sub_0032D2B0 receives
                // via register 6; sp+0 and sp+4 are later read as its begin and end pointers.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(31, 2847976ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0032D2B0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
                ctx->SetS32(2, 5308416);
                // The large unsigned offset wraps modulo 2^32, so the address is effectively 22868
                // bytes below the value in register 2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                ctx->SetU64(31, 2847996ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                sub_002515B8(ctx, ram);
                // The result of sub_002515B8 is kept in register 21 and passed to most of the
                // helper calls in the fill loop.
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                // The list length is (end - begin) >> 2, one per 4-byte pointer; for example,
                // begin 0x1000 and end 0x100C give 12 >> 2 = 3.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // A zero or negative length leaves object+148 at the 0 stored earlier, and only
                // the old array pointer is loaded.
                if (ctx->GetS64(2) <= 0L)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    do
                    {
                        // The loop adds 1 to object+148 once per list element, so a length of 3
                        // turns the zeroed 0 into 3.
                        ctx->SetS32(20, ctx->GetS32(20) + -1);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                    } while (ctx->GetU64(20) != ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                }

                // Register 5 holds the old array from object+144; a null array skips the teardown
                // and the release call.
                bool arrayIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 23 is the entry index for the fill loop, starting at 0 and advancing
                // with register 20.
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                if (!arrayIsNull)
                {
                    // The old array's count is the word 16 bytes before the array; count*40 added
                    // to the base gives the end address, e.g. 3 entries at 0x2000 end at 0x2078.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    ctx->SetS32(2, 40);
                    Int64 tmp2 = (Int64)ctx->GetS32(3) * (Int64)ctx->GetS32(2);
                    ctx->LO = unchecked((UInt64)(Int32)tmp2);
                    ctx->HI = unchecked((UInt64)(Int32)(tmp2 >> 32));
                    ctx->SetS32(4, unchecked((Int32)tmp2));
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(5));
                    // The loop runs only when the array is non-empty; it begins at the last entry
                    // (end - 40) and steps down by 40.
                    if (ctx->GetU64(5) != ctx->GetU64(16))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -40);
                        bool moreToRelease;
                        do
                        {
                            // For each entry, sub_00261698 is called on the field at +16 and then
                            // on the one at +12, with 2 as the second argument both times.
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 2848116ul);
                            ctx->SetS32(4, ctx->GetS32(16) + 16);
                            sub_00261698(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(16) + 12);
                            ctx->SetU64(31, 2848128ul);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                            // The test compares the current entry with the array base before
                            // stepping back, so the first entry is handled last and then the loop
                            // stops.
                            moreToRelease = ctx->GetU64(2) != ctx->GetU64(16);
                            ctx->SetS32(16, ctx->GetS32(16) + -40);
                        } while (moreToRelease);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                    }

                    ctx->SetU64(31, 2848152ul);
                    // The pointer passed to sub_003C0540 is the array minus 16, i.e. the start of
                    // the block that holds the count word.
                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                    sub_003C0540(ctx, ram);
                }

                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                ctx->SetS32(4, 40);
                // The new size is count*40 + 16 bytes, covering a 16-byte header before the
                // entries; a count of 3 requests 136 bytes.
                Int64 tmp5 = (Int64)ctx->GetS32(16) * (Int64)ctx->GetS32(4);
                ctx->LO = unchecked((UInt64)(Int32)tmp5);
                ctx->HI = unchecked((UInt64)(Int32)(tmp5 >> 32));
                ctx->SetS32(4, unchecked((Int32)tmp5));
                // Register 18 starts at count-1 and is decremented once per entry; the loop stops
                // when it reaches -1, giving exactly count passes (count 2: 1, 0, -1).
                ctx->SetS32(18, ctx->GetS32(16) + -1);
                ctx->SetU64(31, 2848176ul);
                ctx->SetS32(4, ctx->GetS32(4) + 16);
                sub_003C0418(ctx, ram);
                // The result of sub_003C0418 is the block base: the count is stored in its first
                // word, and the entries start 16 bytes in, at register 22.
                ctx->SetS32(22, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                bool countIsZero = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                // A count of 0 skips the initialization; the 16-byte header is still requested and
                // the count word still holds 0.
                if (!countIsZero)
                {
                    ctx->SetS32(16, -1);
                    do
                    {
                        // Each entry gets zeros at +0, +4, +8 and +24 through +36, and
                        // sub_00261588 is called on +12 and +16, before the cursor moves 40 bytes
                        // on.
                        ctx->SetS32(4, ctx->GetS32(17) + 12);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
                        ctx->SetS32(18, ctx->GetS32(18) + -1);
                        ctx->SetU64(31, 2848224ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                        sub_00261588(ctx, ram);
                        ctx->SetU64(31, 2848232ul);
                        ctx->SetS32(4, ctx->GetS32(17) + 16);
                        sub_00261588(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(0));
                        ctx->SetS32(17, ctx->GetS32(17) + 40);
                    } while (ctx->GetU64(18) != ctx->GetU64(16));
                }

                // The list length is recomputed from the stack list because register 2 was
                // overwritten by the calls above.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                bool listIsEmpty = ctx->GetS64(2) <= 0L;
                // The new array is stored at object+144 before the fill loop, since the loop finds
                // each entry by reading that base again.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 144u, ctx->GetU32(22));
                if (!listIsEmpty)
                {
                    do
                    {
                        ctx->SetS32(4, 40);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // Entry i lies at offset i*40 (register 18) from the base, and list
                        // element i at begin + i*4; for i = 2 these are offsets 80 and 8.
                        Int64 tmp11 = (Int64)ctx->GetS32(23) * (Int64)ctx->GetS32(4);
                        ctx->LO = unchecked((UInt64)(Int32)tmp11);
                        ctx->HI = unchecked((UInt64)(Int32)(tmp11 >> 32));
                        ctx->SetS32(18, unchecked((Int32)tmp11));
                        ctx->SetS32(2, unchecked((Int32)(ctx->GetU32(20) << 2)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(18));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2848336ul);
                        ctx->SetS32(6, ctx->GetS32(6) + 20);
                        // sub_002512B8 receives register 21, the list pointer and the address of
                        // entry+20; a zero result makes the code store 0 at entry+20 itself.
                        sub_002512B8(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
                        }

                        ctx->SetU64(31, 2848364ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_00250DE0 is called with the list pointer, and its result is stored
                        // in the entry's first word.
                        sub_00250DE0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
                        ctx->SetU64(31, 2848396ul);
                        ctx->SetS32(16, ctx->GetS32(16) + 12);
                        // The word at pointer+12 goes to sub_001D9F78, and its result is handed to
                        // sub_0025EB10 along with entry+12; the next block does the same through
                        // sub_001DA068 with entry+16.
                        sub_001D9F78(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2848408ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0025EB10(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
                        ctx->SetU64(31, 2848428ul);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        sub_001DA068(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2848440ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_0025EB10(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        // Entry+4 keeps the list pointer itself, and entry+8 is cleared just
                        // before the call.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(17));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetU64(31, 2848476ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                        // The result of sub_00250FD0(register 21, pointer) goes to entry+24 even
                        // when the pointer is null; only the three calls below depend on a
                        // non-null pointer.
                        sub_00250FD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        bool entryIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(2));
                        if (!entryIsNull)
                        {
                            // These three calls take the pointer first and register 21 second, the
                            // reverse of the earlier calls, and their results go to entry+28, +32
                            // and +36.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2848504ul);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_00251088(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            ctx->SetU64(31, 2848528ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(2));
                            sub_00251138(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            ctx->SetU64(31, 2848552ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
                            sub_002511E8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetU32(2));
                        }

                        // The loop repeats while the index is below a freshly recomputed list
                        // length, using a signed comparison.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1UL : 0UL);
                        ctx->SetS32(23, ctx->GetS32(23) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }

                // sub_0047D228 receives the new array, its count from object+148, the 40-byte
                // stride in register 6 and a fixed address built in register 7.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                ctx->SetS32(7, 2818048);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                ctx->SetS32(7, ctx->GetS32(7) + 29416);
                ctx->SetU64(31, 2848620ul);
                ctx->SetS32(6, 40);
                sub_0047D228(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                // sub_002B77F0 is called with the object and 0, only when the count is positive.
                bool noEntries = ctx->GetS64(2) <= 0L;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!noEntries)
                {
                    ctx->SetU64(31, 2848640ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002B77F0(ctx, ram);
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                bool listEnded = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 points at the stack list, so the load below fetches its begin
                // pointer.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!listEnded)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }

                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                }

                // A non-null begin pointer is passed to sub_003C0540 after the entries have been
                // filled from the list.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool bufferIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                if (!bufferIsNull)
                {
                    ctx->SetU64(31, 2848708ul);
                    sub_003C0540(ctx, ram);
                }
            }

            // Register 16 is restored here on both paths, because the path that skips the body
            // never passes the earlier reload.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));

            // Epilogue — restore callee-saved registers, deallocate stack frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // Register 31 gets back the caller's value saved in the prologue, and OnReturn
            // receives it after the 176-byte frame is popped.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
