/*
 * Works on emulated CPU registers in ctx and emulated memory in ram. Every routine first lets
 * RuntimeDispatcher.CheckEntry skip its body, and ends by passing the return address in register
 * 31 to RuntimeDispatcher.OnReturn. Arguments arrive in registers 4 to 7 and results leave in
 * register 2. Register 29 is the stack pointer for saved registers, and register 0 reads as zero.
 * Two routines release and refill buffer pointers kept in global words, three build, index and
 * free a table described by a pointer word at offset 0 and a count word at offset 4, and the last
 * two build up data at a moving offset before handing it to sub_00279C18.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Walks four consecutive global words starting at 0x004A0000 - 25256 = 0x00499D58. For
        /// each word it releases the old buffer if there is one, then gets a new buffer and stores
        /// the result back. It keeps no result of its own, and registers 16, 17 and 31 are saved in
        /// a 48-byte frame and restored at the end.
        /// </summary>
        public static unsafe void sub_002E8478(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, nothing else runs, not even the
            // OnReturn call at the end.
            if (RuntimeDispatcher.CheckEntry(0x002E8478u, ctx, ram)) return;
            // Opens the 48-byte frame: slots at 32 and 16 hold registers 16 and 17, and slot 0
            // holds the return address, which the calls below overwrite.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-48)));
            ctx->SetS32(2, (int)0x004A0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16)), ctx->GetVec(17));
            // Register 16 walks the slots and moves 4 bytes per pass, from 0x00499D58 up to
            // 0x00499D64.
            ctx->SetS32(16, (int)(ctx->GetS32(2) + ((int)-25256)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0)), ctx->GetU64(31));
            // The counter starts at 3 and is decremented before the test, so the passes see 2, 1,
            // 0 and -1 and the loop runs exactly four times.
            ctx->SetS32(17, (int)3);
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + ((int)-1)));
                // A zero slot means there is nothing to release, so only the allocation step runs.
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // Each value put into register 31 before a call is the return address the
                    // callee hands to OnReturn.
                    ctx->SetU64(31, (uint)(((uint)0x002E84ACu)));
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(31, (uint)(((uint)0x002E84B8u)));
                    ctx->SetU64(4, ctx->GetU64(2) + (ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }

                ctx->SetU64(31, (uint)(((uint)0x002E84C4u)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + (ctx->GetU64(0)));
                // The second allocation call gets sub_003BD250's result, 1024 and 0 as its three
                // arguments, and its result in register 2 becomes the slot's new value.
                ctx->SetS32(5, (int)1024);
                ctx->SetU64(31, (uint)(((uint)0x002E84D4u)));
                ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
                sub_003BFB58(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetS32(16, (int)(ctx->GetS32(16) + ((int)4)));
            }
            while ((ctx->GetS64(17) >= 0L));
            // Restores the saved registers and return address in reverse of the prologue before
            // releasing the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Single-slot form of the routine above, for the word at 0x004A0000 - 25264 = 0x00499D50,
        /// just before that routine's four slots. It releases the buffer there and clears the word,
        /// but gets no new buffer.
        /// </summary>
        public static unsafe void sub_002E84F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E84F8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-32)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16)), ctx->GetVec(16));
            ctx->SetS32(16, (int)0x004A0000);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0)), ctx->GetU64(31));
            // Register 16 keeps the 0x004A0000 base so that the same slot can be re-read and
            // written after the calls, using the same offset.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)((int)-25264))));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Both branches restore register 16 themselves, so the shared tail only has to
                // reload the return address.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            }
            else
            {
                ctx->SetU64(31, (uint)(((uint)0x002E851Cu)));
                sub_003BD250(ctx, ram);
                // The slot is read again rather than kept, because sub_003BD250 may change
                // register 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)((int)-25264))));
                ctx->SetU64(31, (uint)(((uint)0x002E8528u)));
                ctx->SetU64(4, ctx->GetU64(2) + (ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)((int)-25264)), ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            }

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the entry check and the return; registers and memory are left as
        /// they were.
        /// </summary>
        public static unsafe void sub_002E8540(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E8540u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Builds a table at the record in register 4: it stores the count from register 6 at
        /// offset 4 and a newly obtained array of count words at offset 0. It then gives each entry
        /// its own buffer and fills it through the helper calls. The record pointer is returned in
        /// register 2, and nine registers plus the return address are saved in a 208-byte frame.
        /// </summary>
        public static unsafe void sub_002E8568(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E8568u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-208)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)144)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)160)), ctx->GetVec(18));
            // Register 19 keeps the record, register 21 the source argument from register 5, and
            // register 20 the value from register 7; register 18 is the entry index, starting at
            // 0.
            ctx->SetU64(19, ctx->GetU64(4) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)128)), ctx->GetVec(20));
            // The array request is count times 4 bytes, e.g. count 3 asks for 12. The shift is
            // done on 32 bits.
            ctx->SetS32(4, (int)(int)((int)(ctx->GetU32(6)) << 2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)112)), ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(7) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)96)), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)192)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(0) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)176)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)80)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)64)), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)48)), ctx->GetU64(31));
            ctx->SetU64(31, (uint)(((uint)0x002E85B0u)));
            // The count is stored before the first call, so any code that reads the record already
            // sees it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(((int)4)), ctx->GetU32(6));
            sub_003C0418(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)(((int)0)), ctx->GetU32(2));
            ctx->SetU64(31, (uint)(((uint)0x002E85BCu)));
            ctx->SetU64(4, ctx->GetU64(21) + (ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
            // The per-entry buffer size is sub_0047CA6C's result on the source, plus the register
            // 7 value, plus 1. For example, a result of 10 with 5 gives 16.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ((int)ctx->GetS32(20))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(((int)4))));
            ctx->SetS32(22, (int)(ctx->GetS32(2) + ((int)1)));
            // A count of zero or less skips the loop, leaving only the array and the stored count.
            if ((ctx->GetS64(3) > 0L))
            {
                // Registers 30 and 23 hold the 0x004D0000 base across the calls, so the constant
                // addresses below can be rebuilt after each call.
                ctx->SetS32(30, (int)0x004D0000);
                ctx->SetS32(23, (int)0x004D0000);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(((int)0))));
                while (true)
                {
                    ctx->SetS32(17, (int)(int)((int)(ctx->GetU32(18)) << 2));
                    ctx->SetU64(4, ctx->GetU64(22) + (ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(((uint)0x002E85E8u)));
                    // Register 16 is the address of entry i in the array: the array base plus i
                    // times 4. The new buffer pointer is written there.
                    ctx->SetS32(16, (int)(ctx->GetS32(17) + ((int)ctx->GetS32(16))));
                    sub_003C0418(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(((int)0)), ctx->GetU32(2));
                    // Stack offsets 32 and 34 and the stack base itself are scratch areas in the
                    // frame, below the saved registers, and the helper calls pass work between
                    // them.
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + ((int)32)));
                    ctx->SetS32(2, (int)0x004D0000);
                    ctx->SetU64(31, (uint)(((uint)0x002E85FCu)));
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + ((int)11024)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + ((int)34)));
                    ctx->SetU64(6, ctx->GetU64(20) + (ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(((uint)0x002E860Cu)));
                    ctx->SetS32(5, (int)(ctx->GetS32(30) + ((int)-1008)));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + ((int)32)));
                    ctx->SetU64(31, (uint)(((uint)0x002E8618u)));
                    ctx->SetS32(5, (int)(ctx->GetS32(23) + ((int)11032)));
                    sub_0047C538(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + (ctx->GetU64(0)));
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + ((int)32)));
                    ctx->SetU64(31, (uint)(((uint)0x002E8628u)));
                    // The index before it is incremented is passed as the third argument, so entry
                    // 0 gets 0.
                    ctx->SetU64(6, ctx->GetU64(18) + (ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + ((int)1)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(((int)0))));
                    ctx->SetU64(5, ctx->GetU64(21) + (ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(29) + (ctx->GetU64(0)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + ((int)ctx->GetS32(2))));
                    ctx->SetU64(31, (uint)(((uint)0x002E8644u)));
                    // Re-reads the array base and fetches entry i, so the last call writes into
                    // the buffer just stored there, using the source and the stack scratch area as
                    // its other arguments.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)0))));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(((int)4))));
                    // The count at offset 4 is re-read each pass and compared as a signed value,
                    // so the loop follows any change made by the calls.
                    ctx->SetU64(3, (ctx->GetS64(18) < ctx->GetS64(3)) ? (ulong)(1) : (ulong)(0));
                    if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        break;
                    }

                    // The array base is reloaded for the next pass, because the calls may change
                    // register 16's source word.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(((int)0))));
                }
            }

            // Returns the record pointer itself, not a status.
            ctx->SetU64(2, ctx->GetU64(19) + (ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)192))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)176))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)160))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)144))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)128))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)112))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)96))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)80))));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)64))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)48))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)208)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up entry i of a table record. Register 4 points to the record and register 5 holds
        /// the index. It returns the entry word when 0 &lt;= i &lt; count, and 0 otherwise.
        /// </summary>
        public static unsafe void sub_002E8688(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E8688u, ctx, ram)) return;
            // Negative indexes fail here: both compares are signed, so -1 never reaches the array.
            if ((ctx->GetS64(5) >= 0L))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(((int)4))));
                ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? (ulong)(1) : (ulong)(0));
                ctx->SetS32(3, (int)(int)((int)(ctx->GetU32(5)) << 2));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // For example, with count 3 and index 1 the word at array base + 4 is
                    // returned. Index 3 fails the bound and gets 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(((int)0))));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ((int)ctx->GetS32(2))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(((int)0))));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Frees a table record. Register 4 is the record and register 5 a flag word. Each nonzero
        /// entry goes to sub_003C0540, then a nonzero array base does too, and the record itself
        /// goes to sub_003C0480 only when bit 0 of the flag is set.
        /// </summary>
        public static unsafe void sub_002E86B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E86B8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-64)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(0) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16)), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0)), ctx->GetU64(31));
            // The count is read as a signed word, and a count of zero or less skips the entry
            // loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)4))));
            ctx->SetU64(18, ctx->GetU64(5) + (ctx->GetU64(0)));
            if ((ctx->GetS64(2) > 0L))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)0))));
                while (true)
                {
                    ctx->SetS32(2, (int)(int)((int)(ctx->GetU32(16)) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ((int)ctx->GetS32(3))));
                    // Entry i is at array base + i times 4; zero entries are skipped without a
                    // call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(((int)0))));
                    if ((ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        // Both branches reload the count, because the call may change it, and the
                        // loop bound always uses the current value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)4))));
                    }
                    else
                    {
                        ctx->SetU64(31, (uint)(((uint)0x002E8704u)));
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)4))));
                    }

                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ((int)1)));
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? (ulong)(1) : (ulong)(0));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }

                    // The array base is re-read each pass as well, before the next entry address
                    // is formed.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)0))));
                }
            }

            // The array is released after its entries, so the entries are still readable while the
            // loop runs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(((int)0))));
            // The flag bit is computed before the call and again after it, because the call leaves
            // its own value in register 2.
            ctx->SetU64(2, ctx->GetU64(18) & ((ulong)(byte)(1)));
            if ((ctx->GetU64(4) != ctx->GetU64(0)))
            {
                ctx->SetU64(31, (uint)(((uint)0x002E872Cu)));
                sub_003C0540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(18) & ((ulong)(byte)(1)));
            }

            // Register 16 is restored in both paths before the test, since it is not needed after
            // this point.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48))));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetU64(31, (uint)(((uint)0x002E8740u)));
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48))));
            }

            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a base pointer in register 4, a target in register 5 and a flag in register 6,
        /// then calls sub_00279C18 with the target, an adjusted pointer and 1. When the flag is
        /// nonzero, the pointer first moves forward by twice sub_003DFC40's result for the constant
        /// at 0x004D2B20.
        /// </summary>
        public static unsafe void sub_002E8758(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E8758u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-64)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16)), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(5) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0)), ctx->GetU64(31));
            if ((ctx->GetU64(6) != ctx->GetU64(0)))
            {
                // 0x004D0000 + 11040 = 0x004D2B20; register 16 keeps it so the second call can
                // reuse it as its argument.
                ctx->SetS32(16, (int)0x004D0000);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + ((int)11040)));
                ctx->SetU64(31, (uint)(((uint)0x002E8788u)));
                ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                // Register 4 still holds the original first argument here, so sub_003DFCA0 gets
                // the base pointer and the constant.
                sub_003DFCA0(ctx, ram);
                ctx->SetU64(31, (uint)(((uint)0x002E8790u)));
                ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                sub_003DFC40(ctx, ram);
                // The result is doubled before being added. A result of 5 moves the pointer 10
                // bytes, and a zero flag leaves it at the base.
                ctx->SetS32(2, (int)(int)((int)(ctx->GetU32(2)) << 1));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + ((int)ctx->GetS32(2))));
            }

            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            ctx->SetU64(5, ctx->GetU64(17) + (ctx->GetU64(0)));
            ctx->SetU64(31, (uint)(((uint)0x002E87A8u)));
            ctx->SetS32(6, (int)1);
            sub_00279C18(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a buffer in register 4, a target in register 5 and a flag in register 6. It runs
        /// sub_003DFCA0 on the buffer with one of two constants, then calls sub_003DFE60 with a
        /// word from a sub_0034A8F8 lookup. Next it computes a pointer past the buffer's measured
        /// length and, if the flag is set, applies the constant again there. Finally it passes
        /// target and pointer to sub_00279C18 and the buffer to sub_002E8940.
        /// </summary>
        public static unsafe void sub_002E87C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E87C0u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)-80)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)64)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32)), ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(6) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16)), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48)), ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(5) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0)), ctx->GetU64(31));
            // Both branches call sub_003DFCA0 on the same buffer, since register 4 is unchanged in
            // the first branch. Only the constant differs: 0x004D2B20 when the flag is set,
            // 0x004CF898 otherwise.
            if ((ctx->GetU64(16) != ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)0x004D0000);
                ctx->SetU64(31, (uint)(((uint)0x002E87F4u)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + ((int)11040)));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(4, (int)0x00510000);
            }
            else
            {
                ctx->SetS32(5, (int)0x004D0000);
                ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                ctx->SetU64(31, (uint)(((uint)0x002E880Cu)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + ((int)-1896)));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(4, (int)0x00510000);
            }

            ctx->SetS32(5, (int)0x004D0000);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ((int)11456)));
            ctx->SetU64(31, (uint)(((uint)0x002E8820u)));
            // The lookup gets 0x00510000 + 19760 = 0x00514D30 and 0x004D0000 + 11456 = 0x004D2CC0.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ((int)19760)));
            sub_0034A8F8(ctx, ram);
            // A zero lookup result leaves the second argument of sub_003DFE60 at 0; otherwise the
            // word it points to is passed.
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(((int)0))));
            }

            ctx->SetU64(31, (uint)(((uint)0x002E8834u)));
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_003DFE60(ctx, ram);
            ctx->SetU64(31, (uint)(((uint)0x002E883Cu)));
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_003DFC40(ctx, ram);
            // The pointer is the buffer plus twice the measured result. For example, 7 puts it 14
            // bytes past the buffer start.
            ctx->SetS32(2, (int)(int)((int)(ctx->GetU32(2)) << 1));
            ctx->SetS32(17, (int)(ctx->GetS32(2) + ((int)ctx->GetS32(18))));
            // With the flag set, the constant at 0x004D2B20 is applied at that pointer, and the
            // pointer then advances by twice sub_003DFC40's result for that constant.
            if ((ctx->GetU64(16) != ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)0x004D0000);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                ctx->SetS32(16, (int)(ctx->GetS32(16) + ((int)11040)));
                ctx->SetU64(31, (uint)(((uint)0x002E885Cu)));
                ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                sub_003DFCA0(ctx, ram);
                ctx->SetU64(31, (uint)(((uint)0x002E8864u)));
                ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                sub_003DFC40(ctx, ram);
                ctx->SetS32(2, (int)(int)((int)(ctx->GetU32(2)) << 1));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + ((int)ctx->GetS32(2))));
            }

            ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
            ctx->SetU64(5, ctx->GetU64(17) + (ctx->GetU64(0)));
            ctx->SetU64(31, (uint)(((uint)0x002E887Cu)));
            // sub_00279C18 gets the target, the final pointer and 1, the same pattern as the
            // routine above.
            ctx->SetS32(6, (int)1);
            sub_00279C18(ctx, ram);
            ctx->SetU64(31, (uint)(((uint)0x002E8884u)));
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            // The buffer is passed to sub_002E8940 last, after sub_00279C18 returns.
            sub_002E8940(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)64))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)48))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)32))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(((int)16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(((int)0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)80)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
