/*
 * Runs guest MIPS code against a CpuContext register file and guest RAM through Ps2Memory.
 * Registers 4 onward carry arguments, 2 carries results, 29 is the stack pointer and 31 the return
 * address. Each function first asks RuntimeDispatcher.CheckEntry whether to skip its body, and
 * ends by handing register 31 to OnReturn. Two functions swap 32-byte runs inside a 1024-byte
 * block, and one halves a pair of sizes and rounds a byte count around an indirect call. Three
 * work on one global list whose nodes wait on a 64-bit value at node+80, and the last two reset an
 * object's fields and pass it to helper routines.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Swaps, in each of eight 128-byte rows starting at r4, the 32 bytes at row+32 with the 32
    /// bytes at row+64, then calls sub_00482D10 with r4 unchanged and r5 = r4+1023.
    /// </summary>
    public static unsafe void sub_00438240(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no stack frame is built and
        // no register below is touched.
        if (RuntimeDispatcher.CheckEntry(0x438240, ctx, ram)) return;
        // Reserves a 16-byte frame only to hold register 31, which the call to sub_00482D10
        // overwrites and which is reloaded from [sp] before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r5 is not written again before the call, so it still holds r4+1023 when sub_00482D10
        // runs; the swaps stay inside that span, and the last byte they touch is r4+991.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + unchecked((int)0x3FF)));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
        // r3 is a word index stepping 0, 32, …, 224, and r2 = r3*4 is the byte offset of the row.
        // For example, r3 = 32 gives the row at r4+128, whose words at +160..+191 and +192..+223
        // are exchanged.
        while (true)
        {
            // r8 keeps the next index because r3 is reused inside the inner loop as a scratch for
            // the loaded word.
            ctx->SetS32(8, (int)(ctx->GetS32(3) + 32));
            ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(7, 7);
            // r7 counts 7 down to -1, checked after each decrement, so the body runs 8 times and
            // moves 8 words, 4 bytes apart.
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 32)));
                ctx->SetS32(7, (int)(ctx->GetS32(7) + unchecked((int)0xFFFFFFFF)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 64)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 64), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), ctx->GetU32(2));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
            } while (ctx->GetS64(7) >= 0L);
            ctx->SetU64(3, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
            // The loop ends once the index reaches 256, after the row at r4+896; r2 is recomputed
            // from the new index either way, so it is ready for the next row.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
            if (!more) break;
        }
        // Sets register 31 to the guest address after the call before calling, as the guest
        // jump-and-link would; it is then restored from the frame.
        ctx->SetU64(31, 0x43829C);
        sub_00482D10(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores r5 at obj+60 for the object in r4 and always returns 1 in r2. When the 64-bit field
    /// at obj+24 matches 0x20080000 under a mask, it also runs the same row swap as sub_00438240 on
    /// the block pointed to by obj+44.
    /// </summary>
    public static unsafe void sub_004382A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4382a8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Builds the mask: 0 | 65535 = 0xFFFF, shifted left 16 = 0xFFFF0000, then | 255 =
        // 0xFFFF00FF. The upper 32 bits and bits 8–15 are cleared.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) | 65535));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 16));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 255));
        ctx->SetS32(4, 0x20080000);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 60), ctx->GetU32(5));
        ctx->SetU64(3, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 24)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
        // Register 31 is reloaded from the frame here, before the branch, so the path with no call
        // returns with the saved value as well.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // With the mask, a field of 0x20081200 matches, but 0x20080001 or any value with upper
        // bits set outside the mask does not.
        if (ctx->GetU64(3) == ctx->GetU64(4))
        {
            // r4 is replaced by the block pointer at obj+44, which is the same field sub_004383F8
            // returns; the loop and the call below then work on that block.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 44)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(4) + unchecked((int)0x3FF)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
            while (true)
            {
                ctx->SetS32(8, (int)(ctx->GetS32(3) + 32));
                ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(7, 7);
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 32)));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + unchecked((int)0xFFFFFFFF)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 64)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 64), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), ctx->GetU32(2));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                } while (ctx->GetS64(7) >= 0L);
                ctx->SetU64(3, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));
                bool more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
                if (!more) break;
            }
            ctx->SetU64(31, 0x43832C);
            sub_00482D10(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        // The result is 1 whether or not the swap ran.
        ctx->SetS32(2, 1);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// For the object in r4, writes the 16-bit sizes at obj+16 and obj+18 to *r6 and *r7 and halves
    /// both r5 times. It calls a routine through a table at obj+36 and rescales *r6 by the byte at
    /// obj+26, rounding toward eight. It returns the word at obj+40.
    /// </summary>
    public static unsafe void sub_00438340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438340, ctx, ram)) return;
        // A 64-byte frame holds the full 128-bit registers 16–18 and register 31, because they are
        // changed here and across the indirect call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
        // The return value is read before the call and kept in callee-saved register 18, so the
        // callee cannot change what this function returns.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 18)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(2));
        // Runs only for a positive r5, and each pass is an arithmetic shift right by one. For
        // example, sizes 640 and 480 with r5 = 2 become 160 and 120; zero or a negative count
        // leaves them as read.
        if (ctx->GetS64(5) > 0L)
        {
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + unchecked((int)0xFFFFFFFF)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) >> 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(2));
            } while (ctx->GetU64(5) != ctx->GetU64(0));
        }
        // The callee and its adjusted argument come from the table at obj+36: a signed 16-bit
        // offset at +144 is added to obj for r4, and the target is at +148. r5 and r6 point to the
        // two stored sizes, and r7 holds the byte at obj+26.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 26)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 144)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 148)));
        uint calleeAddr = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 0x4383B4);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
        // The byte at obj+26 is read again because the call may change register 7 and the field
        // itself.
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 26)));
        ctx->SetS32(4, unchecked((int)0xffffffff));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        {
            // A signed 32×32 multiply that fills HI and LO as the guest instruction does; only the
            // low 32 bits are kept in r3.
            long _mult = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
            ctx->LO = unchecked((ulong)(int)_mult);
            ctx->HI = unchecked((ulong)(int)(_mult >> 32));
            ctx->SetS32(3, (int)_mult);
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // Computes (x+7)/8 with signed truncation: x+7 is used when it is not negative, otherwise
        // x+14, before the shift by 3. For example, *r6 = 10 and byte 3 give 30+7 = 37 and 37>>3 =
        // 4.
        ctx->SetS32(5, (int)(ctx->GetS32(3) + 7));
        ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 14));
        if (ctx->GetU64(4) != 0) ctx->SetU64(3, (ulong)(ctx->GetU64(5)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) >> 3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the word at r4+44, the pointer sub_004382A8 follows to its block.
    /// </summary>
    public static unsafe void sub_004383F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4383f8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Compares the 64-bit value at obj+80 with the 64-bit value at the global base+128 as unsigned
    /// numbers. If the global is lower, obj is pushed onto the list at the global list head through
    /// its link at obj+104; otherwise obj, when non-null, is passed straight to its table routine
    /// with r5 = 3.
    /// </summary>
    public static unsafe void sub_00438400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438400, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        // The global base is built from an upper half and a low offset, and sub_00438468 and
        // sub_00438600 build it the same way.
        ctx->SetS32(2, (int)(((uint)5832704 >> 16) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 27984));
        ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 80)));
        ctx->SetU64(3, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(2) + 128))));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        // For example, a global of 100 and an obj+80 of 150 push obj; a global of 150 or more with
        // that obj calls it at once.
        bool isPending = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(3, (int)(((uint)4849664 >> 16) << 16));
        if (!isPending)
        {
            ctx->SetS32(5, (int)3);
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 36)));
                // Uses the table at obj+36: r4 becomes obj plus the signed 16-bit offset at +8,
                // and the target is the word at +12.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                uint calleeAddr = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, 0x438444);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
            }
        }
        else
        {
            // Pushes at the head: the old head goes into obj+104 and obj becomes the new head, so
            // the list runs from newest to oldest.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16296)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 104), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16296), ctx->GetU32(6));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the list that sub_00438400 fills. Each node whose 64-bit value at +80 is no longer
    /// above the global base+128 value is unlinked and passed to its table routine with r5 = 3, and
    /// later nodes stay in place.
    /// </summary>
    public static unsafe void sub_00438468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438468, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        ctx->SetS32(2, (int)(((uint)4849664 >> 16) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16296)));
        // r16 holds the address of the link being examined, starting at the head slot, so
        // unlinking needs only one store through it.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 16296));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(((uint)5832704 >> 16) << 16));
            ctx->SetS32(17, (int)(ctx->GetS32(2) + 27984));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            while (true)
            {
                ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 128))));
                ctx->SetU64(3, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 80)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // A node still waiting is kept, and r16 moves to that node's link field at +104.
                if (ctx->GetU64(2) != ctx->GetU64(0)) ctx->SetS32(16, (int)(ctx->GetS32(6) + 104));
                else
                {
                    // Unlinks the node before calling its routine, so the next read through r16
                    // gets the following node.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 104)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                    if (ctx->GetU64(6) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)3);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 36)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                        uint calleeAddr = (uint)(ctx->GetU32(3));
                        ctx->SetU64(31, 0x4384D0);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
                    }
                }
                // The link is read again after any call, and the walk stops at the first null
                // link.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in r2 the largest unsigned 64-bit value at node+80 across the list filled by
    /// sub_00438400, or 0 when the list is empty.
    /// </summary>
    public static unsafe void sub_004384F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4384f8, ctx, ram)) return;
        ctx->SetS32(2, (int)(((uint)4849664 >> 16) << 16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16296)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            do
            {
                ctx->SetU64(3, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(4) + 80))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 104)));
                // A strictly larger value replaces r5, so equal values leave it unchanged.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(2) != 0) ctx->SetU64(5, (ulong)(ctx->GetU64(3)));
            } while (ctx->GetU64(4) != ctx->GetU64(0));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the word at r4+56 when bit 8 (mask 256) of the word at r4+8 is clear, and 0 when it
    /// is set.
    /// </summary>
    public static unsafe void sub_00438528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438528, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 256));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 56)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Resets the object in r4 and returns it in r2. It passes obj to sub_003DC8B0, passes obj+24
    /// to sub_003E1D90 and to sub_003E1E38 with r5 = 1 and r6 = 0, and then rewrites a run of
    /// fields.
    /// </summary>
    public static unsafe void sub_00438580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438580, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x438598);
        // obj is kept in callee-saved register 16, and obj+24 in register 17, across the three
        // calls.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003DC8B0(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 24));
        ctx->SetU64(31, 0x4385A4);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x4385B4);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003E1E38(ctx, ram);
        ctx->SetS32(3, unchecked((int)0xffffffff));
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // obj+88 gets -1, and ten words are zeroed: +44, +48 through +76 in steps of 4, and +92.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 68), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 92), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves the chain starting at obj+52 onto the global list at base+28280, clears obj+48 and
    /// obj+52, and calls sub_003E1EA0(obj+24), sub_003E1DD8(obj+24, 2) and sub_003DC908(obj, 2).
    /// When bit 0 of r5 is set, it then calls sub_003C0480(obj).
    /// </summary>
    public static unsafe void sub_00438600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x438600, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(6, (int)(ctx->GetS32(17) + 48));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        // The flag argument is copied into register 18 because r5 is reused for the global base
        // and overwritten by the calls.
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)(((uint)5832704 >> 16) << 16));
            do
            {
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // Each node's next pointer is at +24. The node is pushed on the global list
                    // through its +0 word, which is written only after +24 has been read.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28280)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 28280), ctx->GetU32(3));
                }
                ctx->SetU64(3, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            } while (ctx->GetU64(3) != ctx->GetU64(0));
        }
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 24));
        // Both words are cleared after the chain is moved, so the object keeps no link to nodes
        // now on the global list.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), ctx->GetU32(0));
        ctx->SetU64(31, 0x438664);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003E1EA0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x438670);
        ctx->SetS32(5, 2);
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x43867C);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) & 1));
        // Register 16 is restored before the branch and again after sub_003C0480, so it holds the
        // caller's value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x438690);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
