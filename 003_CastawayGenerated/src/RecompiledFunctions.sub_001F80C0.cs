/*
 * Implements one guest routine over the guest register file in ctx and guest memory in ram,
 * following MIPS conventions. Register 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments and 2 the result, and register 0 reads as zero, so "x + register 0" is a plain copy.
 * After a validity call through a table reached from the object in register 4, it prepares stack
 * buffers, resolves a stream at object+16, reads a 64-byte header and checks it against a wildcard
 * pattern and a two-digit value of 512 or 517. On success it allocates a 20-byte record at
 * object+312, then either loads one 76-byte entry from the offset the header supplies or walks
 * 76-byte entries starting at offset 64, registering each through sub_001F5510. It finishes with a
 * second table call, an optional sub_001F8790, sub_001F5880 and clearing object+324, and returns
 * 0; failures return -47, -93 or a callee's nonzero status in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions. Each method corresponds to a MIPS function.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the guest object in register 4 and a second argument in register 5. Both are moved
        /// into saved registers 19 and 17 because every later call reuses registers 4 to 7.
        /// </summary>
        public static unsafe void sub_001F80C0(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher handles this entry address itself, nothing here runs: no frame is
            // made and registers are left as the dispatcher sets them.
            if (RuntimeDispatcher.CheckEntry(0x1F80C0, ctx, ram)) return;
            // Reserves a 592-byte frame. Offsets 464 to 591 hold saved registers, 80 to 447 are
            // scratch buffers for the calls below, and 448, 452 and 456 hold size words passed by
            // address.
            ctx->SetS32(29, ctx->GetS32(29) + -592);
            // Saved registers 16 to 22 are stored as full 128-bit values, so their upper halves
            // come back unchanged. Each slot must pair with the same register in the restore
            // sequence at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(19));
            // Register 17 keeps the caller's second argument until it is replaced by a status code
            // after the first sub_002606B8 call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576, ctx->GetVec(16));
            // Register 19 holds the object for the whole routine; fields at +12, +16, +312, +320
            // and +324 are read or written through it.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(22));
            // The return address is saved as 64 bits because every call below overwrites register
            // 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 464, ctx->GetU64(31));
            // Fetches a table pointer from object+12. Its signed halfword at +96 is added to the
            // object, and its word at +100 is the function to call, so the callee gets object plus
            // offset in register 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
            // The halfword is sign-extended, so a value of 65520 becomes -16 and moves the object
            // pointer backwards.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
            uint va = ctx->GetU32(2);
            // Register 31 is loaded with the guest address the call returns to, as on every call
            // below; callees hand it to RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 2064640);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(va, ctx, ram);
            // The status is captured before register 2 is overwritten with -47. A nonzero result
            // skips everything up to the epilogue, so the routine returns -47.
            bool bcond = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, -47);
            if (!bcond)
            {
                // Register 22 flags that the first sub_002606B8 call returned zero, and register
                // 21 holds the value parsed from a 517 header. Both start at zero because later
                // branches test them.
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                // Prepares a scratch area at sp+80, using sp+88 and size 260. The same area later
                // becomes the buffer passed as register 5 to sub_002606B8, so it must be prepared
                // first.
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetS32(5, ctx->GetS32(29) + 88);
                ctx->SetU64(31, 2064672);
                ctx->SetS32(6, 260);
                sub_00262B80(ctx, ram);
                // Register 16, and register 20 copied from it, point at object+16. This is passed
                // as register 4 to sub_002606B8, sub_002629D8, sub_00262920 and sub_002628A0.
                ctx->SetS32(16, ctx->GetS32(19) + 16);
                // Prepares a second, 12-byte scratch area at sp+352 with sp+360; sub_00260350
                // receives it as its third argument.
                ctx->SetS32(4, ctx->GetS32(29) + 352);
                ctx->SetS32(5, ctx->GetS32(29) + 360);
                ctx->SetS32(6, 12);
                ctx->SetU64(31, 2064696);
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00262B80(ctx, ram);
                // Register 18 keeps the sp+80 address so it survives the calls that follow.
                ctx->SetS32(18, ctx->GetS32(29) + 80);
                ctx->SetS32(6, ctx->GetS32(29) + 352);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2064716);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Receives the caller's second argument, the sp+80 area and the sp+352 area.
                sub_00260350(ctx, ram);
                // 4980736 plus -28128 gives 4952608, passed as the second argument with -1 as the
                // third.
                ctx->SetS32(5, 4980736);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -28128);
                ctx->SetU64(31, 2064736);
                ctx->SetS32(6, -1);
                sub_00262BE0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2064748);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The first attempt passes the caller's second argument. A zero result skips the
                // retry and sets register 22 to 1.
                sub_002606B8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 5 is set to the sp+80 area before the branch, so the retry uses that
                // area instead of the caller's argument.
                bool bcond1 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond1)
                {
                    ctx->SetU64(31, 2064768);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // Retries with the sp+80 area. Its result replaces the status in register 17,
                    // so only the second outcome decides whether to continue.
                    sub_002606B8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // Remembered so that sub_001F8790 is skipped near the end.
                    ctx->SetS32(22, 1);
                }
                // Register 2 is set to 64 either way. On failure the outer test returns register
                // 17; on success the 64 is stored as the header length.
                bool bcond2 = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(2, 64);
                if (!bcond2)
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // The 64 goes to sp+448 because sub_00262920 receives the size by address in
                    // register 6.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448, ctx->GetU32(2));
                    ctx->SetU64(31, 2064804);
                    // Register 5 is zero here, so sub_002629D8 gets the stream and 0 before the
                    // header is read into sp+384.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002629D8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool bcond3 = ctx->GetU64(17) != ctx->GetU64(0);
                    // Register 16 now points at the 64-byte header buffer at sp+384, which the
                    // pattern loop indexes.
                    ctx->SetS32(16, ctx->GetS32(29) + 384);
                    // Stays false unless the read succeeds, the pattern matches and the value
                    // check passes. Every path that leaves it false has also set register 17
                    // nonzero.
                    bool headerMatched = false;
                    if (!bcond3)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2064832);
                        ctx->SetS32(6, ctx->GetS32(29) + 448);
                        // Reads into sp+384 with the size word at sp+448. A nonzero result is kept
                        // in register 17 and ends the header checks.
                        sub_00262920(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bcond4 = ctx->GetU64(17) != ctx->GetU64(0);
                        // 4784128 plus 9528 gives 4793656, the address of a 64-byte pattern
                        // compared byte by byte against the header.
                        ctx->SetS32(3, 4784128);
                        if (!bcond4)
                        {
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(2, 42);
                            // Pattern byte 0 is tested outside the loop; a value of 42 means that
                            // position is not compared.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 9528));
                            bool bcond5 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            bool mismatch = false;
                            if (!bcond5)
                            {
                                // Any other pattern byte must equal the header byte. Otherwise
                                // register 17 becomes -93 and the loop is skipped.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 384));
                                if (ctx->GetU64(3) != ctx->GetU64(2))
                                {
                                    ctx->SetS32(17, -93);
                                    mismatch = true;
                                }
                            }
                            if (!mismatch)
                            {
                                // The index in register 5 moves to 1 whether byte 0 was skipped or
                                // matched.
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                while (true)
                                {
                                    // Loops while the index is below 64, so indices 1 to 63 are
                                    // checked. Register 2 is reset to the pattern base on each
                                    // pass, including the final one.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 64L ? 1 : 0));
                                    bool bcond6 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(6) + 9528);
                                    if (bcond6) break;
                                    ctx->SetS32(3, 42);
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    // A pattern byte of 42 accepts any header byte at that index.
                                    // For example, pattern bytes 65, 42, 67 accept a header of 65,
                                    // 0, 67 but reject 65, 0, 68 at index 2.
                                    if (ctx->GetU64(4) == ctx->GetU64(3))
                                    {
                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    }
                                    else
                                    {
                                        // Otherwise the header byte at sp+384 plus the index must
                                        // match; the first difference sets -93 and leaves the
                                        // loop.
                                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                        if (ctx->GetU64(4) != ctx->GetU64(3))
                                        {
                                            ctx->SetS32(17, -93);
                                            break;
                                        }
                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                    }
                                }
                            }
                            bool bcond7 = ctx->GetU64(17) != ctx->GetU64(0);
                            // Header byte 9 at sp+393 is loaded before the status test; it is used
                            // only when the pattern matched.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 393));
                            if (!bcond7)
                            {
                                // Forms a value from header bytes 9 and 11: each minus 48, the
                                // first shifted left 8 and ORed with the second, then
                                // sign-extended from 16 bits. Bytes 50 and 48 give 2 and 0, so
                                // 512; bytes 50 and 53 give 517.
                                ctx->SetS32(4, 512);
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 395));
                                ctx->SetS32(2, ctx->GetS32(2) + -48);
                                ctx->SetS32(3, ctx->GetS32(3) + -48);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                ctx->SetS32(3, ctx->GetS32(2) >> 16);
                                bool bcond8 = ctx->GetU64(3) == ctx->GetU64(4);
                                ctx->SetS32(2, 517);
                                // 512 accepts the header with register 21 still zero, 517 also
                                // reads a word, and any other value sets -93.
                                if (!bcond8)
                                {
                                    if (ctx->GetU64(3) != ctx->GetU64(2))
                                    {
                                        ctx->SetS32(17, -93);
                                    }
                                    else
                                    {
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 444));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 445));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 446));
                                        // Header bytes 60 to 63 are assembled most significant
                                        // first, so bytes 0, 0, 1, 0 give 256. The result is kept
                                        // in register 21 and stored at object+320.
                                        ctx->SetS32(21, (int)ctx->GetU32(4) << 24);
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 447));
                                        ctx->SetU64(21, ctx->GetU64(21) | ctx->GetU64(2));
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                        ctx->SetU64(21, ctx->GetU64(21) | ctx->GetU64(3));
                                        ctx->SetU64(21, ctx->GetU64(21) | ctx->GetU64(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 320, ctx->GetU32(21));
                                    }
                                }
                                // True only when register 17 is still zero after these checks.
                                headerMatched = ctx->GetU64(17) == ctx->GetU64(0);
                            }
                        }
                    }
                    // Defaults to false, so a matched header goes straight to allocating the
                    // record.
                    bool bcond9 = false;
                    if (!headerMatched)
                    {
                        ctx->SetU64(31, 2065052);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        // On any header failure, sub_002628A0 is called on the stream. The nonzero
                        // status in register 17 then falls through to the common test, which
                        // returns it.
                        sub_002628A0(ctx, ram);
                        bcond9 = ctx->GetU64(17) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    if (!bcond9)
                    {
                        ctx->SetU64(31, 2065068);
                        ctx->SetS32(4, 20);
                        // Allocates 20 bytes through sub_003C03B0 and stores the pointer at
                        // object+312. The words at 0, 4, 8 and 16 are zeroed; +12 is not written
                        // here.
                        sub_003C03B0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 312, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                        // A nonzero register 21 (the 517 case) means one entry is loaded from the
                        // header-supplied offset. Zero skips this and leaves register 17 zero, so
                        // the walk below runs instead.
                        bool bcond10 = ctx->GetU64(21) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
                        if (!bcond10)
                        {
                            // 76 is stored at sp+452 as the entry length, and sub_002629D8
                            // receives the stream and the header-supplied value.
                            ctx->SetS32(2, 76);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 452, ctx->GetU32(2));
                            ctx->SetU64(31, 2065112);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_002629D8(ctx, ram);
                            bool bcond11 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            if (!bcond11)
                            {
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(31, 2065132);
                                ctx->SetS32(6, ctx->GetS32(29) + 452);
                                // Reads the 76-byte entry into the frame base. Its words at 0 and
                                // 4 go to sub_00263FE0, and its halfwords at 8 and 10 go to
                                // sub_00264030.
                                sub_00262920(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2065148);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00263FE0(ctx, ram);
                                    ctx->SetU64(31, 2065156);
                                    ctx->SetU64(4, ctx->GetU64(29) | 4);
                                    sub_00263FE0(ctx, ram);
                                    ctx->SetU64(31, 2065164);
                                    ctx->SetU64(4, ctx->GetU64(29) | 8);
                                    sub_00264030(ctx, ram);
                                    ctx->SetU64(31, 2065172);
                                    ctx->SetU64(4, ctx->GetU64(29) | 10);
                                    sub_00264030(ctx, ram);
                                    // Register 2 is cleared so that a fully successful read
                                    // differs from a failure code in the test that follows.
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            bool recordLoaded = false;
                            // A failed call, bit 4 set in the halfword at sp+10, or a first word
                            // different from 1920167280 (1920139264 OR 28016) each clear register
                            // 21 and end in -47.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10));
                                ctx->SetU64(2, ctx->GetU64(2) & 4);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetS32(2, 1920139264);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    ctx->SetU64(2, ctx->GetU64(2) | 28016);
                                    if (ctx->GetU64(3) != ctx->GetU64(2))
                                    {
                                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        // Only this path avoids the -47 below; register 21 still
                                        // holds the header value unless the checks that follow
                                        // clear it.
                                        recordLoaded = true;
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                        ctx->SetS32(5, 1920139264);
                                        ctx->SetU64(31, 2065236);
                                        ctx->SetU64(5, ctx->GetU64(5) | 28016);
                                        // sub_001F5510 receives the record from object+312 and the
                                        // constant. Its result, in register 16, is filled from the
                                        // entry: +0 gets the header value, +4 the sign-extended
                                        // halfword at sp+8, and +8 the halfword at sp+10.
                                        sub_001F5510(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8));
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                                        ctx->SetS32(5, ctx->GetS32(29) + 88);
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                        ctx->SetS32(6, 64);
                                        ctx->SetS32(3, ctx->GetS32(3) >> 16);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(21));
                                        ctx->SetU64(31, 2065284);
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)ctx->GetU32(2));
                                        // Prepares the sp+80 area again with size 64 and fills it
                                        // from the entry bytes at sp+12 with length -1. It is then
                                        // passed with register 16 plus 16 to sub_00262D98, after
                                        // which register 16 plus 12 is cleared.
                                        sub_00262B80(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                                        ctx->SetS32(5, ctx->GetS32(29) + 12);
                                        ctx->SetU64(31, 2065300);
                                        ctx->SetS32(6, -1);
                                        sub_00262BE0(ctx, ram);
                                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                                        ctx->SetU64(31, 2065312);
                                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                                        sub_00262D98(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                                        // sub_001F77D8 receives the object, the filled item, 0 and
                                        // the entry's first word. A nonzero result leaves
                                        // entryHandled false, which clears register 21.
                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 2065336);
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                        sub_001F77D8(ctx, ram);
                                        bool bcond12 = ctx->GetU64(2) != ctx->GetU64(0);
                                        // The word at item+12 is read whether or not the call
                                        // succeeded; it is used only on success and when nonzero.
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                                        bool entryHandled = false;
                                        if (!bcond12)
                                        {
                                            bool bcond13 = ctx->GetU64(18) == ctx->GetU64(0);
                                            ctx->SetS32(6, 1920139264);
                                            if (!bcond13)
                                            {
                                                entryHandled = true;
                                                // Clears item+12 before passing its old value to
                                                // sub_00256420, together with the record, the
                                                // constant and 0.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                ctx->SetU64(6, ctx->GetU64(6) | 28016);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                                ctx->SetU64(31, 2065376);
                                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_00256420(ctx, ram);
                                                // When the word at +8 of that value is nonzero,
                                                // sub_003BD250 runs and its result is passed with
                                                // the word at +4 to sub_003BFF60. The same pair of
                                                // calls then runs with the value itself.
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                                {
                                                    ctx->SetU64(31, 2065396);
                                                    sub_003BD250(ctx, ram);
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                                                    ctx->SetU64(31, 2065408);
                                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                    sub_003BFF60(ctx, ram);
                                                }
                                                ctx->SetU64(31, 2065416);
                                                sub_003BD250(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(31, 2065428);
                                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                sub_003BFF60(ctx, ram);
                                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                                ctx->SetS32(5, 1920139264);
                                                ctx->SetU64(5, ctx->GetU64(5) | 28016);
                                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                                ctx->SetU64(31, 2065452);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                // sub_001F53F8 receives the record, the constant and
                                                // 0. Its result points at two words bounding an
                                                // array of 88-byte elements; a result equal to the
                                                // word at record+4 counts as not found.
                                                sub_001F53F8(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                                if (ctx->GetU64(4) != ctx->GetU64(2))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                    // An empty range, where the start word equals the
                                                    // end word, also means not found.
                                                    bool bcond14 = (ctx->GetU64(5) == ctx->GetU64(2));
                                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                    if (!bcond14)
                                                    {
                                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                                                        bool found = false;
                                                        while (true)
                                                        {
                                                            // Finds the first element whose word at +4 is zero
                                                            // and whose signed halfword at +8, shifted right 8,
                                                            // is zero, meaning a halfword from 0 to 255.
                                                            // Elements failing either test are skipped by 88
                                                            // bytes.
                                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                                            {
                                                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                                                            }
                                                            else
                                                            {
                                                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8));
                                                                ctx->SetS32(2, ctx->GetS32(2) >> 8);
                                                                bool bcond15 = (ctx->GetU64(2) == ctx->GetU64(0));
                                                                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                                                                if (bcond15)
                                                                {
                                                                    found = true;
                                                                    break;
                                                                }
                                                                ctx->SetS32(5, ctx->GetS32(5) + 88);
                                                            }
                                                            // Reaching the end address stops the search with
                                                            // register 16 cleared. For example, start 1000 and
                                                            // end 1176 examine only the elements at 1000 and
                                                            // 1088.
                                                            if (ctx->GetU64(5) == ctx->GetU64(3)) break;
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                                                        }
                                                        if (!found)
                                                        {
                                                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                }
                                                // When an element was found, register 21 is cleared
                                                // and sub_001F57D0 receives the record and that
                                                // element, still in register 5; the walk below then
                                                // runs. When none was found, register 21 keeps its
                                                // value and the walk is skipped.
                                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                                    ctx->SetU64(31, 2065556);
                                                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                                    sub_001F57D0(ctx, ram);
                                                }
                                            }
                                        }
                                        // Each route that did not pass the item+12 check clears
                                        // register 21, so the walk from offset 64 runs next.
                                        if (!entryHandled)
                                        {
                                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                        }
                                    }
                                }
                            }
                            if (!recordLoaded)
                            {
                                // Status -47 is returned by the common test below whenever the
                                // single-entry load did not reach recordLoaded.
                                ctx->SetS32(17, -47);
                            }
                        }
                    }
                }
                // Register 17 holds the routine's status; a nonzero value is returned as is,
                // skipping the final calls.
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // A nonzero register 21 means the single entry from a 517 header was kept. The
                    // walk is skipped, and only the table pointer at object+12 is reloaded for the
                    // final call.
                    if (ctx->GetU64(21) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                    }
                    else
                    {
                        // Register 17 now holds the stream offset of the current 76-byte entry,
                        // starting at 64, just past the header.
                        ctx->SetS32(17, 64);
                        while (true)
                        {
                            ctx->SetS32(2, 76);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // Each pass gives the offset to sub_002629D8, reads 76 bytes into the
                            // frame base and runs the same field calls as above. A nonzero status
                            // from any of them ends the walk.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 456, ctx->GetU32(2));
                            ctx->SetU64(31, 2065792);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_002629D8(ctx, ram);
                            bool bcond16 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            if (!bcond16)
                            {
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(31, 2065812);
                                ctx->SetS32(6, ctx->GetS32(29) + 456);
                                sub_00262920(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2065828);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00263FE0(ctx, ram);
                                    ctx->SetU64(31, 2065836);
                                    ctx->SetS32(4, ctx->GetS32(29) + 4);
                                    sub_00263FE0(ctx, ram);
                                    ctx->SetU64(31, 2065844);
                                    ctx->SetS32(4, ctx->GetS32(29) + 8);
                                    sub_00264030(ctx, ram);
                                    ctx->SetU64(31, 2065852);
                                    ctx->SetS32(4, ctx->GetS32(29) + 10);
                                    sub_00264030(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                            // The word at sp+4 is the entry's size. 1073676288 OR 65460 is
                            // 1073741748, and the walk stops when size minus 76 exceeds it as an
                            // unsigned value, so sizes below 76 or above 1073741824 end it. For
                            // example, size 60 gives -16, which compares as a huge unsigned value.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                            ctx->SetS32(2, 1073676288);
                            ctx->SetU64(2, ctx->GetU64(2) | 65460);
                            ctx->SetS32(3, ctx->GetS32(4) + -76);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                            bool bcond17 = ctx->GetU64(2) != ctx->GetU64(0);
                            // The flags halfword at sp+10 is loaded before the break so it is
                            // ready for the bit 4 test.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10));
                            if (bcond17) break;
                            ctx->SetU64(2, ctx->GetU64(2) & 4);
                            // With bit 4 clear, sub_001F5510 receives the record and the entry's
                            // first word. A zero result skips the entry without other changes.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                ctx->SetU64(31, 2065672);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                sub_001F5510(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                bool bcond18 = (ctx->GetU64(16) == ctx->GetU64(0));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8));
                                if (!bcond18)
                                {
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    ctx->SetS32(5, ctx->GetS32(29) + 88);
                                    ctx->SetS32(6, 64);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    ctx->SetS32(2, ctx->GetS32(2) >> 16);
                                    // Fills the item: +0 gets the entry's offset, +4 the
                                    // sign-extended halfword at sp+8, +8 and +10 both the halfword
                                    // at sp+10, and +12 zero. +16 is set through sub_00262D98 from
                                    // the sp+80 area filled from sp+12.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)ctx->GetU32(3));
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                                    ctx->SetU64(31, 2065732);
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10, (ushort)ctx->GetU32(2));
                                    sub_00262B80(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    ctx->SetS32(5, ctx->GetS32(29) + 12);
                                    ctx->SetU64(31, 2065748);
                                    ctx->SetS32(6, -1);
                                    sub_00262BE0(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(16) + 16);
                                    ctx->SetU64(31, 2065760);
                                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                                    sub_00262D98(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                                }
                            }
                            else
                            {
                                // With bit 4 set, the entry's size is added to the word at
                                // record+16 instead of creating an item.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
                            }
                            // The offset advances by the size re-read from sp+4, so an entry of
                            // size 76 at offset 64 leads to offset 140.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                        }
                        // The table pointer at object+12 is reloaded because register 3 was reused
                        // during the walk.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                    }
                    // The second table call uses the signed halfword at +80 to adjust the object
                    // and calls the word at +84.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84));
                    uint vb = ctx->GetU32(2);
                    ctx->SetU64(31, 2065884);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vb, ctx, ram);
                    // sub_001F8790 runs on the object only when that call returns nonzero and
                    // register 22 is zero, that is, when the first sub_002606B8 attempt failed and
                    // the retry succeeded.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    }
                    else if (ctx->GetU64(22) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    }
                    else
                    {
                        ctx->SetU64(31, 2065908);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_001F8790(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    }
                    // sub_001F5880 receives the record from object+312 and the constant
                    // 1920167280; object+324 is then cleared and 0 is returned.
                    ctx->SetS32(5, 1920139264);
                    ctx->SetU64(31, 2065924);
                    ctx->SetU64(5, ctx->GetU64(5) | 28016);
                    sub_001F5880(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324, ctx->GetU32(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            // Restores registers 16 to 22 and 31 from the slots written at entry and releases the
            // 592-byte frame. Every path after the entry check passes through here, including the
            // early -47 and status returns.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 464));
            ctx->SetS32(29, ctx->GetS32(29) + 592);
            // Control returns through the dispatcher using the restored return address; the result
            // is left in register 2 rather than returned by the C# method.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
