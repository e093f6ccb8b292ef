/*
 * Runs one guest routine over an emulated CPU context and RAM. It works on a block at offset
 * 163840 from the pointer passed in register 4. First it empties the two per-slot tables kept in
 * that block and disposes of the node chains hanging off the second table. It then replaces both
 * tables for a new slot count, which is register 5 plus one. Finally it walks a range of objects,
 * filing each into the first table or passing it to other routines according to its flag bits.
 * Registers 16–23, 30 and 31 are saved in a 176-byte frame below register 29 and restored before
 * OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in ctx registers: register 4 is the base pointer, copied to 23 for the whole
    /// routine, and register 5 is the new highest slot index, kept at frame offset 0.
    /// </summary>
    public static unsafe void sub_0018A4E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry at this address, the body is skipped,
        // so no frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x18A4E8u, ctx, ram))
        {
            return;
        }
        // Opens a 176-byte frame; each save below uses a fixed offset that the epilogue reads back
        // before adding 176 again.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, unchecked((int)(131072)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
        // 131072 | 32768 = 163840 is the offset from the base pointer to the block whose fields at
        // +13900, +13904, +13944, +13948 onward, +22140 and +22152 are used; register 16 gets base
        // + 163840 below.
        ctx->SetU64(2, ctx->GetU64(2) | unchecked(32768ul));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
        ctx->SetS32(16, unchecked(ctx->GetS32(23) + ctx->GetS32(2)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // Register 5 is parked at frame offset 0 because calls may overwrite registers 3 and 5; it
        // is reloaded whenever needed.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(5));
        // If the first table pointer at +13900 is nonzero it goes to sub_003C0540, and register 3
        // is reloaded afterwards since the callee may have changed it.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 13900u))));
        bool _b = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u))));
        if (_b)
        {
            ctx->SetU64(31, unchecked((ulong)(1615164)));
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u))));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 13904u))));
        // Slot count is register 5 plus one, kept at frame offset 4; for example 7 gives 8 slots.
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(3));
        bool _c = ctx->GetU64(2) != ctx->GetU64(0);
        // The +13900 field is cleared whether or not sub_003C0540 ran.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 13900u), ctx->GetU32(0));
        if (_c)
        {
            // The old slot count is +13944 plus one; chains are walked only when that count is
            // positive.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 13944u))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            bool _d = ctx->GetS64(2) <= 0;
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_d)
            {
                // Register 21 keeps the block address so register 16 can serve as the chain
                // cursor; the table pointer is reloaded from +13904 on each outer pass because
                // calls may change it.
                ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 13904u))));
                while (true)
                {
                    // Slot address = table + index*4, so index 3 gives table + 12; register 22
                    // holds index + 1 for the next pass.
                    ctx->SetS32(2, unchecked((int)(((uint)ctx->GetU64(4)) << 2)));
                    ctx->SetS32(20, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0u))));
                    bool _e = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(22, unchecked(ctx->GetS32(4) + 1));
                    if (_e)
                    {
                        // Register 17 becomes the fixed word 1162149888 | 21062 that is written
                        // into reclaimed nodes. Register 18 becomes 5308416 - 17944, a record read
                        // as a lower bound at +0, an upper bound at +4 and a list head at +8.
                        ctx->SetS32(17, unchecked((int)(1162149888)));
                        ctx->SetS32(2, unchecked((int)(5308416)));
                        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -17944));
                        ctx->SetS32(30, unchecked((int)(1)));
                        ctx->SetU64(17, ctx->GetU64(17) | unchecked(21062ul));
                        ctx->SetS32(3, unchecked((int)(5308416)));
                        bool _h;
                        do
                        {
                            // The next link is read from the node's first word first, because
                            // reclaiming the node overwrites that word.
                            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))));
                            // 5308416 + 4294949352 wraps modulo 2^32 to 5308416 - 17944, the same
                            // record as register 18, so this reads its lower bound.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294949352u))));
                            // Register 3 ends as 1 only when lower <= node <= upper, compared
                            // unsigned; a node below the lower bound or above the upper bound
                            // leaves 0.
                            ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(2)) ? 1u : 0u) != 0u ? 1u : 0u);
                            bool _f = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_f)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u))));
                                ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(16)) ? 1u : 0u) != 0u ? 1u : 0u);
                                if (ctx->GetU64(2) != 0u)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0));
                                }
                            }
                            // For an in-range, non-null node, the fixed word goes into its first
                            // word and the node is pushed onto the list at record+8 by linking its
                            // second word to the old head.
                            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                            {
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(17));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u))));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), ctx->GetU32(16));
                                }
                            }
                            else
                            {
                                // An out-of-range node goes to two calls: sub_003BD250's result in
                                // register 2 becomes register 4, and the node becomes register 5,
                                // for sub_003BFF60.
                                ctx->SetU64(31, unchecked((ulong)(1615344)));
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((ulong)(1615356)));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            // Advances to the saved next link; register 3 is set back to 5308416
                            // because the calls may have changed it.
                            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                            _h = !(ctx->GetU64(16) == ctx->GetU64(0));
                            ctx->SetS32(3, unchecked((int)(5308416)));
                        } while (_h);
                    }
                    // Empties the slot once its chain has been handled.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 0u), ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 13944u))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                    // The loop continues while index < the current +13944 plus one, re-read on
                    // every pass; +13944 = 7 covers slots 0 through 7.
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u) != 0u ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 13904u))));
                }
            }
            // The block address is recomputed in register 2 because register 16 was used as the
            // cursor; the second table at +13904 goes to sub_003C0540 if it is nonzero.
            ctx->SetS32(2, unchecked((int)(131072)));
            ctx->SetU64(2, ctx->GetU64(2) | unchecked(32768ul));
            ctx->SetS32(2, unchecked(ctx->GetS32(23) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 13904u))));
            bool _i = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(131072)));
            if (_i)
            {
                ctx->SetU64(31, unchecked((ulong)(1615428)));
                sub_003C0540(ctx, ram);
            }
        }
        ctx->SetS32(2, unchecked((int)(131072)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        ctx->SetU64(2, ctx->GetU64(2) | unchecked(32768ul));
        // Register 17 holds the block address from here on; register 16 = count*4 is the size
        // passed in register 4 to both sub_003C0418 calls, so 8 slots give 32.
        ctx->SetS32(17, unchecked(ctx->GetS32(23) + ctx->GetS32(2)));
        ctx->SetS32(16, unchecked((int)(((uint)ctx->GetU64(3)) << 2)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // +13904 is zeroed and +13944 set to the saved register 5, which is count - 1, matching
        // the "+13944 plus one" count used above.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 13904u), ctx->GetU32(0));
        ctx->SetU64(31, unchecked((ulong)(1615468)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 13944u), ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        // The first result becomes the new +13900 table and the second the new +13904 table;
        // register 4 is set again because the first call may clobber it.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 13900u), ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)(1615480)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 13904u), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        // Zeroes entries 0 through count-1 of both new tables; a count of 0 or less writes
        // nothing.
        bool _j = ctx->GetS64(3) <= 0;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_j)
        {
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            do
            {
                // Both table pointers and the count are re-read on every pass rather than kept in
                // registers.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 13900u))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetU64(6)) << 2)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(0));
                ctx->SetU64(5, ((ctx->GetS64(6) < ctx->GetS64(2)) ? 1u : 0u) != 0u ? 1u : 0u);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 13904u))));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetU32(0));
            } while (!((ctx->GetU64(5) == ctx->GetU64(0))));
        }
        ctx->SetS32(2, unchecked((int)(131072)));
        ctx->SetU64(2, ctx->GetU64(2) | unchecked(32768ul));
        ctx->SetS32(3, unchecked(ctx->GetS32(23) + ctx->GetS32(2)));
        // The objects handled are indices +22152 (inclusive) up to +22140 (exclusive), compared
        // signed; their pointers sit in an array at +13948, so register 18 starts at block + 13948
        // + start*4 and steps by 4.
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 22152u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 22140u))));
        ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1u : 0u) != 0u ? 1u : 0u);
        bool _k = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(((uint)ctx->GetU64(17)) << 2)));
        if (_k)
        {
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 13948));
            ctx->SetS32(21, unchecked((int)(131072)));
            ctx->SetS32(20, unchecked((int)(131072)));
            ctx->SetS32(18, unchecked(ctx->GetS32(2) + ctx->GetS32(19)));
            // Register 30 = 65536 and register 22 = 131072 are flag masks; registers 21 and 20
            // give base offsets 131072|46688 = 177760 and 131072|46700 = 177772 for sub_003DCF30.
            ctx->SetS32(30, unchecked((int)(65536)));
            ctx->SetS32(22, unchecked((int)(131072)));
            ctx->SetU64(21, ctx->GetU64(21) | unchecked(46688ul));
            ctx->SetU64(20, ctx->GetU64(20) | unchecked(46700ul));
            bool _r;
            do
            {
                // sub_00196548 gets the base pointer in register 4 and the object in register 5;
                // its result is stored at object+108 and used as a slot index.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u))));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked((ulong)(1615632)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00196548(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 116u))));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(30));
                // The flag word is at object+116. Bit 65536 places the object into the new first
                // table at the returned index and clears object+124; without it, the other bits
                // are tested.
                bool _l = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 108u), ctx->GetU32(4));
                if (_l)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 13900u))));
                    ctx->SetS32(2, unchecked((int)(((uint)ctx->GetU64(4)) << 2)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 124u), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(22));
                    bool _o = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, unchecked(ctx->GetS32(23) + ctx->GetS32(21)));
                    // Bit 131072 calls sub_003DCF30 with base + 177760 and the object.
                    if (_o)
                    {
                        ctx->SetU64(31, unchecked((ulong)(1615696)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DCF30(ctx, ram);
                    }
                    // The flags are re-read after each call because the callee may change them.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 116u))));
                    ctx->SetS32(3, unchecked((int)(524288)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    bool _p = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, unchecked(ctx->GetS32(23) + ctx->GetS32(20)));
                    if (_p)
                    {
                        // Bit 524288 calls sub_003DCF30 with base + 177772 and object+4; a null
                        // object is passed as 0 rather than 4.
                        ctx->SetS32(5, unchecked(ctx->GetS32(16) + 4));
                        ctx->SetU64(31, unchecked((ulong)(1615728)));
                        if (ctx->GetU64(16) == 0u)
                        {
                            ctx->SetU64(5, ctx->GetU64(0));
                        }
                        sub_003DCF30(ctx, ram);
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 116u))));
                    ctx->SetU64(2, ctx->GetU64(2) & unchecked(32768ul));
                    // Bit 32768 makes an indirect call through the record at the object's first
                    // word. Register 4 gets the object pointer plus the signed 16-bit value at
                    // +160, and the call target is the word at +164.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 160u)))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 164u))));
                        uint _q = ctx->GetU32(3);
                        ctx->SetU64(31, unchecked((ulong)(1615764)));
                        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_q, ctx, ram);
                    }
                }
                // The end index is re-read on every pass, so a change made by any call takes
                // effect at once.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 22140u))));
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
                ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1u : 0u) != 0u ? 1u : 0u);
                _r = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + 4));
            } while (_r);
        }
        // Restores the saved registers from the same frame offsets, releases the 176 bytes, and
        // returns through the dispatcher to the address in register 31.
        ctx->SetVec(16, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u))));
        ctx->SetVec(17, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))));
        ctx->SetVec(18, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))));
        ctx->SetVec(19, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u))));
        ctx->SetVec(20, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u))));
        ctx->SetVec(21, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u))));
        ctx->SetVec(22, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
        ctx->SetVec(23, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))));
        ctx->SetVec(30, unchecked(Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
