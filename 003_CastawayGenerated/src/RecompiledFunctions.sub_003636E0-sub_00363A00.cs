/*
 * These functions run on an emulated register file (CpuContext) and a flat ram byte array. They
 * read and write memory through the Ps2Memory helpers and hand control back through
 * RuntimeDispatcher.OnReturn using the address in register 31. Register 29 serves as the stack
 * pointer and register 0 is read as zero. Functions that make calls save register 31, plus any of
 * registers 16-23 and 30 they use (as 128-bit values), in a stack frame and restore them before
 * returning. sub_003636E0 walks a global list backward, removing entries whose 2-bit state field
 * equals 1 and calling handlers for each one. sub_00363998 and sub_003639D0 share a size word
 * stored 4 bytes before a block, and sub_00363A00 keeps a shared 16-bit counter that the other
 * branch of the same function counts down.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        #region Functions
        /// <summary>
        /// Takes a flag in register 4 and scans the list whose pointer is stored at 4849664 - 8328;
        /// the list holds a count at +4 and an array of element pointers at +8. Entries are visited
        /// from the last index down to 0, so removing one and shifting the later slots down only
        /// moves entries that were already visited. Nothing happens when the list pointer is zero
        /// or the count is zero or less.
        /// </summary>
        public static unsafe void sub_003636E0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher claims this entry; 3552992 is 0x3636E0, the
            // address in the function name.
            if (RuntimeDispatcher.CheckEntry((uint)3552992, ctx, ram)) return;
            // Opens a 176-byte frame; saved registers fill offsets 16 to 175, and the word at
            // offset 0 serves later as a scratch slot.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-176));
            ctx->SetS32(2, (int)4849664);
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)64U), ctx->GetVec(22));
            // Register 22 keeps 4849664 so the list pointer at -8328 can be reloaded at the end of
            // every iteration instead of being held across calls.
            ctx->SetU64(22, (ulong)((ulong)(long)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)48U), ctx->GetVec(23));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-8328)));
            // Register 23 keeps the caller's register 4 for the whole scan; when it is zero, an
            // entry is removed only if the low halfword at +92 is also zero.
            ctx->SetU64(23, (ulong)((ulong)(long)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)160U), ctx->GetVec(16));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)144U), ctx->GetVec(17));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)128U), ctx->GetVec(18));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)112U), ctx->GetVec(19));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)96U), ctx->GetVec(20));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)80U), ctx->GetVec(21));
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)32U), ctx->GetVec(30));
            // A zero list pointer jumps straight to the epilogue.
            bool bc0 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            Write64(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)16U), ctx->GetU64(31));
            if (!bc0)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)4U)));
                // Register 19 is the current index, starting at count - 1; a count of 0 gives -1
                // and the scan is skipped.
                ctx->SetS32(19, (int)((int)ctx->GetS32(2) + (int)-1));
                bool bc1 = (long)ctx->GetS64(19) < (long)0L;
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(19) < (long)ctx->GetS64(2)) ? 1 : 0));
                if (!bc1)
                {
                    // For any positive count, index < count holds here, so the body is entered;
                    // the same test is repeated at the bottom of the loop.
                    ulong uv0 = (ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0);
                    ctx->SetS32(2, (int)((int)ctx->GetU32(19) << 2));
                    if (uv0 == 0)
                    {
                        // Register 30 holds the constant 4 written into each removed entry's
                        // linked object, and register 21 tracks the byte offset of the slot after
                        // the current one (index * 4 + 4), dropping by 4 per iteration.
                        ctx->SetS32(30, (int)4);
                        ctx->SetS32(21, (int)((int)ctx->GetS32(2) + (int)4));
                        // Register 16 points at the list header and is reloaded from the global at
                        // the end of each iteration.
                        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(22) + (int)-8328)));
                        bool bc18;
                        do
                        {
                            ctx->SetS32(2, (int)((int)ctx->GetU32(19) << 2));
                            ctx->SetS32(3, (int)1);
                            // Element pointer = array base + index * 4; register 5 keeps the array
                            // base for the shift below.
                            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)8U)));
                            ctx->SetS32(4, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(5)));
                            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)ctx->GetS32(4)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)92U)));
                            // Extracts the 2-bit field at bits 18-19 of the word at +92. For
                            // example, 0x00040000 gives 1, which selects the entry, while 0, 2 or
                            // 3 just step to the previous index.
                            ctx->SetS32(2, (int)((int)ctx->GetU32(2) >>> 18));
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & 3UL));
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(3))
                                ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)-1));
                            else
                            {
                                bool skipEntry = false;
                                // With a non-zero flag any state-1 entry is removed. With a zero
                                // flag, the 16-bit read at +92 (the low halfword in little-endian
                                // memory) must also be zero, or the entry is skipped.
                                if ((ulong)ctx->GetU64(23) != (ulong)ctx->GetU64(0))
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)4U)));
                                else
                                {
                                    ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)92U)));
                                    if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                    {
                                        ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)-1));
                                        skipEntry = true;
                                    }
                                    else
                                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)4U)));
                                }
                                if (!skipEntry)
                                {
                                    // Register 18 keeps the object linked at +76 so it can still
                                    // be used after that link is cleared further down.
                                    ctx->SetS32(18, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)76U)));
                                    // Decrements the count and stores it back; register 2 now
                                    // holds the new count, which sizes the shift.
                                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)-1));
                                    ulong uv11 = (ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0);
                                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)4U), ctx->GetU32(2));
                                    if (uv11 == 0)
                                    {
                                        // When the removed entry sat in the last slot (index
                                        // equals the new count), no later entries exist and the
                                        // call is skipped.
                                        ulong uv12 = (ulong)((ulong)ctx->GetU64(19) == (ulong)ctx->GetU64(2) ? 1 : 0);
                                        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(21)));
                                        if (uv12 == 0)
                                        {
                                            // Passes the current slot (register 4), the next slot
                                            // (array base + index * 4 + 4) and the byte length of
                                            // the later entries. For example, count 5 and index 1
                                            // give a new count of 4 and (4 - 1) * 4 = 12 bytes,
                                            // covering the entries at indices 2 to 4.
                                            ctx->SetS32(6, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(19)));
                                            ctx->SetU64(31, 3553196UL);
                                            ctx->SetS32(6, (int)((int)ctx->GetU32(6) << 2));
                                            sub_0047C384(ctx, ram);
                                        }
                                    }
                                    // Zeroes the slot at index new count, the former last slot,
                                    // after the later entries have moved down.
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)4U)));
                                    // -851968 | 0xFFFF forms the mask 0xFFF3FFFF, which clears
                                    // bits 18-19 of the word at +92 and so resets the state field
                                    // tested above.
                                    ctx->SetS32(4, (int)-851968);
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + (int)8U)));
                                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(4) | 65535UL));
                                    ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
                                    // Register 16 now addresses field +52 of the linked object,
                                    // and register 20 keeps the stack pointer so the scratch word
                                    // at offset 0 can be read after calls.
                                    ctx->SetS32(16, (int)((int)ctx->GetS32(18) + (int)52));
                                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                                    ctx->SetU64(20, (ulong)((ulong)(long)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0))));
                                    Write32(ctx, ram, (uint)ctx->GetS32(3), ctx->GetU32(0));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)92U)));
                                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(4)));
                                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)92U), ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(18) + (int)52U)));
                                    // Writes 4 at +8 of the object currently held in field +52,
                                    // before that field is replaced.
                                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(3) + (int)8U), ctx->GetU32(30));
                                    bool bc66 = (ulong)ctx->GetU64(29) == (ulong)ctx->GetU64(16);
                                    // Zeroes the scratch word, which becomes the new value of
                                    // field +52.
                                    Write32(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU32(0));
                                    if (!bc66)
                                    {
                                        // The old value of field +52, if non-zero, goes to
                                        // sub_00399D98 and, when that returns zero, also to
                                        // sub_00399DA8; register 4 then takes the scratch word.
                                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(18) + (int)52U)));
                                        if ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(20)));
                                        else
                                        {
                                            ctx->SetU64(31, 3553280UL);
                                            sub_00399D98(ctx, ram);
                                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(20)));
                                            else
                                            {
                                                ctx->SetU64(31, 3553296UL);
                                                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(18) + (int)52U)));
                                                sub_00399DA8(ctx, ram);
                                                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(20)));
                                            }
                                        }
                                        // Field +52 receives the scratch word, and sub_00399D88
                                        // runs only when that new value is non-zero.
                                        ulong uv76 = (ulong)((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0) ? 1 : 0);
                                        Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(4));
                                        if (uv76 == 0)
                                        {
                                            ctx->SetU64(31, 3553316UL);
                                            sub_00399D88(ctx, ram);
                                        }
                                    }
                                    // The same sub_00399D98 / sub_00399DA8 sequence is applied to
                                    // the scratch word itself when it is non-zero.
                                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(29)));
                                    if ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                    else
                                    {
                                        ctx->SetU64(31, 3553336UL);
                                        sub_00399D98(ctx, ram);
                                        if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                        else
                                        {
                                            ctx->SetU64(31, 3553352UL);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(29)));
                                            sub_00399DA8(ctx, ram);
                                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                        }
                                    }
                                    // -16580608 | 0xFFFF forms 0xFF03FFFF, which clears bits 18-23
                                    // of the element's first word before it is written back.
                                    ctx->SetS32(2, (int)-16580608);
                                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) | 65535UL));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)76U)));
                                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2)));
                                    Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(3));
                                    // Reads the table pointer at +20 of the linked object. Each
                                    // indirect call takes a signed 16-bit adjustment, added to the
                                    // object address to form register 4, and a target word; this
                                    // first call uses the pair at +8/+12.
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(5) + (int)20U)));
                                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)8U)));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)12U)));
                                    uint firstTarget = ctx->GetU32(3);
                                    ctx->SetU64(31, 3553396UL);
                                    ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                                    // The object pointer is read from +76 again after the first
                                    // call, and the second call uses the pair at +24/+28.
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)76U)));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(5) + (int)20U)));
                                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)24U)));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)28U)));
                                    uint secondTarget = ctx->GetU32(3);
                                    ctx->SetU64(31, 3553420UL);
                                    ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                                    ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)76U)));
                                    // Only the third call, using the pair at +16/+20 with 3 in
                                    // register 5, first checks that the link at +76 is non-zero.
                                    bool bc197 = (ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(0);
                                    ctx->SetS32(5, (int)3);
                                    if (!bc197)
                                    {
                                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(6) + (int)20U)));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)16U)));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)20U)));
                                        uint thirdTarget = ctx->GetU32(3);
                                        ctx->SetU64(31, 3553452UL);
                                        ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                                    }
                                    ctx->SetU64(31, 3553460UL);
                                    // Clears the +76 link and calls sub_003636B0 before stepping
                                    // to the previous index.
                                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + (int)76U), ctx->GetU32(0));
                                    sub_003636B0(ctx, ram);
                                    ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)-1));
                                }
                            }
                            // The loop ends once the index drops below 0. Otherwise it continues
                            // while index < the count reloaded from the list, which has shrunk by
                            // one for each removal.
                            bool bc222 = (long)ctx->GetS64(19) < (long)0L;
                            ctx->SetS32(21, (int)((int)ctx->GetS32(21) + (int)-4));
                            if (bc222)
                                break;
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(22) + (int)-8328)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(3) + (int)4U)));
                            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(19) < (long)ctx->GetS64(2)) ? 1 : 0));
                            bc18 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                            ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(22) + (int)-8328)));
                        } while (bc18);
                    }
                }
            }
            // Restores each saved register from the offsets the prologue used and pops the
            // 176-byte frame.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)160U)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)144U)));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)128U)));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)112U)));
            ctx->SetVec(20, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)96U)));
            ctx->SetVec(21, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)80U)));
            ctx->SetVec(22, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)64U)));
            ctx->SetVec(23, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)48U)));
            ctx->SetVec(30, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)32U)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)16U)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Passes the word at 5439488 - 26312 to sub_0037E300. Then, if the word at 5439488 - 21500
        /// is non-zero, passes it to sub_003A35A8 with register 5 set to zero.
        /// </summary>
        public static unsafe void sub_00363908(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)3553544, ctx, ram)) return;
            ctx->SetS32(2, (int)5439488);
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-16));
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-26312)));
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3553568UL);
            sub_0037E300(ctx, ram);
            ctx->SetS32(2, (int)5439488);
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-21500)));
            bool bc8 = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            // Register 31 is reloaded from the frame right after the first call, so it holds the
            // caller's return address on both paths.
            ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)ctx->GetS32(29))));
            if (!bc8)
            {
                ctx->SetU64(31, 3553592UL);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                sub_003A35A8(ctx, ram);
                ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)ctx->GetS32(29))));
            }
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Frameless function that returns in register 2 either a byte from a 128-entry table at
        /// 5111808 - 8560 or the word at +16 of the object in register 4, chosen by the top 7 bits
        /// of the object's first word.
        /// </summary>
        public static unsafe void sub_00363968(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)3553640, ctx, ram)) return;
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
            ctx->SetS32(3, (int)37);
            // The shift by 25 leaves the top 7 bits, 0 to 127. For example, 0x4A000000 gives 37,
            // which takes the +16 path, while 0x02000000 gives 1 and reads table byte 1.
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) >>> 25));
            bool bc0 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(3);
            ctx->SetS32(3, (int)5111808);
            if (!bc0)
            {
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)-8560));
                ctx->SetS32(3, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                // Zero-extends the byte so register 2 holds 0 to 255.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, (uint)ctx->GetS32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(4) + (int)16U)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a size in register 4 and calls sub_003AD6B8 with the word at 5439488 - 26344 and
        /// size + 4. It stores the size in the first word of the returned block and returns the
        /// address 4 bytes past it.
        /// </summary>
        public static unsafe void sub_00363998(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)3553688, ctx, ram)) return;
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-32));
            ctx->SetS32(2, (int)5439488);
            // Register 16 is saved so it can carry the size across the call.
            Write128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)16U), ctx->GetVec(16));
            ctx->SetU64(16, (ulong)((ulong)(long)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))));
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-26344)));
            ctx->SetU64(31, 3553720UL);
            ctx->SetS32(5, (int)((int)ctx->GetS32(16) + (int)4));
            sub_003AD6B8(ctx, ram);
            Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(16));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(int)((int)ctx->GetU32(29) + (int)16U)));
            // The caller receives block + 4, and sub_003639D0 reads the size back from pointer -
            // 4.
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
            ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)ctx->GetS32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works from a pointer of the form sub_00363998 returns: it passes the block start
        /// (pointer - 4) and the stored size plus 4, together with the same global word, to
        /// sub_003AD7F8. For example, a pointer returned for size 20 gives register 5 = pointer - 4
        /// and register 6 = 24.
        /// </summary>
        public static unsafe void sub_003639D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)3553744, ctx, ram)) return;
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-16));
            ctx->SetS32(5, (int)((int)ctx->GetS32(4) + (int)-4));
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)5439488);
            ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(4) + (int)-4)));
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-26344)));
            ctx->SetU64(31, 3553776UL);
            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)4));
            sub_003AD7F8(ctx, ram);
            ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)ctx->GetS32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Acts only when register 5 is exactly 0xFFFF. A non-zero register 4 sets up shared state,
        /// while a zero register 4 decrements the shared 16-bit counter and calls sub_003AD7F8 when
        /// the counter reaches zero.
        /// </summary>
        public static unsafe void sub_00363A00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)3553792, ctx, ram)) return;
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-16));
            // Register 2 = 0 | 65535. Because all 64 bits are compared, any other value in
            // register 5, including a sign-extended -1, skips all work.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) | 65535UL));
            ulong uv0 = (ulong)((ulong)ctx->GetU64(5) == (ulong)ctx->GetU64(2) ? 1 : 0);
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            if (uv0 != 0)
            {
                bool bc9 = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                ctx->SetS32(4, (int)5439488);
                if (!bc9)
                {
                    ctx->SetU64(31, 3553824UL);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)-26592));
                    // Calls sub_00360E08 with the address 5439488 - 26592 before the shared fields
                    // are set.
                    sub_00360E08(ctx, ram);
                    ctx->SetS32(4, (int)4849664);
                    ctx->SetS32(13, (int)5439488);
                    // Increments the 16-bit counter at 4849664 - 2520 and stores that counter's
                    // address in the word at 5439488 - 26416, where the other branch reads it
                    // back.
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(4) + (int)-2520)));
                    ctx->SetS32(9, (int)512);
                    ctx->SetS32(6, (int)5439488);
                    ctx->SetS32(5, (int)((int)ctx->GetS32(4) + (int)-2520));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(13) + (int)-26408));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(6) + (int)-26416), ctx->GetU32(5));
                    ctx->SetS32(7, (int)64);
                    Write16(ctx, ram, (uint)(int)((int)ctx->GetU32(4) + (int)-2520), (ushort)ctx->GetU32(3));
                    ctx->SetS32(8, (int)256);
                    // Fills 16 words at 5439488 - 26408: offsets 0 and 4 get 512; 8, 16, 28 and 52
                    // get 64; 12, 20 and 40 get 256; 24 and 32 get 384; 36 gets 32; 44 gets 1024;
                    // 48 gets 128; 56 and 60 get zero.
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(13) + (int)-26408), ctx->GetU32(9));
                    ctx->SetS32(14, (int)384);
                    ctx->SetS32(10, (int)32);
                    ctx->SetS32(11, (int)1024);
                    ctx->SetS32(12, (int)128);
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)4U), ctx->GetU32(9));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)32U), ctx->GetU32(14));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)36U), ctx->GetU32(10));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)40U), ctx->GetU32(8));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)44U), ctx->GetU32(11));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)48U), ctx->GetU32(12));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)52U), ctx->GetU32(7));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)60U), ctx->GetU32(0));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)8U), ctx->GetU32(7));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)12U), ctx->GetU32(8));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)16U), ctx->GetU32(7));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)20U), ctx->GetU32(8));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)24U), ctx->GetU32(14));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)28U), ctx->GetU32(7));
                    Write32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)56U), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)5439488);
                    // Follows the stored pointer to the counter, decrements it and writes it back.
                    // The & 0xFFFF test works on 16 bits, so a counter of 1 reaches zero here,
                    // while 0 wraps to 0xFFFF and nothing more happens.
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-26416)));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)-1));
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) & 65535UL));
                    ulong uv7 = (ulong)((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0) ? 1 : 0);
                    Write16(ctx, ram, (uint)ctx->GetU32(5), (ushort)ctx->GetU32(3));
                    if (uv7 != 0)
                    {
                        // On zero, passes the word at 5439488 - 26344, the counter address in
                        // register 5, and the halfword at counter + 4 plus 9 in register 6 to
                        // sub_003AD7F8.
                        ctx->SetZ32(6, (uint)Read16(ctx, ram, (uint)(int)((int)ctx->GetU32(5) + (int)4U)));
                        ctx->SetS32(2, (int)5439488);
                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(2) + (int)-26344)));
                        ctx->SetU64(31, 3554004UL);
                        ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)9));
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }
            // Every path, including the skip when register 5 is not 0xFFFF, ends here, restoring
            // register 31 and popping the 16-byte frame.
            ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)ctx->GetS32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        #endregion
    }
}
