/*
 * Works on zero-terminated arrays of 16-bit elements in emulated RAM, each reached through a
 * 16-byte header: word 0 is the buffer pointer, word 4 the element count, word 8 the capacity and
 * word 12 a share count. The CpuContext registers carry arguments in 4–7 and results in 2,
 * register 29 is the stack pointer and register 31 the return address, and register 0 is read as
 * zero. sub_0025F378 returns an element's address, first giving the handle a private copy when its
 * header's share count is 2 or more. sub_0025F4F0 finds one array inside another, comparing from
 * the pattern's end and using sub_00261CA8 to choose the next alignment. sub_0025F680 builds a
 * header for a clipped slice, or points the destination at a fixed shared header. The copy and
 * slice paths both get memory through sub_003BD250 and then sub_003BFB58, and both set the new
 * share count to 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is the address of a header pointer and register 5 is an element index. The
        /// result in register 2 is the header's buffer pointer plus index*2. For example, buffer
        /// 4096 and index 5 give 4106.
        /// </summary>
        public static unsafe void sub_0025F378(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the routine returns at once, before
            // any stack or register change.
            if (RuntimeDispatcher.CheckEntry(2487160u, ctx, ram)) return;
            {
                // Reserves a 96-byte frame. Registers 16–20 go to 128-bit slots at offsets 16–80
                // and the return address goes to offset 0. The epilogue restores them from the
                // same offsets.
                ctx->SetS32(29, ctx->GetS32(29) + -96);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
                // Register 18 keeps the handle address and register 20 keeps the index across
                // every later call, because register 4 is reused for call arguments.
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
                // Register 31 is loaded before each call, matching this routine's own epilogue,
                // which hands register 31 to RuntimeDispatcher.OnReturn.
                ctx->SetU64(31, 2487200u);
                ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // Word 12 is the share count. An unsigned value below 2 (0 or 1) lets the buffer
                // be used in place, so only the element offset is computed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                ctx->SetU64(2, (ctx->GetU64(2) < 2ul ? 1UL : 0UL));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // The index is doubled because elements are 16 bits wide. The epilogue adds
                    // this offset to word 0 of the header.
                    ctx->SetS32(4, (int)(ctx->GetU32(20) << (int)(1 & 31)));
                }
                else
                {
                    // With a share count of 2 or more, a private 16-byte header is built.
                    // sub_003BFB58 gets the value from sub_003BD250 in register 4, 16 in register
                    // 5 and 0 in register 6.
                    ctx->SetU64(31, 2487228u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 2487244u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2487256u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    // Register 19 becomes the old buffer pointer, read through the handle, or 0
                    // when sub_00261F98 returns 0 for it.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(19, 0);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2487280u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2487292u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    // Word 4 of the new header gets the first of these two results and word 8 gets
                    // the second.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                    // When the second result is zero, the new header keeps a null buffer pointer
                    // and nothing is allocated.
                    bool emptyLength = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                    if (!emptyLength)
                    {
                        // Capacity is one more than the stored value so a zero terminator fits.
                        // For example, 5 gives capacity 6 and a 12-byte buffer. The null-buffer
                        // branch below is taken only when this increment wraps to zero.
                        ctx->SetS32(16, ctx->GetS32(2) + (short)(1 & 0xFFFF));
                        bool emptyCapacity = ctx->GetU64(16) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
                        if (!emptyCapacity)
                        {
                            // The buffer of capacity*2 bytes is obtained the same way as the
                            // header.
                            ctx->SetU64(31, 2487324u);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)(ctx->GetU32(16) << (int)(1 & 31)));
                            ctx->SetU64(31, 2487340u);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFB58(ctx, ram);
                            // Register 6 reloads the count from word 4 because the calls above
                            // reuse that register.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        }
                        // A zero count skips both the copy and the terminator write. The buffer
                        // pointer is stored either way.
                        bool nothingToCopy = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        if (!nothingToCopy)
                        {
                            // sub_0047C384 receives the new buffer, the old buffer pointer and
                            // count*2 as a byte length.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 2487380u);
                            ctx->SetS32(6, (int)(ctx->GetU32(6) << (int)(1 & 31)));
                            sub_0047C384(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            // The terminator address is buffer + count*2. For example, count 5 at
                            // buffer 4096 puts the zero halfword at 4106, just past the copied
                            // elements.
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(1 & 31)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    }
                    // The new header starts with share count 1, held only by this handle.
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    // The old header's share count is lowered by one and written back. It is then
                    // read again through the handle to test for zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)(-1 & 0xFFFF)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    // A count still above zero means other holders remain, so only the handle is
                    // switched. For example, a count of 3 becomes 2 and the old header survives.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                    }
                    else
                    {
                        // When the count reaches zero, sub_002614F8 runs on the old header with 2
                        // in register 5. The old header, read again through the handle, then goes
                        // to sub_003BFF60 along with sub_003BD250's result, before the handle is
                        // switched.
                        ctx->SetU64(31, 2487456u);
                        ctx->SetS32(5, 2);
                        sub_002614F8(ctx, ram);
                        ctx->SetU64(31, 2487464u);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2487476u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                    }
                    // Both paths leave register 3 as the current header and register 4 as index*2,
                    // which the shared epilogue needs.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(ctx->GetU32(20) << (int)(1 & 31)));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // Forms the result, buffer pointer plus index*2, in between the register restores.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        /// <summary>
        /// Adds 96 to the stack pointer, then runs sub_0025F4F0 with the argument registers
        /// unchanged. It has no frame or epilogue of its own.
        /// </summary>
        public static unsafe void sub_0025F4E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2487528u, ctx, ram)) return;
            {
                ctx->SetS32(29, ctx->GetS32(29) + 96);
                sub_0025F4F0(ctx, ram);
            }
        }
        /// <summary>
        /// Searches the array behind the handle in register 4 for the one behind register 5,
        /// starting at the index in register 6. Returns the matching start index, or -1 when no
        /// alignment matches.
        /// </summary>
        public static unsafe void sub_0025F4F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2487536u, ctx, ram)) return;
            {
                // Reserves a 176-byte frame. Registers 16–23 and 30 go to 128-bit slots at offsets
                // 32–160 and the return address to offset 16. Offset 0 serves as a scratch word.
                ctx->SetS32(29, ctx->GetS32(29) + -176);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
                // Register 21 keeps the searched handle, register 16 the pattern handle and
                // register 17 the start index, which later moves to register 20 as the current
                // start position.
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
                ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
                ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
                ctx->SetU64(31, 2487600u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);

                // Register 23 is the pattern's buffer pointer, or 0 when sub_00261F98 returns 0
                // for the pattern handle.
                ctx->SetU64(23, 0ul);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2487628u);
                ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                // Register 19 keeps this result as the number of pattern elements compared at each
                // alignment.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2487640u);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                bool found = false;
                // A zero result for the searched handle, or a zero register 19, skips the search,
                // and the routine returns -1.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    bool hasPattern = !(ctx->GetU64(19) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(19) << (int)(1 & 31)));
                    if (hasPattern)
                    {
                        // Register 30 points just past the pattern's last element. The scratch
                        // word holds that element's byte offset. For example, length 4 gives 6,
                        // and register 30 becomes buffer + 8.
                        ctx->SetS32(3, ctx->GetS32(2) + unchecked((short)(-2 & 0xFFFF)));
                        ctx->SetS32(30, ctx->GetS32(23) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        while (true)
                        {
                            ctx->SetU64(31, 2487852u);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_00261F98(ctx, ram);
                            // The search stops with -1 once fewer elements than the pattern length
                            // remain past the current start. This comparison is unsigned.
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(19) ? 1UL : 0UL));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;

                            // Register 16 counts matched elements from the end. Registers 17 and
                            // 18 walk the pattern and the aligned searched span backwards, each
                            // dropping by 2 bytes per match.
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, ctx->GetS32(19) + unchecked((short)(-1 & 0xFFFF)));
                                ctx->SetS32(22, (int)(ctx->GetU32(20) << (int)(1 & 31)));
                                ctx->SetS32(18, (int)(ctx->GetU32(2) << (int)(1 & 31)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(17, ctx->GetS32(23) + ctx->GetS32(2));
                                do
                                {
                                    ctx->SetU64(31, 2487728u);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    // The searched buffer pointer is fetched again for every
                                    // element, and is 0 when sub_00261F98 returns 0.
                                    sub_00261F98(ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    }
                                    // The searched element's address is buffer + start*2 + offset.
                                    // For example, start 8 with length 4 reads buffer + 22 on the
                                    // first pass.
                                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                    // The first unequal pair ends the inner loop, leaving register
                                    // 16 as the number of trailing elements matched.
                                    if (ctx->GetU64(4) != ctx->GetU64(3)) break;
                                    ctx->SetS32(16, ctx->GetS32(16) + (short)(1 & 0xFFFF));
                                    ctx->SetS32(17, ctx->GetS32(17) + unchecked((short)(-2 & 0xFFFF)));
                                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(19) ? 1UL : 0UL));
                                    ctx->SetS32(18, ctx->GetS32(18) + unchecked((short)(-2 & 0xFFFF)));
                                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                            }

                            // When every compared element matched, the current start position is
                            // the result.
                            bool matched = ctx->GetU64(16) == ctx->GetU64(19);
                            ctx->SetS32(2, (int)(ctx->GetU32(16) << (int)(1 & 31)));
                            if (matched)
                            {
                                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                                found = true;
                                break;
                            }
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            // Reads the pattern element just before the matched tail, at index
                            // length-1-matched, from register 30 minus (matched+1)*2. Register 16
                            // becomes length minus matched.
                            ctx->SetS32(2, ctx->GetS32(30) - ctx->GetS32(2));
                            ctx->SetS32(16, ctx->GetS32(19) - ctx->GetS32(16));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294967294u));
                            ctx->SetU64(31, 2487820u);
                            // sub_00261CA8 gets the searched handle, that element, and the current
                            // start plus register 16 as its start index.
                            ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(16));
                            sub_00261CA8(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // ORing -65536 with 65535 yields all ones, which is -1. A returned -1
                            // ends the search.
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                            bool notFound = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, ctx->GetS32(3) + (short)(1 & 0xFFFF));
                            if (notFound) break;
                            // The next start is the returned position + 1 - register 16, which
                            // lines pattern index length-1-matched up with that position. For
                            // example, length 4 with one element matched and a returned 10 gives
                            // start 8.
                            ctx->SetS32(20, ctx->GetS32(2) - ctx->GetS32(16));
                        }
                    }
                }
                // Every exit other than a full match arrives here and returns -1.
                if (!found)
                {
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        /// <summary>
        /// Adds 176 to the stack pointer, then runs sub_0025F680 with the argument registers
        /// unchanged.
        /// </summary>
        public static unsafe void sub_0025F678(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2487928u, ctx, ram)) return;
            {
                ctx->SetS32(29, ctx->GetS32(29) + 176);
                sub_0025F680(ctx, ram);
            }
        }
        /// <summary>
        /// Stores into the address in register 4 a header for a slice of the array behind register
        /// 5. The slice starts at the index in register 6 and takes the count in register 7,
        /// clipped to what lies past the start. Returns the register 4 address in register 2.
        /// </summary>
        public static unsafe void sub_0025F680(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2487936u, ctx, ram)) return;
            {
                ctx->SetS32(29, ctx->GetS32(29) + -96);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
                // Register 16 keeps the source handle, register 20 the destination address,
                // register 17 the start index and register 19 the requested count.
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
                ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
                ctx->SetU64(31, 2487988u);
                ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                ctx->SetU64(31, 2487996u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                // A zero result here skips the copy, and the destination is pointed at a fixed
                // header built from the value placed in register 3.
                bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 5308416);
                if (!isEmpty)
                {
                    ctx->SetU64(31, 2488012u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    // Register 18 becomes the source buffer pointer, or 0 when sub_00261F98
                    // returns 0.
                    ctx->SetU64(18, 0ul);
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2488036u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    // The count is the requested count unless fewer elements remain past the
                    // start. For example, 10 elements, start 7 and request 5 give 3. The
                    // comparison is unsigned.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                    ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(19) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 2488060u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00261F98(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(17));
                    }
                    // Register 18 advances start*2 bytes, to the first element of the slice.
                    ctx->SetS32(2, (int)(ctx->GetU32(17) << (int)(1 & 31)));
                    ctx->SetU64(31, 2488076u);
                    ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(18));
                    // Gets a 16-byte header the same way as sub_0025F378 does. The clipped count
                    // goes into both word 4 and word 8.
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 2488092u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                    bool emptyLength = ctx->GetU64(16) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
                    if (!emptyLength)
                    {
                        // Capacity is count + 1, leaving room for the zero terminator. The
                        // null-buffer branch is taken only when this increment wraps to zero.
                        ctx->SetS32(16, ctx->GetS32(16) + (short)(1 & 0xFFFF));
                        bool emptyCapacity = ctx->GetU64(16) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
                        if (!emptyCapacity)
                        {
                            ctx->SetU64(31, 2488128u);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)(ctx->GetU32(16) << (int)(1 & 31)));
                            ctx->SetU64(31, 2488144u);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFB58(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        }
                        // With a nonzero count, count*2 bytes are copied from the offset source
                        // pointer into the new buffer, and a zero halfword then goes at buffer +
                        // count*2.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        ctx->SetU64(31, 2488180u);
                        ctx->SetS32(6, (int)(ctx->GetU32(6) << (int)(1 & 31)));
                        sub_0047C384(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(1 & 31)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    }
                    // The new header starts with share count 1, and its address is stored through
                    // the destination address.
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17));
                }
                else
                {
                    // The fixed header is shared rather than copied. Its address goes to the
                    // destination and its word 12 share count rises by one.
                    ctx->SetS32(3, ctx->GetS32(3) + (short)(4824 & 0xFFFF));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetS32(2, ctx->GetS32(2) + (short)(1 & 0xFFFF));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));
                }
                // The result is the destination address passed in register 4.
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
