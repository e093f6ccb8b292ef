/*
 * Serves a memory request against a binned heap whose control block address arrives in register 4
 * and whose byte count arrives in register 5. It returns in register 2 a pointer eight bytes past
 * the chunk header it hands out, or zero. The request is rounded to a chunk size and then tried in
 * turn against per-size slots, an exact small bin, a pass over the unsorted list that files every
 * skipped chunk into its bin, a bitmap-guided search of larger bins, the top chunk, and a grow
 * call. If all of these fail, a hook stored in the control block may run and the whole search is
 * repeated, up to a limit counted on the stack. Around that hook, a count in a structure the
 * control block points to is lowered to zero and later rebuilt, with bit 16 of coprocessor-0
 * register 12 held clear during each update.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All state passes through the ctx register file and emulated RAM. Register 29 is the stack
    /// pointer, register 31 the return address, registers 4 and 5 carry the arguments and register
    /// 2 carries the result. Register 0 always reads zero, so the frequent "x + GetU64(0)" forms
    /// are plain register copies. Registers 16–23, 30 and 31 are saved in the frame and restored at
    /// L23, so every exit must pass through L23.
    /// </summary>
    public static unsafe void sub_003C1958(CpuContext* ctx, byte* ram)
    {
        // 3938648 equals 0x3C1958, the address in the method name. When CheckEntry reports true,
        // the body is skipped completely: no frame is built and no register changes.
        if (RuntimeDispatcher.CheckEntry(3938648u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
        // Full 128-bit copies of the callee-saved registers are stored so that the Read128 calls
        // at L23 can restore their upper halves as well.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(23));
        // Register 19 keeps the heap control block address for the whole call, because register 4
        // is reused as scratch and as a call argument.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(16));
        // Register 30 holds the result of the grow call and starts at zero. Any nonzero value
        // jumps straight to L23, so it is still zero wherever the code falls out of the retry
        // loop.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(22));
        // The return address is saved because several calls below overwrite register 31 with their
        // own return points.
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(23) + 11));
        bool retry;
        do
        {
            // Requests under 17 after the +11, that is raw sizes up to 5, get the minimum chunk
            // size of 16. Larger ones are rounded down to a multiple of 8. For example, 20 becomes
            // 31, and 31 masked gives 24.
            ctx->SetU64(2, (ctx->GetU64(5) < 17) ? 1u : 0u);
            bool isSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, 16);
            if (!isSmall)
            {
                // 0xFFFF0000 sign-extends to a 64-bit value with the top 48 bits set; OR 0xFFF8
                // makes a mask that clears only the low three bits.
                ctx->SetS32(2, unchecked((int)0xFFFF0000u));
                ctx->SetU64(2, ctx->GetU64(2) | 65528u);
                ctx->SetU64(18, ctx->GetU64(5) & ctx->GetU64(2));
            }
            // A zero word at control block +8 disables the per-size slot path.
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8u)))));
            bool noFastBins = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, (ctx->GetU64(18) < 512) ? 1u : 0u);
            if (!noFastBins)
            {
                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)))));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(18)) ? 1u : 0u);
                bool tooLarge = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The slot address is control block + 4 + size/2, one 4-byte slot per 8-byte size
                // step. Size 16 uses +12 and size 24 uses +16.
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(18) >> 1)));
                if (!tooLarge)
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 4));
                    ctx->SetS32(5, unchecked(((int)ctx->GetS32(19)) + ((int)ctx->GetS32(2))));
                    // The slot holds the head of a singly linked list, and a zero head means
                    // nothing is stored for this size.
                    ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                    bool slotEmpty = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)0x7FFF0000u));
                    if (!slotEmpty)
                    {
                        ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
                        // 0x7FFF0000 | 0xFFFB gives 0x7FFFFFFB, which clears bits 2 and 31 in the
                        // chunk's size word before it is handed out.
                        ctx->SetU64(2, ctx->GetU64(2) | 65531u);
                        ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetU32(3));
                        // The caller receives the address 8 bytes past the chunk start, after the
                        // two header words.
                        ctx->SetS32(2, ctx->GetS32(7) + 8);
                        int foundExact = 1;
                        // Pops the chunk by storing its link word at +12 into the slot.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetU32(4));
                        if (foundExact != 0) goto L23;
                    }
                }
            }
            bool notSmallBin = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(unchecked(((int)ctx->GetS32(18)) + ((int)ctx->GetS32(19)))));
            if (!notSmallBin)
            {
                // Bin headers start at control block +44, 8 bytes per bin, and bin index = size/8,
                // so the header is at block + 44 + size. Size 24 gives index 3, header at +68.
                ctx->SetS32(4, unchecked(((int)ctx->GetS32(2)) + 44));
                ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)))));
                // A bin whose +8 link points back at its own header is empty. Register 16 keeps
                // the index so the bitmap scan at L17 can start beyond it.
                bool binEmpty = ctx->GetU64(7) == ctx->GetU64(4);
                ctx->SetS32(16, unchecked((int)((uint)ctx->GetU32(18) >> 3)));
                if (binEmpty) goto L8;
                // Sets bit 0 in the size word of the chunk that follows, marking the taken chunk
                // as in use for its neighbour.
                ctx->SetS32(5, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
                ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
                ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
                ctx->SetU64(3, ctx->GetU64(3) | 1);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4u), ctx->GetU32(3));
                // Unlinks the chunk by joining its +8 and +12 neighbours to each other, and then
                // returns it whole.
                ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
                ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetU32(3));
                ctx->SetS32(5, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
                ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
                int takeSmall = 1;
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 8u), ctx->GetU32(3));
                if (takeSmall != 0) goto L23;
            }
            // Larger sizes map to bins in five shifting classes: size>>6 below 33 gives bin +56,
            // >>9 below 21 gives +91, >>12 below 11 gives +110, >>15 below 5 gives +119, >>18
            // below 3 gives +124, and anything larger gives 126. For example 1024>>6 = 16 gives
            // bin 72, and 16384 falls through to 4+110 = 114.
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(18) >> 6)));
            ctx->SetU64(2, (ctx->GetU64(3) < 33) ? 1u : 0u);
            bool inClass1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 56));
            if (inClass1) goto L6;
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(18) >> 9)));
            ctx->SetU64(2, (ctx->GetU64(3) < 21) ? 1u : 0u);
            bool inClass2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 91));
            if (inClass2) goto L6;
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(18) >> 12)));
            ctx->SetU64(2, (ctx->GetU64(3) < 11) ? 1u : 0u);
            bool inClass3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 110));
            if (inClass3) goto L6;
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(18) >> 15)));
            ctx->SetU64(2, (ctx->GetU64(3) < 5) ? 1u : 0u);
            bool inClass4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 119));
            if (inClass4) goto L6;
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(18) >> 18)));
            ctx->SetU64(2, (ctx->GetU64(3) < 3) ? 1u : 0u);
            bool notInClass5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 124));
            // Both the fifth-class path and the fallback to bin 126 reach L7 with register 2
            // holding control block +4 and register 4 holding the bin index.
            if (notInClass5) goto L5;
            int skipToCheck = 1;
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)))));
            if (skipToCheck != 0) goto L7;
            // L0 splits the chunk that is both the only unsorted chunk and the recorded last
            // remainder. Register 6 is the tail after the front part given out, and register 9 is
            // its size.
            L0:;
            ctx->SetS32(9, unchecked(((int)ctx->GetS32(8)) - ((int)ctx->GetS32(18))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12u), ctx->GetU32(6));
            ctx->SetU64(5, ctx->GetU64(18) | 1);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(9) | 1);
            // The tail becomes the new last remainder at control block +1096. It is also made the
            // sole member of the unsorted list, by pointing both header links at it and both of
            // its links back at the header.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 1096u), ctx->GetU32(6));
            ctx->SetS32(3, unchecked(unchecked(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(9)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetU32(17));
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetU32(17));
            int goFinishSplit = 1;
            // The front part's size word is the request size with bit 0 set. The tail's header and
            // footer are written at L14.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetU32(5));
            if (goFinishSplit != 0) goto L14;
            // L1 handles an unsorted chunk whose masked size equals the request. The chunk
            // following it starts at chunk + request size.
            L1:;
            int goMarkUsed = 1;
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
            if (goMarkUsed != 0) goto L3;
            // L2 gives out a whole chunk whose leftover would be under 16 bytes. The next chunk
            // therefore starts at chunk + full size in register 8.
            L2:;
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(8))));
            // L3 sets the in-use bit in the size word of the chunk that follows and returns
            // chunk+8.
            L3:;
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u)))));
            ctx->SetU64(3, ctx->GetU64(3) | 1);
            int doneMarkUsed = 1;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4u), ctx->GetU32(3));
            if (doneMarkUsed != 0) goto L23;
            // L4 carves the request off the front of the top chunk. The top chunk was already
            // checked to hold at least request+16 bytes, so the leftover is at least 16.
            L4:;
            ctx->SetU64(2, ctx->GetU64(18) | 1);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetU32(2));
            ctx->SetS32(6, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
            ctx->SetU64(3, ctx->GetU64(9) | 1);
            ctx->SetS32(4, unchecked(unchecked(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(9)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetU32(3));
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
            // The leftover becomes the new top chunk at control block +1092. Its two links point
            // to itself, and its last word (at leftover + its size) records that size.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 1092u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetU32(6));
            int doneTopSplit = 1;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(9));
            if (doneTopSplit != 0) goto L23;
            // L5: fallback bin 126 for sizes whose >>18 value is 3 or more.
            L5:;
            ctx->SetS32(4, 126);
            L6:;
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)))));
            // L7: when bit 0 of control block +4 is set, sub_003C2AA0 is called with the control
            // block before the unsorted pass. The bin index is moved to register 16 first so that
            // it survives the call.
            L7:;
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool noConsolidate = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!noConsolidate)
            {
                ctx->SetU64(31, 0x3C1B40);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003C2AA0(ctx, ram);
            }
            // L8: register 21 is the request size zero-extended from 32 bits (shift left then
            // right by 32). Register 22 is that size plus 16, the minimum top size tested at L21.
            L8:;
            ctx->SetU64(2, ctx->GetU64(18) << 32);
            // Bin 1, with its header at control block +52, is the unsorted list. Register 17 keeps
            // its header address for every insert and removal below.
            ctx->SetS32(17, unchecked(((int)ctx->GetS32(19)) + 52));
            ctx->SetU64(21, ctx->GetU64(2) >> 32);
            ctx->SetS64(22, ctx->GetS64(21) + 16);
            ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)))));
            // L9 is re-entered after the second call to sub_003C2AA0, so the unsorted list is
            // scanned again.
            L9:;
            if (!(ctx->GetU64(7) == ctx->GetU64(17)))
            {
                // 0x7FFFFFF8 masks a size word down to its size, dropping the three flag bits and
                // bit 31.
                ctx->SetS32(11, unchecked((int)0x7FFF0000u));
                ctx->SetU64(13, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(11) | 65528u);
                // Register 12 = request+16, the smallest last remainder worth splitting, so that
                // the leftover is at least 16.
                ctx->SetS64(12, ctx->GetS64(21) + 16);
                ctx->SetS32(14, 1);
                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
                while (true)
                {
                    // Register 5 is the next chunk after the current one, reached through the
                    // current chunk's +8 link.
                    ctx->SetS32(5, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
                    bool notSmall = ctx->GetU64(13) == ctx->GetU64(0);
                    ctx->SetU64(8, ctx->GetU64(2) & ctx->GetU64(11));
                    // For a small request, the split at L0 is taken only when this chunk is the
                    // recorded last remainder and also the only chunk in the list, that is, when
                    // its +8 link leads back to the header.
                    if (!notSmall)
                    {
                        ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1096u)))));
                        if (!(ctx->GetU64(7) == ctx->GetU64(2)))
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(5));
                            goto L10;
                        }
                        if (!(ctx->GetU64(5) == ctx->GetU64(17)))
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(5));
                            goto L10;
                        }
                        // Signed compare: the split happens when request+16 < chunk size. With a
                        // request of 24, a 48-byte remainder splits, leaving 24, and a 40-byte one
                        // does not.
                        ctx->SetU64(2, (ctx->GetS64(12) < ctx->GetS64(8)) ? 1u : 0u);
                        bool lastRemainderFits = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(6, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
                        if (lastRemainderFits) goto L0;
                    }
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(5));
                    L10:;
                    // An exact size match is returned at once through L1. Every other chunk is
                    // filed into its bin before the pass continues.
                    bool exactFit = ctx->GetU64(8) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 12u), ctx->GetU32(17));
                    if (exactFit) goto L1;
                    // Chunks under 512 bytes go to their single-size bin at control block + 44 +
                    // size, inserted next to the header with no ordering.
                    ctx->SetU64(10, (ctx->GetU64(8) < 512) ? 1u : 0u);
                    bool notSmallChunk = ctx->GetU64(10) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked(unchecked(((int)ctx->GetS32(8)) + ((int)ctx->GetS32(19)))));
                    if (!notSmallChunk)
                    {
                        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(8) >> 3)));
                        ctx->SetS32(5, unchecked(((int)ctx->GetS32(2)) + 44));
                        // The 4-word occupancy bitmap starts at control block +1076, one bit per
                        // bin, 128 bins in all.
                        ctx->SetS32(9, unchecked(((int)ctx->GetS32(19)) + 1076));
                        int useSmallBin = 1;
                        ctx->SetS32(6, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12u)))));
                        if (useSmallBin != 0) goto L11;
                    }
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(8) >> 6)));
                    ctx->SetU64(2, (ctx->GetU64(3) < 33) ? 1u : 0u);
                    bool inClassA = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 56));
                    if (!inClassA)
                    {
                        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(8) >> 9)));
                        ctx->SetU64(2, (ctx->GetU64(3) < 21) ? 1u : 0u);
                        bool inClassB = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 91));
                        if (!inClassB)
                        {
                            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(8) >> 12)));
                            ctx->SetU64(2, (ctx->GetU64(3) < 11) ? 1u : 0u);
                            bool inClassC = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 110));
                            if (!inClassC)
                            {
                                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(8) >> 15)));
                                ctx->SetU64(2, (ctx->GetU64(3) < 5) ? 1u : 0u);
                                bool inClassD = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, unchecked(((int)ctx->GetS32(3)) + 119));
                                if (!inClassD)
                                {
                                    // Register 4 becomes (size>>18)+124 when size>>18 is at most
                                    // 2, and otherwise 126.
                                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(8) >> 18)));
                                    ctx->SetS32(3, 2);
                                    ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1u : 0u);
                                    ctx->SetS32(4, 126);
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 124));
                                    if (ctx->GetU64(3) == 0) ctx->SetU64(4, ctx->GetU64(2));
                                }
                            }
                        }
                    }
                    // The header address is control block + 44 + index*8.
                    ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(4) << 3))));
                    ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(19))));
                    ctx->SetS32(5, unchecked(((int)ctx->GetS32(2)) + 44));
                    ctx->SetS32(6, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12u)))));
                    bool binListEmpty = ctx->GetU64(5) == ctx->GetU64(6);
                    ctx->SetS32(9, unchecked(((int)ctx->GetS32(19)) + 1076));
                    if (!binListEmpty)
                    {
                        // If the chunk is smaller than the one at the bin header's +8 end, it is
                        // inserted at that end next to it, without walking the list.
                        ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u)))));
                        ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)))));
                        ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(2)) ? 1u : 0u);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                            int insertAtHead = 1;
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            if (insertAtHead != 0) goto L11;
                        }
                        // Register 10 is zero on this path, since chunks under 512 jumped to L11
                        // earlier, so the branch to L12 is not taken here.
                        bool smallSizeFlag = !(ctx->GetU64(10) == ctx->GetU64(0));
                        ctx->SetS32(2, unchecked(unchecked(((int)ctx->GetS32(4)) >> 5)));
                        if (smallSizeFlag) goto L12;
                        // Otherwise the list is walked from the +12 end through the +12 links,
                        // past every chunk whose masked size exceeds this one. The new chunk is
                        // inserted before the first one that is not larger, which keeps the bin
                        // ordered by size.
                        ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u)))));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(11));
                        ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(2)) ? 1u : 0u);
                        bool notBelowFirst = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked((int)0x7FFF0000u));
                        if (!notBelowFirst)
                        {
                            ctx->SetU64(3, ctx->GetU64(3) | 65528u);
                            ctx->SetS32(6, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12u)))));
                            while (true)
                            {
                                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u)))));
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(2)) ? 1u : 0u);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(6, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12u)))));
                            }
                        }
                        // Register 5 is the neighbour on the +8 side of the insertion point. The
                        // chunk goes between registers 5 and 6.
                        ctx->SetS32(5, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 8u)))));
                    }
                    // L11 computes the bitmap word index, bin/32.
                    L11:;
                    ctx->SetS32(2, unchecked(unchecked(((int)ctx->GetS32(4)) >> 5)));
                    L12:;
                    // Sets the bin's bit: word address = bitmap + (bin>>5)*4, bit = bin&31. Bin 72
                    // sets bit 8 of the third word, at control block +1084.
                    ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(2) << 2))));
                    ctx->SetU64(4, ctx->GetU64(4) & 31);
                    ctx->SetS32(2, unchecked(((int)ctx->GetS32(9)) + ((int)ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked(unchecked((int)((uint)((int)ctx->GetS32(14) << ((int)(uint)ctx->GetU64(4 & 31)))))));
                    ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))))));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(3));
                    // Links the chunk in: its +8 goes to register 5 and its +12 to register 6, and
                    // those two neighbours point back at it.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8u), ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 12u), ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 12u), ctx->GetU32(7));
                    // The pass ends once the unsorted header links to itself, meaning every chunk
                    // has been returned or filed.
                    ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)))));
                    if (ctx->GetU64(7) == ctx->GetU64(17)) break;
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
                }
            }
            // Small requests already checked their exact bin, so the bitmap scan starts at the
            // next bin index.
            if (!(ctx->GetU64(20) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, unchecked(((int)ctx->GetS32(16)) + 1));
                goto L17;
            }
            // Large requests search their own bin, walking the +8 links for the first chunk at
            // least as big as the request.
            ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(16) << 3))));
            ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(19))));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(2)) + 44));
            ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)))));
            bool exactBinEmpty = ctx->GetU64(7) == ctx->GetU64(4);
            ctx->SetS32(5, unchecked((int)0x7FFF0000u));
            if (exactBinEmpty) goto L16;
            ctx->SetU64(10, ctx->GetU64(18) | 1);
            ctx->SetU64(5, ctx->GetU64(5) | 65528u);
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
            // L13: chunks smaller than the request are skipped. Reaching the header again (L15)
            // moves on to the bitmap scan from the next bin.
            L13:;
            ctx->SetU64(8, ctx->GetU64(2) & ctx->GetU64(5));
            ctx->SetU64(3, (ctx->GetU64(8) < ctx->GetU64(18)) ? 1u : 0u);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
                goto L15;
            }
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
            // Register 9 is the leftover after removing the request from the chosen chunk.
            ctx->SetS32(9, unchecked(((int)ctx->GetS32(8)) - ((int)ctx->GetS32(18))));
            ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
            ctx->SetU64(5, (ctx->GetU64(9) < 16) ? 1u : 0u);
            // Unlinks the chosen chunk from its bin before deciding whether to split it.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetU32(2));
            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
            bool remainderTooSmall = !(ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(2));
            // A leftover under 16 cannot form a chunk, so the whole chunk is given out through L2.
            if (remainderTooSmall) goto L2;
            ctx->SetS32(6, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
            ctx->SetU64(4, ctx->GetU64(9) | 1);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12u), ctx->GetU32(6));
            ctx->SetS32(3, unchecked(unchecked(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(9)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(6));
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetU32(10));
            // L14 is the shared tail for both splits: it writes the leftover's size word with bit
            // 0 set, and stores its size again at the word just past it.
            L14:;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetU32(4));
            int doneSplit = 1;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(9));
            if (doneSplit != 0) goto L23;
            L15:;
            if (!(ctx->GetU64(7) == ctx->GetU64(4)))
            {
                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
                goto L13;
            }
            // L16: the exact bin held nothing usable, so the scan starts at the next index.
            L16:;
            ctx->SetS32(16, unchecked(((int)ctx->GetS32(16)) + 1));
            // L17 sets up the bitmap scan from bin register 16. Register 3 is that bin's bitmap
            // word, register 4 its header, register 6 its bit and register 8 the word's contents.
            // Register 13 is the request size with the in-use bit set.
            L17:;
            ctx->SetS32(3, unchecked(((int)ctx->GetS32(19)) + 1076));
            ctx->SetS32(9, unchecked(unchecked(((int)ctx->GetS32(16)) >> 5)));
            ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(9) << 2))));
            ctx->SetS32(4, unchecked(unchecked((int)((uint)ctx->GetU32(16) << 3))));
            ctx->SetS32(3, unchecked(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2))));
            // Register 5 tracks the word being scanned as control block + 52 + word*256.
            // Subtracting 8 gives the header of the word's first bin, since each word covers 32
            // bins of 8 bytes.
            ctx->SetS32(5, unchecked(unchecked((int)((uint)ctx->GetU32(9) << 8))));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(4)) + ((int)ctx->GetS32(19))));
            ctx->SetU64(6, ctx->GetU64(16) & 31);
            ctx->SetS32(5, unchecked(((int)ctx->GetS32(5)) + 52));
            ctx->SetS32(2, 1);
            ctx->SetS32(10, unchecked((int)0x7FFF0000u));
            ctx->SetS32(8, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))))));
            ctx->SetS32(6, unchecked(unchecked((int)((uint)((int)ctx->GetS32(2) << ((int)(uint)ctx->GetU64(6 & 31)))))));
            ctx->SetS32(4, unchecked(((int)ctx->GetS32(4)) + 44));
            ctx->SetS32(5, unchecked(((int)ctx->GetS32(5)) + ((int)ctx->GetS32(19))));
            ctx->SetU64(10, ctx->GetU64(10) | 65528u);
            ctx->SetU64(12, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(13, ctx->GetU64(18) | 1);
            int continueScan;
            do
            {
                // If the word's value is below the current bit, no bit at or above it is set, so
                // the scan skips to the next word. A bit shifted out to zero does the same.
                ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(6)) ? 1u : 0u);
                bool mapAbove = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(9) << 2))));
                if (!mapAbove)
                {
                    bool bitsRemain = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(8));
                    if (bitsRemain) goto L20;
                    ctx->SetS32(2, unchecked(unchecked((int)((uint)ctx->GetU32(9) << 2))));
                }
                // Scans the following words one at a time, stopping at the first nonzero one.
                // Registers 3, 4 and 5 advance together.
                ctx->SetS32(4, unchecked(unchecked(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(11)))));
                ctx->SetS32(9, unchecked(((int)ctx->GetS32(9)) + 1));
                while (true)
                {
                    ctx->SetS32(4, unchecked(((int)ctx->GetS32(4)) + 4));
                    ctx->SetS32(3, unchecked(((int)ctx->GetS32(3)) + 4));
                    // With only four bitmap words, going past word 3 means no larger bin is
                    // occupied, and the search falls back to the top chunk at L21.
                    ctx->SetU64(2, (ctx->GetU64(9) < 4) ? 1u : 0u);
                    bool mapExhausted = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, unchecked(((int)ctx->GetS32(5)) + 256));
                    if (mapExhausted) goto L21;
                    ctx->SetS32(8, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))))));
                    if (!(ctx->GetU64(8) == ctx->GetU64(0))) break;
                    ctx->SetS32(9, unchecked(((int)ctx->GetS32(9)) + 1));
                }
                // A freshly loaded word is scanned from its first bin, bit value 1.
                ctx->SetS32(4, unchecked(((int)ctx->GetS32(5)) - 8));
                int startScan = 1;
                ctx->SetS32(6, 1);
                if (startScan != 0) goto L19;
                L18:;
                ctx->SetS32(4, unchecked(((int)ctx->GetS32(4)) + 8));
                L19:;
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(8));
                L20:;
                // Steps bin by bin, doubling the bit and advancing the header by 8, until a set
                // bit is found in register 8.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, unchecked(unchecked((int)((uint)ctx->GetU32(6) << 1))));
                    goto L18;
                }
                // A nonempty bin ends the scan with register 7 as its chunk at the header's +8
                // end. In this path register 4 is set to that chunk's +8 neighbour.
                ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)))));
                if (!(ctx->GetU64(7) == ctx->GetU64(4)))
                {
                    ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
                    break;
                }
                // A set bit over an empty bin is cleared in the stored bitmap word, and the scan
                // continues at the next bin header.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(6)));
                ctx->SetS32(4, unchecked(ctx->GetS32(7) + 8));
                ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(2));
                ctx->SetS32(6, unchecked(unchecked((int)((uint)ctx->GetU32(6) << 1))));
                continueScan = 1;
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(8));
            } while (continueScan != 0);
            // Unlinks the chosen chunk. This chunk is at least as large as the request, because
            // its bin index is higher.
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetU32(2));
            ctx->SetU64(8, ctx->GetU64(3) & ctx->GetU64(10));
            ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 12u)))));
            ctx->SetS32(9, unchecked(((int)ctx->GetS32(8)) - ((int)ctx->GetS32(18))));
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)))));
            ctx->SetU64(3, (ctx->GetU64(9) < 16) ? 1u : 0u);
            bool splitTooSmall = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), ctx->GetU32(2));
            if (splitTooSmall) goto L2;
            ctx->SetS32(6, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(18))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetU32(17));
            // For requests under 512, the leftover from a bitmap split is also recorded as the
            // last remainder at control block +1096.
            bool noLastRemainder = ctx->GetU64(12) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetU32(17));
            if (!noLastRemainder) Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 1096u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetU32(13));
            ctx->SetU64(2, ctx->GetU64(9) | 1);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetU32(2));
            ctx->SetS32(3, unchecked(unchecked(((int)ctx->GetS32(6)) + ((int)ctx->GetS32(9)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(9));
            int doneBinSplit = 1;
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + 8));
            if (doneBinSplit != 0) goto L23;
            // L21: the top chunk is at control block +1092. Register 16 is reused here to hold the
            // size mask.
            L21:;
            ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1092u)))));
            ctx->SetS32(16, unchecked((int)0x7FFF0000u));
            ctx->SetU64(16, ctx->GetU64(16) | 65528u);
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
            ctx->SetU64(8, ctx->GetU64(2) & ctx->GetU64(16));
            // Signed compare against request+16. With request 24 and a top of 40, 40 < 40 is
            // false, so L4 splits the top.
            ctx->SetU64(3, (ctx->GetS64(8) < ctx->GetS64(22)) ? 1u : 0u);
            bool topTooSmall = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(9, unchecked(((int)ctx->GetS32(8)) - ((int)ctx->GetS32(18))));
            if (topTooSmall) goto L4;
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)))));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool noConsolidateTop = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // When bit 0 of control block +4 is set, sub_003C2AA0 runs once more and the unsorted
            // pass restarts at L9. Register 16 is reset to request/8 first, because it is the
            // starting bin for the later scan.
            if (!noConsolidateTop)
            {
                ctx->SetU64(31, 0x3C1EF4);
                ctx->SetS32(16, unchecked(unchecked((int)((uint)ctx->GetU32(18) >> 3))));
                sub_003C2AA0(ctx, ram);
                int retryScan = 1;
                ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)))));
                if (retryScan != 0) goto L9;
            }
            // A nonzero word at control block +1152 enables the grow call. It gets the control
            // block and the request size, and returns a chunk address in register 2, or zero.
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1152u)))));
            bool noExtend = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!noExtend)
            {
                ctx->SetU64(31, 0x3C1F10);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003C2F38(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(ctx->GetU64(7) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)))));
                    // The result pointer is chunk+8. The in-use bit is set in the size word of the
                    // chunk that follows the new chunk.
                    ctx->SetS32(30, unchecked(ctx->GetS32(7) + 8));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(16));
                    ctx->SetS32(3, unchecked(((int)ctx->GetS32(7)) + ((int)ctx->GetS32(3))));
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)))));
                    ctx->SetU64(2, ctx->GetU64(2) | 1);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(2));
                }
            }
            // A result from the grow call ends the request. A zero result leads to the hook path,
            // or to returning zero.
            bool haveResult = !(ctx->GetU64(30) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
            if (haveResult) goto L23;
            // With no hook at control block +1216, the loop exits and returns zero.
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1216u)))));
            bool noRetryHook = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))))));
            if (noRetryHook) break;
            // The retry counter on the stack is raised before it is compared with the limit at
            // control block +1224. With a limit of 3, two hook runs are allowed.
            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1224u)))));
            ctx->SetS32(3, unchecked(((int)ctx->GetS32(3)) + 1));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1u : 0u);
            bool retriesExhausted = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(3));
            if (retriesExhausted) break;
            // Control block +1340 points to a structure with a word at +0 passed to calls, an id
            // at +4 and counts at +8 and +12. Register 21 saves its +8 count so the same number
            // can be restored after the hook.
            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1340u)))));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // The hook later receives request+64 in register 6.
            ctx->SetS32(18, unchecked(((int)ctx->GetS32(23)) + 64));
            ctx->SetS32(21, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)))));
            ctx->SetU64(2, (ctx->GetS64(30) < ctx->GetS64(21)) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1216u)))));
            }
            else
            {
                // 0x10000 is bit 16 of coprocessor-0 register 12 (the Status register). Each
                // update of the structure below clears this bit and loops until a read confirms it
                // is clear.
                ctx->SetS32(16, 65536);
                ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1340u)))));
                while (true)
                {
                    ctx->SetS32(17, unchecked(((int)ctx->GetS32(17)) + 1));
                    do
                    {
                        ref uint statusWait = ref ctx->Cop0[12]; statusWait = statusWait & (uint)0xFFFEFFFF;
                        ctx->SetS32(2, unchecked((int)ctx->Cop0[12]));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(16));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    // Lowers the count at +8 by one. The loop runs register 21 times in total
                    // (register 17 counts them), taking the count from its saved value down to
                    // zero.
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)))));
                    ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + -1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), ctx->GetU32(2));
                    ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)))));
                    // When the count reaches zero and the +12 count is nonzero, +12 is lowered and
                    // sub_00482580 is called with the +0 word, after bit 16 is set again.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u)))));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u)))));
                            ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + -1));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetU32(2));
                            ref uint statusRelease = ref ctx->Cop0[12]; statusRelease = statusRelease | (uint)0x00010000;
                            ctx->SetU64(31, 0x3C1FE4);
                            ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))))));
                            sub_00482580(ctx, ram);
                            int releasedLock = 1;
                            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(21)) ? 1u : 0u);
                            if (releasedLock != 0) goto L22;
                        }
                    }
                    // Sets bit 16 again on the path without a call, so the bit is never left clear
                    // between iterations.
                    ref uint statusRestore = ref ctx->Cop0[12]; statusRestore = statusRestore | (uint)0x00010000;
                    ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(21)) ? 1u : 0u);
                    L22:;
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1340u)))));
                }
                ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1216u)))));
            }
            // Hook arguments: the control block, the original byte count, request+64, and the word
            // at control block +1220.
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(7, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1220u)))));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x3C2018);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // The hook is called through its address. Register 17 is cleared first because it
            // counts the re-acquire loop that follows.
            RuntimeDispatcher.CallIndirect(target, ctx, (byte*)ram);
            // Register 22 keeps the hook's result, because register 2 is overwritten while the
            // count is rebuilt.
            bool noWaiters = ctx->GetS64(21) <= 0;
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            if (!noWaiters)
            {
                do
                {
                    ctx->SetU64(31, 0x3C2028);
                    ctx->SetS32(16, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1340u)))));
                    // The value returned by sub_00482450 in register 20 is compared with the +4 id
                    // and later stored there.
                    sub_00482450(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, unchecked(((int)ctx->GetS32(17)) + 1));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))));
                        if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                        {
                            ctx->SetS32(17, unchecked(((int)ctx->GetS32(17)) + 1));
                        }
                        else
                        {
                            // If the count is nonzero and +4 already equals that value, the count
                            // is simply raised by one without waiting.
                            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                            ctx->SetS32(17, unchecked(((int)ctx->GetS32(17)) + 1));
                            ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + 1));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(2));
                            ctx->SetS32(3, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                            int alreadyOwned = 1;
                            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(21)) ? 1u : 0u);
                            if (alreadyOwned != 0) continue;
                        }
                    }
                    // Otherwise bit 16 is cleared. While the count at +8 is nonzero, the code
                    // raises +12, sets the bit, calls sub_004825A0 with the +0 word, clears the
                    // bit again and rechecks.
                    ctx->SetS32(3, unchecked((int)0x00010000u));
                    do
                    {
                        ref uint statusWait2 = ref ctx->Cop0[12]; statusWait2 = statusWait2 & (uint)0xFFFEFFFF;
                        ctx->SetS32(2, unchecked((int)ctx->Cop0[12]));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(18, unchecked((int)0x00010000u));
                        do
                        {
                            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))));
                            ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + 1));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(2));
                            ref uint statusRelease2 = ref ctx->Cop0[12]; statusRelease2 = statusRelease2 | (uint)0x00010000;
                            ctx->SetU64(31, 0x3C20A8);
                            ctx->SetS32(4, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))));
                            sub_004825A0(ctx, ram);
                            do
                            {
                                ref uint statusWait3 = ref ctx->Cop0[12]; statusWait3 = statusWait3 & (uint)0xFFFEFFFF;
                                ctx->SetS32(2, unchecked((int)ctx->Cop0[12]));
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
                            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                            ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                    // Once the count is zero, the value from sub_00482450 is stored at +4, the
                    // count is raised and bit 16 is set. This repeats until register 17 reaches
                    // the saved count in register 21.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(20));
                    ctx->SetS32(2, unchecked(((int)ctx->GetS32(2)) + 1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(2));
                    ref uint statusRestore2 = ref ctx->Cop0[12]; statusRestore2 = statusRestore2 | (uint)0x00010000;
                    ctx->SetS32(2, unchecked(unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))));
                    ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(21)) ? 1u : 0u);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // A nonzero hook result triggers another full pass, with the size recomputed from
            // register 23. A zero result ends the loop.
            retry = !(ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetS32(5, unchecked(((int)ctx->GetS32(23)) + 11));
        } while (retry);
        // Reached only with register 30 still zero, so the caller gets a zero pointer.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        L23:;
        // L23: every exit comes here with the result already in register 2. The saved registers
        // are restored from the same offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        // Releases the 176-byte frame. The stack pointer must be back at its entry value before
        // control returns.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
