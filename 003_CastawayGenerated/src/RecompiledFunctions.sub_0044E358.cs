/*
 * Resizes a growable array of 12-byte entries described by a three-word header: a data pointer at
 * offset 0, an entry count at offset 4 and an allocated entry count at offset 8. The header
 * address arrives in register 4 and the new count in register 5. Register 6 gives an optional
 * allocated count; when it is zero the new count is used instead. Each entry is itself a pointer,
 * count and third-word triple whose items are 8 bytes long. Shrinking releases and zeroes the
 * dropped entries, and a changed allocation rebuilds the surviving entries in a new buffer before
 * freeing the old one. A grow flag kept on the stack drives a final zero-fill of the added
 * entries.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the recompiled MIPS register convention: arguments arrive in registers 4 to 6 of ctx,
    /// register 29 is the stack pointer into ram, and register 31 holds the return address handed
    /// to OnReturn at the end.
    /// </summary>
    public static unsafe void sub_0044E358(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is built, so
        // this body changes nothing in ctx or ram.
        if (RuntimeDispatcher.CheckEntry(0x0044E358, ctx, ram)) return;
        // Reserves 176 bytes of stack. Offset 0 holds the chosen allocated count, 4 the new buffer
        // and 8 the grow flag. Offset 16 holds the 64-bit return address, and offsets 32 to 160
        // hold the nine saved 128-bit registers.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        // Register 0 reads as zero, so these additions are plain copies. Register 19 keeps the
        // header address and register 22 the new count for the whole call, because callees
        // preserve them.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        // Register 30 keeps the entry count as read on entry. The shrink path does not rewrite the
        // header count, so the later header reads still see this old value.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(22));
        // Stack offset 0 ends up holding register 6 when it is nonzero, otherwise the new count.
        // For example, new count 5 with register 6 = 0 stores 5, and with register 6 = 8 stores 8.
        if (ctx->GetU64(6) != 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // The shrink path runs only when the new count is below the old one, compared as signed
        // values.
        ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(30)) ? 1UL : 0UL);
        bool loc_0044E3F4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 12);
        if (!loc_0044E3F4)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Entries are 12 bytes, so this is the byte offset of the first entry to drop. The
            // product is also mirrored into LO and HI as sign-extended 32-bit halves, the way a
            // MIPS mult leaves them.
            long temp_0044E40C_long = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(temp_0044E40C_long);
            ctx->HI = (ulong)(int)(temp_0044E40C_long >> 32);
            ctx->SetS32(2, (int)temp_0044E40C_long);
            // Register 5 becomes a countdown from old - new - 1 to -1, so the loop runs old - new
            // times. For example, old 7 and new 4 give the values 2, 1 and 0, which is three
            // passes.
            ctx->SetS32(5, ctx->GetS32(30) - ctx->GetS32(22));
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            ctx->SetS32(3, -1);
            // Because old exceeds new here, the countdown starts at 0 or above and the loop body
            // runs at least once.
            bool loc_0044E450 = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(4));
            if (!loc_0044E450)
            {
                ctx->SetS32(20, -1);
                bool loc_0044E460;
                do
                {
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(5) + -1);
                    // Reads the entry's item count from offset 4 and steps it down once before the
                    // inner loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    bool loc_0044E470 = ctx->GetU64(2) == ctx->GetU64(20);
                    ctx->SetS32(18, ctx->GetS32(16) + 12);
                    if (!loc_0044E470)
                    {
                        ctx->SetS32(3, -1);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        bool loc_0044E484;
                        // This inner loop reads and writes no memory. It only steps register 2
                        // down to -1, taking one pass per item counted at offset 4; a count of 0
                        // skips it.
                        do
                        {
                            loc_0044E484 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                        } while (loc_0044E484);
                    }
                    // Releases the entry's item buffer. sub_00412CE0 receives the fixed address
                    // 5832704 + 384 in register 4 and the item pointer in register 5. Register 31
                    // is first set to the resume address, as a jal would set it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 5832704);
                    ctx->SetU64(31, 4514840ul);
                    ctx->SetS32(4, ctx->GetS32(3) + 384);
                    sub_00412CE0(ctx, ram);
                    // Clears the entry to three zero words, leaving a zero pointer and a zero
                    // count behind.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    loc_0044E460 = !(ctx->GetU64(5) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                } while (loc_0044E460);
            }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // A chosen allocated count of zero releases the whole entry buffer and clears the header
        // to zeros.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // The grow flag (old count below new count) is saved at stack offset 8 on every path,
            // for the zero-fill at the end.
            ctx->SetU64(6, (ctx->GetS64(30) < ctx->GetS64(22)) ? 1UL : 0UL);
            ctx->SetS32(4, 5832704);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(6));
            ctx->SetU64(31, 4514896ul);
            ctx->SetS32(4, ctx->GetS32(4) + 384);
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // When the chosen allocated count equals the header's third word, the buffer is kept
            // and only the count at offset 4 is rewritten.
            bool loc_0044E548 = !(ctx->GetU64(2) == ctx->GetU64(7));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!loc_0044E548)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(22));
                ctx->SetU64(8, (ctx->GetS64(30) < ctx->GetS64(22)) ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(8));
            }
            else
            {
                ctx->SetS32(5, 12);
                ctx->SetS32(2, 5832704);
                ctx->SetU64(7, (ctx->GetS64(30) < ctx->GetS64(22)) ? 1UL : 0UL);
                // The new buffer's byte size is the allocated count times 12; for example, 10
                // gives 120. The left and right shifts by 32 clear the upper half of register 5,
                // so the size is passed as an unsigned 32-bit value.
                long temp_0044E5C0_long = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)(temp_0044E5C0_long);
                ctx->HI = (ulong)(int)(temp_0044E5C0_long >> 32);
                ctx->SetS32(5, (int)temp_0044E5C0_long);
                ctx->SetS32(4, ctx->GetS32(2) + 384);
                ctx->SetS32(6, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetU64(31, 4514980ul);
                ctx->SetU64(5, ctx->GetU64(5) >> 32);
                // sub_00412C50 receives the fixed address in register 4, the byte size in register
                // 5 and 8 in register 6. Its result comes back in register 2 and is kept at stack
                // offset 4.
                sub_00412C50(ctx, ram);
                bool loc_0044E64C = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                // If the result is zero the header is left unchanged, and only the final zero-fill
                // driven by the grow flag still runs.
                if (!loc_0044E64C)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    bool loc_0044E664 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    // With no old buffer there is nothing to move, so control goes straight to
                    // storing the new buffer, count and allocated count in the header.
                    if (!loc_0044E664)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        // The number of entries to move is min(header count, new count). For
                        // example, header count 7 with new count 4 gives 4, and header count 2
                        // with new count 5 gives 2.
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(22)) ? 1UL : 0UL);
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0ul)
                        {
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        }
                        bool loc_0044E6C0 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(5) + -1);
                        // Zero-initializes that many leading entries of the new buffer, 12 bytes
                        // each, before they are filled.
                        if (!loc_0044E6C0)
                        {
                            ctx->SetS32(6, -1);
                            bool loc_0044E6D0;
                            do
                            {
                                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 12);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                loc_0044E6D0 = !(ctx->GetU64(3) == ctx->GetU64(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                            } while (loc_0044E6D0);
                        }
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        ctx->SetS32(18, ctx->GetS32(5) + -1);
                        bool loc_0044E6F4 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        if (!loc_0044E6F4)
                        {
                            ctx->SetS32(23, -1);
                            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                            // Each pass rebuilds one entry. sub_0044E168 gets the destination
                            // entry in register 4, the source entry's item count in register 5 and
                            // zero in register 6. The source items are then copied 8 bytes at a
                            // time into the buffer found at the destination entry's offset 0.
                            do
                            {
                                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 4515112ul);
                                ctx->SetS32(20, ctx->GetS32(20) + 12);
                                sub_0044E168(ctx, ram);
                                ctx->SetS32(21, ctx->GetS32(21) + 12);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(4, ctx->GetS32(18) + -1);
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                bool loc_0044E768 = ctx->GetU64(2) == ctx->GetU64(23);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                if (!loc_0044E768)
                                {
                                    ctx->SetS32(3, -1);
                                    bool loc_0044E77C;
                                    do
                                    {
                                        // The left and right load and store pairs move 8 bytes
                                        // between addresses that need not be 8-byte aligned.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7);
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
                                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                                        loc_0044E77C = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetS32(17, ctx->GetS32(17) + 8);
                                    } while (loc_0044E77C);
                                }
                                // Register 18 counts the entries left to move. The loop ends when
                                // it reaches -1; otherwise register 16 advances to the next source
                                // entry tracked in register 20.
                                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                                if (ctx->GetU64(18) == ctx->GetU64(23))
                                    break;
                                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                            } while (true);
                        }
                        // Walks every old entry up to the header count, releasing each item buffer
                        // and zeroing the entry as the shrink path does. Entries already cleared
                        // there pass a zero pointer to sub_00412CE0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        bool loc_0044E7E0 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        if (!loc_0044E7E0)
                        {
                            ctx->SetS32(20, -1);
                            bool loc_0044E7F0;
                            do
                            {
                                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(3) + -1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                bool loc_0044E800 = ctx->GetU64(2) == ctx->GetU64(20);
                                ctx->SetS32(18, ctx->GetS32(16) + 12);
                                if (!loc_0044E800)
                                {
                                    ctx->SetS32(3, -1);
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    bool loc_0044E814;
                                    do
                                    {
                                        loc_0044E814 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    } while (loc_0044E814);
                                }
                                ctx->SetS32(8, 5832704);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetU64(31, 4515288ul);
                                ctx->SetS32(4, ctx->GetS32(8) + 384);
                                sub_00412CE0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                                loc_0044E7F0 = !(ctx->GetU64(3) == ctx->GetU64(20));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                            } while (loc_0044E7F0);
                        }
                        // Releases the old entry buffer itself, then reloads the new buffer into
                        // register 3 for the header store below.
                        ctx->SetS32(2, 5832704);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetU64(31, 4515324ul);
                        ctx->SetS32(4, ctx->GetS32(2) + 384);
                        sub_00412CE0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    }
                    // Stores the header: the buffer pointer, the new count, and the allocated
                    // count from stack offset 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(22));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(5));
                }
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        // The growth zero-fill gives each entry from the old count up to the new count three zero
        // words. For example, old 2 and new 5 clear byte offsets 24, 36 and 48 from the buffer
        // start.
        if (ctx->GetU64(6) != 0ul)
        {
            ctx->SetS32(2, 12);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            long temp_0044E930_long = (long)ctx->GetS32(30) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(temp_0044E930_long);
            ctx->HI = (ulong)(int)(temp_0044E930_long >> 32);
            ctx->SetS32(2, (int)temp_0044E930_long);
            // Counting down from new - old - 1 to -1 gives new - old passes.
            ctx->SetS32(5, ctx->GetS32(22) - ctx->GetS32(30));
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            ctx->SetS32(3, -1);
            bool loc_0044E96C = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            if (!loc_0044E96C)
            {
                bool loc_0044E97C;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    loc_0044E97C = !(ctx->GetU64(5) == ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                } while (loc_0044E97C);
            }
        }
        // Reloads the saved registers and the return address from the offsets where they were
        // stored, releases the 176-byte frame, and hands the return address to OnReturn.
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
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
