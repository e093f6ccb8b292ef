/*
 * These three routines walk the same kind of object. The object pointer arrives in register 4; its
 * word at offset 20 is the start of an array of 12-byte entries and its word at offset 24 is the
 * end. Each entry holds words at offsets 0, 4 and 8. The first routine fills zero offset-8 words
 * from a call result, the second zeroes nonzero offset-8 words after calling one of two helpers,
 * and the third calls a helper per entry and stops at the first zero result to make an indirect
 * call. Each routine saves the callee-saved registers it uses in a frame off register 29. It
 * recomputes the entry count from the current start and end words on every pass, and returns
 * through RuntimeDispatcher.OnReturn with register 31.
 */
using Castaway.Core;
using static Castaway.Generated.RecompiledFunctions;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Some entries are filled in: the offset-8 word must be zero and the offset-4 and offset-0
        /// words nonzero. For each such entry, sub_004127D8 is called with the offset-4 word in
        /// register 4, the offset-0 word in register 5, and zero in registers 6 and 7. The register
        /// 2 it leaves is stored as the entry's offset-8 word.
        /// </summary>
        public static unsafe void sub_0043DDA8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, the method returns before reserving
            // its frame, so it changes no register or memory here.
            if (RuntimeDispatcher.CheckEntry(0x0043DDA8, ctx, ram)) return;
            // Reserves 112 bytes: registers 16 to 21 go in 16-byte slots at 16 to 96 and register
            // 31 at offset 0. All are reloaded at the end from the same layout.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // Registers 2 (here) and 18 (in the loop) are built as 0xAAAA0000 OR 43691, which is
            // 0xAAAAAAAB. Multiplying a byte span by it and shifting the low 32 bits right by 2
            // gives the span divided by 12 when the span is a multiple of 12. For example, 36
            // gives a low word of 12, then 3.
            ctx->SetS32(2, unchecked((int)0xAAAA0000));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            ctx->SetU64(2, ctx->GetU64(2) | 43691UL);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // Register 19 keeps the object pointer across the loop's calls, since register 4 is
            // reused for arguments.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(19) + 20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The byte span is the end word (object+24, read through register 5) minus the start
            // word (object+20).
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            // LO and HI receive the low and high 32-bit halves of the product, each sign-extended
            // to 64 bits; only the low half feeds the count.
            ctx->LO = unchecked((ulong)(int)product);
            ctx->HI = unchecked((ulong)(int)(product >> 32));
            ctx->SetS32(3, (int)product);
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            // A zero count skips the loop entirely; otherwise the do-while body runs at least
            // once.
            bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 17 is the entry counter, cleared by adding register 0 to itself, which this
            // code uses as its zero value throughout.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!countIsZero)
            {
                ctx->SetS32(18, unchecked((int)0xAAAA0000));
                // Register 21 points at the start word, so reading at register 21 + 4 fetches the
                // end word again on each pass. Register 20 is the current entry's byte offset.
                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(18) | 43691UL);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                bool hasNext;
                do
                {
                    // The start word is reloaded on each pass, so the entry address always uses
                    // the array's current location.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // An entry whose offset-8 word is already nonzero is left unchanged. Every
                    // path leaves the end word in register 2 for the count check.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool sourceIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                            // Register 6 is cleared before the null test on the offset-0 word, so
                            // it is zero on both paths.
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!sourceIsNull)
                            {
                                // Register 31 is set before the call; this method's own value of
                                // it is safe at offset 0 of the frame. Registers 4 and 5 still
                                // hold the offset-4 and offset-0 words.
                                ctx->SetU64(31, 4447804UL);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_004127D8(ctx, ram);
                                // Register 2 after the call becomes the entry's offset-8 word, so
                                // a later call of this method passes over the entry.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        }
                    }
                    // In the loop tail, the counter is incremented and the count recomputed from
                    // the current end minus start. The loop continues while counter < count in an
                    // unsigned comparison; a 36-byte span gives three passes, at offsets 0, 12 and
                    // 24.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    long loopProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                    ctx->LO = unchecked((ulong)(int)loopProduct);
                    ctx->HI = unchecked((ulong)(int)(loopProduct >> 32));
                    ctx->SetS32(2, (int)loopProduct);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0);
                    hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(20, ctx->GetS32(20) + 12);
                }
                while (hasNext);
            }
            // Restores the saved registers and the frame from the layout written at entry, then
            // returns through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// For each entry whose offset-8 word is nonzero, calls either sub_0040DD78 or sub_004525B8
        /// and then writes zero to that word. Entries whose offset-8 word is zero are passed over.
        /// </summary>
        public static unsafe void sub_0043DE88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0043DE88, ctx, ram)) return;
            // The 160-byte frame saves registers 16 to 23 and 30 at 16 to 144, plus register 31 at
            // offset 0. Registers 23 and 30 are saved because they carry the constants 4 and 9
            // across calls.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            ctx->SetS32(2, unchecked((int)0xAAAA0000));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            ctx->SetU64(2, ctx->GetU64(2) | 43691UL);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)product);
            ctx->HI = unchecked((ulong)(int)(product >> 32));
            ctx->SetS32(3, (int)product);
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!countIsZero)
            {
                ctx->SetS32(18, unchecked((int)0xAAAA0000));
                // Register 22 points at the start word so the end can be read through it.
                // Registers 19, 20 and 21 all start at zero and all advance by 12 per pass, so
                // they always hold the same entry offset. They are used for the lookup, the
                // sub_004525B8 argument and the zeroing store, respectively.
                ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(30, 9);
                ctx->SetS32(23, 4);
                ctx->SetU64(18, ctx->GetU64(18) | 43691UL);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                bool hasNext;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    }
                    else
                    {
                        // needsRelease starts true and is cleared only after sub_0040DD78 runs.
                        // Any entry that skips sub_0040DD78 therefore goes through sub_004525B8.
                        bool needsRelease = true;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        // A null offset-4 word leaves no object to inspect, so the sub_004525B8
                        // path is taken.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                        }
                        else
                        {
                            // Reads the word at offset 60 of the object named by the offset-4
                            // word. The values 9 (register 30) and 4 (register 23) both take the
                            // sub_004525B8 path; any other value calls sub_0040DD78 instead.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
                            if (ctx->GetU64(3) == ctx->GetU64(30))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                            }
                            else if (ctx->GetU64(3) == ctx->GetU64(23))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                            }
                            else
                            {
                                // The arguments are the offset-4 word in register 4 (still
                                // loaded), the entry's offset-0 word in register 5, and 1 in
                                // register 6.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(31, 4448064UL);
                                ctx->SetS32(6, 1);
                                sub_0040DD78(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                                needsRelease = false;
                            }
                        }
                        if (needsRelease)
                        {
                            // Register 2 holds the freshly read start word, so adding register 20
                            // gives the entry address again. Its offset-8 word is passed to
                            // sub_004525B8 in register 4.
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                            ctx->SetU64(31, 4448084UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            sub_004525B8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                        }
                        // Both paths end by writing zero to the entry's offset-8 word, so a repeat
                        // call passes over the entry.
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    }
                    // The loop tail works as in sub_0043DDA8: the count is the end word read
                    // through register 22 minus the current start word. All three offset registers
                    // advance together.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    ctx->SetS32(21, ctx->GetS32(21) + 12);
                    ctx->SetS32(20, ctx->GetS32(20) + 12);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    long loopProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                    ctx->LO = unchecked((ulong)(int)loopProduct);
                    ctx->HI = unchecked((ulong)(int)(loopProduct >> 32));
                    ctx->SetS32(2, (int)loopProduct);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0);
                    hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(19, ctx->GetS32(19) + 12);
                }
                while (hasNext);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Register 2 returns 1 when the count is zero or no entry stops the loop. It returns 0
        /// when sub_0040DBC0 gives zero for an entry; that triggers an indirect call and ends the
        /// loop early.
        /// </summary>
        public static unsafe void sub_0043DFC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0043DFC0, ctx, ram)) return;
            // The 96-byte frame saves registers 16 to 20 at 16 to 80 and register 31 at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, unchecked((int)0xAAAA0000));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            ctx->SetU64(2, ctx->GetU64(2) | 43691UL);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)product);
            ctx->HI = unchecked((ulong)(int)(product >> 32));
            ctx->SetS32(3, (int)product);
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // handled records the early exit, so the default result of 1 below does not overwrite
            // the 0 set after the indirect call.
            bool handled = false;
            if (!countIsZero)
            {
                ctx->SetS32(18, unchecked((int)0xAAAA0000));
                ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(18) | 43691UL);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                bool hasNext;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    // Only entries whose offset-8 word is zero and whose offset-4 and offset-0
                    // words are nonzero reach sub_0040DBC0. The others just load the end word for
                    // the count check.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            }
                            else
                            {
                                // Registers 4 and 5 hold the offset-4 and offset-0 words. Register
                                // 6 gets the address of the entry's offset-8 word, not its value.
                                ctx->SetU64(31, 4448332UL);
                                ctx->SetS32(6, ctx->GetS32(2) + 8);
                                sub_0040DBC0(ctx, ram);
                                // A nonzero result moves on to the next entry; a zero result makes
                                // the indirect call and ends the search.
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                                }
                                else
                                {
                                    // Loads the word at offset 0 of the object in register 16.
                                    // From the block it points to, reads a signed 16-bit value at
                                    // 104 and a call target at 108. The target is captured before
                                    // registers 3 or 31 change.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
                                    uint target = ctx->GetU32(3);
                                    ctx->SetU64(31, 4448360UL);
                                    // The indirect call receives, in register 4, the object
                                    // pointer plus the sign-extended 16-bit value.
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    // Register 2 is forced to zero after the indirect call, so the
                                    // result is 0 whatever that call left there.
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    handled = true;
                                    break;
                                }
                            }
                        }
                    }
                    // The loop tail works as in the other two routines. Every path that reaches it
                    // has left the end word in register 2.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    long loopProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                    ctx->LO = unchecked((ulong)(int)loopProduct);
                    ctx->HI = unchecked((ulong)(int)(loopProduct >> 32));
                    ctx->SetS32(2, (int)loopProduct);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0);
                    hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(19, ctx->GetS32(19) + 12);
                }
                while (hasNext);
            }
            // A result of 1 covers both a zero count and a full pass with no zero result from
            // sub_0040DBC0.
            if (!handled)
            {
                ctx->SetS32(2, 1);
            }
            // Restores registers 16 to 20, register 31 and the frame before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
