/*
 * Inserts a run of copies of one 168-byte element into a growable array held in emulated PS2
 * memory at a chosen position. The array header sits at register 4 and holds three words: start
 * (+0), end (+4) and storage end (+8). The other inputs are the position (register 5), the count
 * (register 6) and a pointer to the value (register 7). The code first checks whether the spare
 * room past the end holds the count. If it does, the value is copied to a stack temporary and
 * existing elements are shifted in place; if not, a new block is sized, filled in three runs and
 * the old block is torn down. Each case ends by restoring the saved registers and returning
 * through the runtime dispatcher.
 */
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in registers 4 to 7 and are copied to registers 19, 21, 20 and 23. Those
    /// copies stay fixed in the recursive calls below, except where a branch deliberately reuses 20
    /// or 23.
    /// </summary>
    public static void sub_001D1F70(CpuContext* ctx, byte* ram)
    {
    // The number passed equals the hex value in the method name. When the dispatcher reports true,
    // the function returns before touching the stack or any register.
    if (RuntimeDispatcher.CheckEntry(1908592, ctx, ram)) return;
    // A 368-byte frame is made. Offsets 208 to 367 hold the saved registers, offset 0 holds a
    // stack copy of the value, offset 176 is scratch for one word, and offset 192 holds a computed
    // capacity.
    ctx->SetS32(29, (int)ctx->GetS32(29) + -368);
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 352, ctx->GetVec(16));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 304, ctx->GetVec(19));
    // Register 16 is built in two steps (here and the OR below). It is used only as the multiplier
    // that turns byte distances between element addresses into counts.
    ctx->SetS32(16, 1022558208);
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 288, ctx->GetVec(20));
    ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 272, ctx->GetVec(21));
    ctx->SetU64(16, ctx->GetU64(16) | 53053ul);
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 240, ctx->GetVec(23));
    ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 336, ctx->GetVec(17));
    ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 320, ctx->GetVec(18));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 256, ctx->GetVec(22));
    Write128(ctx, ram, (uint)ctx->GetU32(29) + 224, ctx->GetVec(30));
    Write64(ctx, ram, (uint)ctx->GetU32(29) + 208, ctx->GetU64(31));
    // Loads the end (+4) and the storage end (+8). Their difference is the free space in bytes.
    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 8));
    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3)));
    {
        // Mirrors a signed 32-bit multiply: LO and HI receive the low and high halves, and only
        // the low half is kept in register 2.
        long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
        ctx->LO = (ulong)(int)prod;
        ctx->HI = (ulong)(int)(prod >> 32);
        ctx->SetS32(2, (int)prod);
    }
    // The arithmetic shift by 3 completes the conversion to a count of free slots. The unsigned
    // compare then sets register 2 when fewer slots are free than the requested count.
    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
    // m is true when the elements do not fit in place, which selects the reallocating path further
    // down.
    bool m = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
    bool n = false;
    if (!m)
    {
        // A zero count with enough room makes n true. That case falls to the final else with m
        // false, so nothing is inserted.
        n = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
    }
    // In-place path: free slots are at least the count, and the count is nonzero.
    if (!m && !n)
    {
        // Register 31 gets a distinct constant before every call. Register 4 points at the stack
        // slot at offset 0 and register 5 at the caller's value. Every later store of the inserted
        // value in this path reads from that stack copy, not from register 23.
        ctx->SetU64(31, 1908704);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001D9A70(ctx, ram);
        // The end is re-read after the call. The byte distance from the position to the end,
        // scaled the same way, gives the number of elements already after the position, kept in
        // register 22.
        ctx->SetS32(18, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(18) - (uint)ctx->GetS32(21)));
        {
            long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetS32(22, (int)(ctx->GetS32(2) >> 3));
        // o is true when the count is at least the number of trailing elements. That selects the
        // else block, which first builds extra copies past the end.
        ctx->SetU64(3, (ulong)(ctx->GetU64(20) < ctx->GetU64(22) ? 1 : 0));
        bool o = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 168);
        if (!o)
        {
            // Register 22 now holds the old end and is the stop address for the next loop.
            ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
            {
                long prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            // The source starts count elements before the old end. Example: count 2 gives the old
            // end minus 336 bytes.
            ctx->SetS32(16, (int)((uint)ctx->GetS32(18) - (uint)ctx->GetS32(2)));
            bool p = ctx->GetU64(16) == ctx->GetU64(18);
            // Register 30 is set here only so that the teardown after this block can derive the
            // word it stores at offset 16 of the stack copy.
            ctx->SetS32(30, 4980736);
            if (!p)
            {
                bool q;
                // Walks the last count elements and passes each, with the slot the same distance
                // past the old end, to sub_001D9A70. The target slot is in register 4 and the
                // source in register 5. Both pointers advance by 168 bytes.
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1908772);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    q = ctx->GetU64(16) != ctx->GetU64(22);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 168));
                } while (q);
            }
            ctx->SetS32(2, 168);
            // The end is moved forward by count times 168 before the backward shift. The header
            // then already covers the slots just filled.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
            {
                long prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // The source restarts at old end minus count elements and the destination at the old
            // end. The loop below walks both down until the source reaches the position.
            ctx->SetS32(16, (int)((uint)ctx->GetS32(18) - (uint)ctx->GetS32(2)));
            bool r = ctx->GetU64(16) == ctx->GetU64(21);
            Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)ctx->GetU32(3));
            if (!r)
            {
                bool s;
                do
                {
                    // Both pointers are decremented before use. The first pair handled is
                    // therefore the element just below each start address.
                    ctx->SetS32(17, ctx->GetS32(17) + -168);
                    ctx->SetS32(16, ctx->GetS32(16) + -168);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1908836);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_001D1B80 receives the destination in register 4 and the source in
                    // register 5. The destination word at offset 16 is then saved at stack offset
                    // 176, because the bulk copy that follows overwrites it.
                    sub_001D1B80(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 16));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 176, (uint)ctx->GetU32(3));
                    // Each Left/Right pair moves 8 bytes that need not be 8-byte aligned. Bytes 16
                    // to 71 of the source reach the destination in this way, with the word at 72
                    // copied separately.
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 23);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 16);
                    LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(16) + 31);
                    LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(16) + 24);
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 39);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 32);
                    LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 47);
                    LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16) + 40);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 23);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 16);
                    StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(17) + 31);
                    StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(17) + 24);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 39);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 32);
                    StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 47);
                    StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17) + 40);
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 55);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 48);
                    LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(16) + 63);
                    LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(16) + 56);
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 71);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 64);
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 72));
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 55);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 48);
                    StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(17) + 63);
                    StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(17) + 56);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 71);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 64);
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 72, (uint)ctx->GetU32(5));
                    // Puts the saved word back at offset 16 of the destination. That word
                    // therefore keeps the value it had after sub_001D1B80, not the source's value.
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 176));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 16, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 76));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 76, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 80));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 80, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 84));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 84, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 88));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 88, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 92));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 92, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 96));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 96, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 107);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 100);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 107);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 100);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 108));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 108, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 119);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 112);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 119);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 112);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 120));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 120, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 124));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 124, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 128));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 128, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 132));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 132, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 136));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 136, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 140));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 140, (uint)ctx->GetU32(3));
                    // Offsets 144 and 156 are copied as 16-bit halves. The other fields up to 167
                    // move as 32-bit words or unaligned 8-byte pairs.
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)ctx->GetU32(16) + 144));
                    Write16(ctx, ram, (uint)ctx->GetU32(17) + 144, (ushort)(uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 148));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 148, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 152));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 152, (uint)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)ctx->GetU32(16) + 156));
                    Write16(ctx, ram, (uint)ctx->GetU32(17) + 156, (ushort)(uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 160));
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 160, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 164));
                    // The loop test is computed before the last store, which is still part of the
                    // same pass.
                    s = ctx->GetU64(16) != ctx->GetU64(21);
                    Write32(ctx, ram, (uint)ctx->GetU32(17) + 164, (uint)ctx->GetU32(3));
                }
                while (s);
            }
            // Fills the count slots starting at the position from the stack copy. Register 18
            // becomes position plus count times 168, and register 17 points at the stack copy.
            ctx->SetS32(2, 168);
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
            {
                long prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetS32(18, (int)(ctx->GetS32(3) + ctx->GetS32(21)));
            bool t = ctx->GetU64(21) == ctx->GetU64(18);
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            if (!t)
            {
                // Register 4 is loaded before the loop and again at its end. Each sub_001D1B80
                // call therefore gets the current slot, and register 5 always points at the stack
                // copy.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool u;
                do
                {
                    ctx->SetU64(31, 1909200);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D1B80(ctx, ram);
                    // The same save-copy-restore of offset 16 as in the shift loop, but with the
                    // stack copy as the source.
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 16));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 176, (uint)ctx->GetU32(3));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 23);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 16);
                    LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 31);
                    LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17) + 24);
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 39);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 32);
                    LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(17) + 47);
                    LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(17) + 40);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 23);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 16);
                    StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 31);
                    StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16) + 24);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 39);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 32);
                    StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(16) + 47);
                    StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(16) + 40);
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 55);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 48);
                    LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 63);
                    LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17) + 56);
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 71);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 64);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 72));
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 55);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 48);
                    StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 63);
                    StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16) + 56);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 71);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 64);
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 72, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 176));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 16, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 76));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 76, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 80));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 80, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 84));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 84, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 88));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 88, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 92));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 92, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 96));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 96, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 107);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 100);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 107);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 100);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 108));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 108, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 119);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 112);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 119);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 112);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 120));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 120, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 124));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 124, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 128));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 132));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 132, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 136));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 136, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 140));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 140, (uint)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)ctx->GetU32(17) + 144));
                    Write16(ctx, ram, (uint)ctx->GetU32(16) + 144, (ushort)(uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 148));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 148, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 152));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 152, (uint)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)ctx->GetU32(17) + 156));
                    Write16(ctx, ram, (uint)ctx->GetU32(16) + 156, (ushort)(uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 160));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 160, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 164));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 164, (uint)ctx->GetU32(3));
                    // Example: count 2 means two passes, one for each slot starting at the
                    // position.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    u = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (u);
            }
        }
        else
        {
            // Register 16 becomes the count minus the trailing elements, and register 23 keeps
            // that difference. Example: count 5 and 2 trailing elements give 3 extra copies built
            // past the old end.
            ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(22));
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            bool w = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(30, 4980736);
            // Each pass passes the next slot past the old end and the stack copy to sub_001D9A70.
            // The down-counter in register 16 stops the loop after the extra number of slots.
            if (!w)
            {
                bool x;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1909580);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    x = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 168));
                } while (x);
            }
            ctx->SetS32(3, 168);
            // The end is advanced by the extra copies (3 times 168 in the example). Register 17
            // becomes that new end, the target for relocating the old tail.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
            {
                long prod = (long)ctx->GetS32(23) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool y = ctx->GetU64(21) == ctx->GetU64(18);
            Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)ctx->GetU32(2));
            // Passes each old trailing element, from the position up to the old end in register
            // 20, to sub_001D9A70 together with slots placed after the extra copies.
            if (!y)
            {
                bool z;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1909644);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    z = ctx->GetU64(16) != ctx->GetU64(20);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 168));
                } while (z);
            }
            // The end moves forward again by the number of trailing elements. With the extra
            // copies, the total growth equals the count: 3 + 2 = 5 in the example.
            ctx->SetS32(2, 168);
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
            {
                long prod = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            bool aa = ctx->GetU64(21) == ctx->GetU64(18);
            Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)ctx->GetU32(3));
            // Assigns the stack copy over the old slots from the position up to the old end. This
            // uses the same save-copy-restore of offset 16 as the other assignment loops.
            if (!aa)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool ab;
                do
                {
                    ctx->SetU64(31, 1909704);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001D1B80(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 16));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 176, (uint)ctx->GetU32(3));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 23);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 16);
                    LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 31);
                    LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17) + 24);
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 39);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 32);
                    LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(17) + 47);
                    LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(17) + 40);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 23);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 16);
                    StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 31);
                    StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16) + 24);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 39);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 32);
                    StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(16) + 47);
                    StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(16) + 40);
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 55);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 48);
                    LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 63);
                    LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17) + 56);
                    LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(17) + 71);
                    LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17) + 64);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 72));
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 55);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 48);
                    StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 63);
                    StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16) + 56);
                    StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 71);
                    StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 64);
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 72, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 176));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 16, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 76));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 76, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 80));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 80, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 84));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 84, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 88));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 88, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 92));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 92, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 96));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 96, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 107);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 100);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 107);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 100);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 108));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 108, (uint)ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(17) + 119);
                    LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(17) + 112);
                    StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(16) + 119);
                    StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(16) + 112);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 120));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 120, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 124));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 124, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 128));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 132));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 132, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 136));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 136, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 140));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 140, (uint)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)ctx->GetU32(17) + 144));
                    Write16(ctx, ram, (uint)ctx->GetU32(16) + 144, (ushort)(uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 148));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 148, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 152));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 152, (uint)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)ctx->GetU32(17) + 156));
                    Write16(ctx, ram, (uint)ctx->GetU32(16) + 156, (ushort)(uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 160));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 160, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 164));
                    Write32(ctx, ram, (uint)ctx->GetU32(16) + 164, (uint)ctx->GetU32(3));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    ab = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (ab);
            }
        }
        // Both in-place cases join here and act on the stack copy. Its first two words are loaded,
        // and a value derived from register 30 is stored at its offset 16.
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(3, (int)(ctx->GetS32(30) + -32736));
        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        bool ac = ctx->GetU64(2) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, (uint)ctx->GetU32(3));
        if (!ac)
        {
            // This loop only advances register 5 in 16-byte steps until it reaches the word loaded
            // from offset 4. No memory is changed.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
            }
        }
        // The stack copy's first word goes to sub_003C0540 only when it is nonzero.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
        bool ad = ctx->GetU64(4) == ctx->GetU64(0);
        // Saved register 16 is reloaded before the call and again after it, so the caller's value
        // is present whichever way the branch goes.
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 352));
        if (!ad)
        {
            ctx->SetU64(31, 1910116);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 352));
        }
    }
    else
    {
        // A false m here means a zero count with enough room, so the function only restores
        // registers.
        if (m)
        {
            // The current size is end minus start, scaled. Register 3 still holds the end read at
            // the top.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(19)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
            {
                long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
            // The new capacity starts at twice the size, or 1 when the size is zero. It is raised
            // to size plus count when that is larger. Examples: size 4, count 3 gives 8; size 4,
            // count 10 gives 14; size 0, count 2 gives 2.
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(4, ctx->GetU64(6));
            }
            bool af = ctx->GetU64(4) == ctx->GetU64(0);
            // The capacity is stored at stack offset 192 because the calls that follow overwrite
            // the registers. It is read back when the header is rewritten.
            Write32(ctx, ram, (uint)ctx->GetU32(29) + 192, (uint)ctx->GetU32(4));
            if (!af)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 192));
                // Register 4 receives capacity times 168 from LO. Registers 5 and 8 get two
                // addresses built from the same base, registers 6 and 7 are zeroed and register 9
                // is set to 209. The result comes back in register 2 and becomes the new block in
                // register 30.
                ctx->SetS32(4, 168);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, 4915200);
                {
                    long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                }
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, 1910220);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // A zero capacity skips the call and leaves the new block pointer at zero.
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Passes each element from the old start up to the position to sub_001D9A70, together
            // with successive slots in the new block.
            ctx->SetS32(16, (int)Read32(ctx, ram, (uint)ctx->GetU32(19)));
            ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
            bool ah = ctx->GetU64(16) == ctx->GetU64(21);
            ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
            if (!ah)
            {
                bool ai;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1910260);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    ai = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 168));
                } while (ai);
            }
            // Register 22 marks the insertion point in the new block.
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            bool aj = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
            if (!aj)
            {
                // Each of the count slots is built from the caller's value in register 23
                // directly. In this path no stack copy is made, and the old block stays untouched
                // until after the copies.
                bool ak;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1910300);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    ak = ctx->GetU64(17) != ctx->GetU64(0);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                } while (ak);
            }
            // The old tail, from the position to the old end, goes into slots starting at the
            // insertion point plus count times 168. The slot after the last one becomes the new
            // end in register 20.
            ctx->SetS32(2, 168);
            ctx->SetS32(18, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
            {
                long prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            bool al = ctx->GetU64(16) == ctx->GetU64(18);
            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(22)));
            if (!al)
            {
                bool am;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1910348);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001D9A70(ctx, ram);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 168));
                    am = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 168));
                } while (am);
            }
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            // Walks the old block in 168-byte steps from start to end. For each element it stores
            // the same derived word at offset 16, advances register 3 in 16-byte steps up to the
            // word at +4, and passes the first word to sub_003C0540 if nonzero.
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(19)));
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)ctx->GetU32(19) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
            bool an = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!an)
            {
                ctx->SetS32(18, (int)(ctx->GetS32(2) + -32736));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
                while (true)
                {
                    // The next element address is saved in register 16 first, because register 4
                    // is overwritten by the first-word load and the call.
                    ctx->SetS32(16, (int)(ctx->GetS32(4) + 168));
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 4));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    bool ao = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, (uint)ctx->GetU32(4) + 16, (uint)ctx->GetU32(18));
                    if (!ao)
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                        }
                    }
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 1910460);
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
                }
                // Reloads the old start. When the loop was skipped because start was not below
                // end, register 4 already held it.
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(19)));
            }
            // A nonzero old block pointer goes to sub_003C0540. Both branches then write the new
            // end to the header.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)ctx->GetU32(20));
            }
            else
            {
                ctx->SetU64(31, 1910496);
                sub_003C0540(ctx, ram);
                Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)ctx->GetU32(20));
            }
            // The header gets the new start, and the storage end is new start plus capacity times
            // 168. Example: capacity 8 gives start plus 1344.
            ctx->SetS32(2, 168);
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 192));
            Write32(ctx, ram, (uint)ctx->GetU32(19), (uint)ctx->GetU32(30));
            {
                long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(30)));
            Write32(ctx, ram, (uint)ctx->GetU32(19) + 8, (uint)ctx->GetU32(2));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 352));
    }
    // Restores the saved registers from the frame and releases the 368 bytes.
    ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 336));
    ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
    ctx->SetVec(19, Read128(ctx, ram, (uint)ctx->GetU32(29) + 304));
    ctx->SetVec(20, Read128(ctx, ram, (uint)ctx->GetU32(29) + 288));
    ctx->SetVec(21, Read128(ctx, ram, (uint)ctx->GetU32(29) + 272));
    ctx->SetVec(22, Read128(ctx, ram, (uint)ctx->GetU32(29) + 256));
    ctx->SetVec(23, Read128(ctx, ram, (uint)ctx->GetU32(29) + 240));
    ctx->SetVec(30, Read128(ctx, ram, (uint)ctx->GetU32(29) + 224));
    ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 208));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 368));
    // Hands control back through the dispatcher, using the register 31 value reloaded from stack
    // offset 208.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
