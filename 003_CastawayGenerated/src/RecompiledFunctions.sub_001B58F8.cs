/*
 * Runs a best-first relaxation over linked objects and returns one float in FPU register 0. The
 * object pointer passed in register 4 is the source. A slot index comes from a signed 16-bit value
 * reached through sub_00215868. When the source's slot still holds the padding pattern, or its
 * list is too short, the search runs. It zeroes the source's slot and seeds a stack-held queue of
 * object pointers. It then keeps removing the queued object with the smallest slot value and
 * lowers the slots of its matching linked objects. Last, the slot of the object passed in register
 * 5 is read back, with 0.0 when its list is too short.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// RuntimeDispatcher gets the first chance to handle this entry address; when CheckEntry
    /// reports true the body does not run, so no frame is built and nothing is restored.
    /// </summary>
    public static unsafe void sub_001B58F8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001B58F8, ctx, ram)) { return; }
        // Reserves a 240-byte frame on stack register 29. Offsets 0, 4 and 8 hold a three-word
        // pointer vector used as the work queue, offsets 32 to 60 hold spilled values, and 64 to
        // 232 hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(uint)(-240)));
        // Saves the callee-saved registers this body changes (16 to 23 and 30 as 128-bit values,
        // 31 as 64 bits, FPU 20 and 21 as 32 bits), so the caller gets them back unchanged at
        // exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        // Register 22 keeps the source object, from which offsets 132, 180, 348 and 352 are read.
        // The second argument is spilled at offset 48 because it is needed only at the end to pick
        // the returned value.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(5));
        ctx->SetS32(16, ctx->GetS32(22) + (int)unchecked((uint)(132)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        ctx->SetS32(5, (int)unchecked((uint)(6)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, ctx->GetFpuBits(21));
        // Register 31 gets the continuation address before each call, as the MIPS convention keeps
        // the return address there; the copy saved at offset 64 restores the caller's value at
        // exit.
        ctx->SetU64(31, 0x001B5944);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, ctx->GetFpuBits(20));
        sub_00215868(ctx, ram);
        // sub_00215868 was called with base+132 and selector 6; its register 2 result is used as
        // an address. The signed 16-bit value read there becomes the slot count in register 18.
        // The slot used everywhere below is index count-1.
        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // A count of zero sends control into the branch below. It obtains a count from
        // sub_001B57D8 using the pointer at offset 180, hands it to sub_00215D90 with the same
        // base+132 and selector 6, and then calls sub_001DE828.
        bool countIsSet = ctx->GetU64(18) != ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(22) + (int)unchecked((uint)(348)));
        if (!countIsSet)
        {
            ctx->SetU64(31, 0x001B5958);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
            sub_001B57D8(ctx, ram);
            // The value returned by sub_001B57D8 becomes the count in register 18 and is also the
            // third argument of sub_00215D90.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)unchecked((uint)(6)));
            ctx->SetU64(31, 0x001B596C);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00215D90(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
            // The float argument for sub_001DE828 is built in two steps: upper bits 1176240128,
            // then low bits 17408 ORed in, before the pattern moves to FPU register 12. The same
            // pattern is compared against and padded into lists below.
            ctx->SetS32(1, (int)unchecked((uint)(1176240128)));
            ctx->SetU64(1, ctx->GetU64(1) | 17408u);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 0x001B5984);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001DE828(ctx, ram);
            // Register 2 is reset to base+348 because the calls above may have overwritten it, and
            // the code after the branch expects it on both paths.
            ctx->SetS32(2, ctx->GetS32(22) + (int)unchecked((uint)(348)));
        }
        // Offsets 348 and 352 hold the begin and end pointers of a vector of 4-byte floats, and
        // offset 356 is its capacity end. The byte distance shifted right by 2 is its length:
        // begin 0x1000 and end 0x1010 give 4 entries.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 348));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 2);
        // The unsigned compare marks a list with fewer entries than the count as too short. In
        // that case the equality test below is bypassed and the rebuild always runs.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(18) ? 1UL : 0UL);
        bool listTooShort = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)(uint)(-1)));
        bool skipRebuild = false;
        if (!listTooShort)
        {
            bool countNotPositive = ctx->GetS64(18) <= 0L;
            // Entry count-1 is read only when the list length is at least the low 16 bits of the
            // count. Otherwise, or when the count is zero or negative, 0.0 is used. The same
            // guarded read recurs for each slot read below.
            ctx->SetU64(2, ctx->GetU64(18) & 65535u);
            bool lastLoaded = false;
            if (!countNotPositive)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
                bool outOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)(uint)(-1)));
                if (!outOfRange)
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    lastLoaded = true;
                }
            }
            if (!lastLoaded)
            {
                ctx->SetFpuBits(1, ctx->GetU32(0));
            }
            ctx->SetS32(1, (int)unchecked((uint)(1176240128)));
            ctx->SetU64(1, ctx->GetU64(1) | 17408u);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The rebuild runs only when the slot equals the padding pattern. Any other value,
            // including the 0.0 fallback, keeps the slot, and control goes straight to reading the
            // result.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool notEqual = !ctx->Cop1Condition;
            ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)(uint)(-1)));
            if (notEqual)
            {
                skipRebuild = true;
            }
        }
        if (!skipRebuild)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
            ctx->SetS32(1, (int)unchecked((uint)(1176240128)));
            // This differs from the padding pattern only in its low bits (16384 instead of 17408),
            // so sub_001DE828 gets a different float here than in the zero-count path.
            ctx->SetU64(1, ctx->GetU64(1) | 16384u);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B5A0C);
            // The slot index count-1 is spilled at offset 60 because the call may overwrite
            // register 2. Each later slot address is this saved index times 4 added to a list's
            // begin pointer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));
            sub_001DE828(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 348));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1UL : 0UL);
            // While the source's list is shorter than the count, the loop below appends the
            // padding pattern one entry at a time until the length reaches the count.
            bool filled = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, ctx->GetS32(29) + (int)unchecked((uint)(36)));
            if (!filled)
            {
                ctx->SetS32(1, (int)unchecked((uint)(1176240128)));
                ctx->SetU64(1, ctx->GetU64(1) | 17408u);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                // Register 19 holds the address of offset 32, where the padding value is spilled
                // so the growth call can read it through a pointer.
                ctx->SetS32(19, ctx->GetS32(29) + (int)unchecked((uint)(32)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                while (true)
                {
                    // The capacity end sits 8 bytes past the header. With room left, the end
                    // pointer at 352 advances by 4 and the value goes into the old end slot.
                    // Without room, sub_0019BAB0 gets the header, the end pointer and the spilled
                    // value's address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool full = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
                    if (!full)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 352));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + (int)unchecked((uint)(4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 352, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(20));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001B5A74);
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0019BAB0(ctx, ram);
                    }
                    // Length is recomputed after each append, since the growth path can move the
                    // buffer. The loop stops once the length is no longer below the count.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 348));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The end pointer is reloaded for the next capacity check because the append
                    // just changed it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
            // Register 5 is zeroed and register 6 points at offset 36; these are the end and value
            // arguments of the sub_001D3E30 call below.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 348));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The source's slot is set to all-zero bits, which is 0.0, giving the search its
            // starting value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            // Three zero words form an empty vector header on the stack (begin at 0, end at 4,
            // capacity end at 8) that serves as the queue of object pointers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetU64(31, 0x001B5AC4);
            // The source pointer is spilled at offset 36. The call below seeds the queue with it
            // through the same routine the relaxation uses when the queue has no spare room.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(22));
            sub_001D3E30(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // The outer loop runs while the queue holds at least one pointer; each pass
                // removes exactly one entry and relaxes that object's links.
                bool pending = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(3));
                if (!pending)
                {
                    break;
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // Register 8 starts as the last index (n-1) and register 6 walks from n-2 down to
                // 0, so a one-entry queue needs no scan. Register 7 points at the examined entry
                // and moves back 4 bytes per step.
                ctx->SetS32(6, ctx->GetS32(2) + unchecked((int)(uint)(-2)));
                bool singleEntry = ctx->GetS64(6) < 0L;
                ctx->SetS32(8, ctx->GetS32(2) + unchecked((int)(uint)(-1)));
                if (!singleEntry)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(3));
                    // Register 10 keeps the low 16 bits of the count for the length guard, and
                    // register 9 keeps the slot's byte offset (index times 4). Both are reused for
                    // each queued object.
                    ctx->SetU64(10, ctx->GetU64(18) & 65535u);
                    ctx->SetS32(9, (int)(ctx->GetU32(5) << 2));
                    bool moreEntries;
                    do
                    {
                        bool noCount = ctx->GetS64(18) <= 0L;
                        // The candidate under register 7 and the current best at index register 8
                        // are each dereferenced and their slot values loaded into FPU registers 1
                        // and 0 with the usual fallback to 0.0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        bool candidateLoaded = false;
                        if (!noCount)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 352));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(10) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(9));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                candidateLoaded = true;
                            }
                        }
                        if (!candidateLoaded)
                        {
                            ctx->SetFpuBits(1, ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (int)(ctx->GetU32(8) << 2));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        bool noBestCount = ctx->GetS64(18) <= 0L;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        bool bestLoaded = false;
                        if (!noBestCount)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 352));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(10) ? 1UL : 0UL);
                            bool bestOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(9));
                            if (!bestOutOfRange)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                bestLoaded = true;
                            }
                        }
                        if (!bestLoaded)
                        {
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                        }
                        // Strict less-than means ties keep the later index. Example: queued slot
                        // values 5, 3, 3 start with index 2; index 1 (3 < 3) and index 0 (5 < 3)
                        // both fail, so index 2 is chosen.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + unchecked((int)(uint)(-1)));
                        moreEntries = ctx->GetS64(6) >= 0L;
                        ctx->SetS32(7, ctx->GetS32(7) + unchecked((int)(uint)(-4)));
                    } while (moreEntries);
                }
                ctx->SetS32(2, (int)(ctx->GetU32(8) << 2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // The chosen pointer is read into register 20 as the current object before its
                // queue slot is removed. When it is not the last entry, sub_00463750 gets the
                // chosen slot, the slot after it and the tail's byte size.
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(4) + (int)unchecked((uint)(4)));
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (!atEnd)
                {
                    ctx->SetU64(31, 0x001B5BA8);
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                    sub_00463750(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // The stored end pointer drops by 4 on every pass, whether or not a tail was
                // moved, so the queue shrinks by one entry for each object taken.
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(uint)(-4)));
                ctx->SetU64(31, 0x001B5BC0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                // sub_001B5578 is called with the current object, and its result is spilled at
                // offset 52. A linked object equal to this result is processed even when its
                // 16-bit value differs from the current object's.
                sub_001B5578(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
                // The object at offset 180 of the source holds a second pointer vector at offsets
                // 8288 and 8292. Its length, spilled at offset 56, bounds the inner loop over
                // linked objects, with register 17 as the index.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8288));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8292));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                bool noNeighbours = ctx->GetS64(2) <= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2));
                if (!noNeighbours)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                    ctx->SetU64(21, ctx->GetU64(18) & 65535u);
                    // Register 30 points at the current object's list header and register 19 holds
                    // the slot byte offset. All slot reads below therefore use the same index as
                    // the source's slot.
                    ctx->SetS32(30, ctx->GetS32(20) + (int)unchecked((uint)(348)));
                    ctx->SetS32(19, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
                    while (true)
                    {
                        ctx->SetS32(4, (int)(ctx->GetU32(17) << 2));
                        ctx->SetS32(5, (int)unchecked((uint)(29)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8288));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(3) + (int)unchecked((uint)(132)));
                        ctx->SetU64(31, 0x001B5C18);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(3));
                        sub_00215868(ctx, ram);
                        // Both objects go through sub_00215868 with selector 29 and the
                        // zero-extended 16-bit values at the returned addresses are compared. The
                        // first value sits in register 16 across the second call, which reuses
                        // register 2 as its address.
                        ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(20) + (int)unchecked((uint)(132)));
                        ctx->SetU64(31, 0x001B5C28);
                        ctx->SetS32(5, (int)unchecked((uint)(29)));
                        sub_00215868(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        bool sameKind = ctx->GetU64(16) == ctx->GetU64(3);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                        bool skipNeighbour = false;
                        if (!sameKind)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                            bool otherObject = ctx->GetU64(2) != ctx->GetU64(3);
                            // Register 16 gets the next index before each possible skip, so every
                            // path to the loop bottom advances the index by exactly one.
                            ctx->SetS32(16, ctx->GetS32(17) + (int)unchecked((uint)(1)));
                            if (otherObject)
                            {
                                skipNeighbour = true;
                            }
                        }
                        if (!skipNeighbour)
                        {
                            // The linked object's slot goes to FPU register 20 and the current
                            // object's to FPU register 0. Each falls back to 0.0 when its list is
                            // shorter than the low 16 bits of the count.
                            bool noCount = ctx->GetS64(18) <= 0L;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                            bool neighbourLoaded = false;
                            if (!noCount)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1UL : 0UL);
                                bool neighbourOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(19));
                                if (!neighbourOutOfRange)
                                {
                                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    neighbourLoaded = true;
                                }
                            }
                            if (!neighbourLoaded)
                            {
                                ctx->SetFpuBits(20, ctx->GetU32(0));
                            }
                            bool ownLoaded = false;
                            if (ctx->GetS64(18) > 0L)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 348));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1UL : 0UL);
                                bool ownOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
                                if (!ownOutOfRange)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ownLoaded = true;
                                }
                            }
                            if (!ownLoaded)
                            {
                                ctx->SetFpuBits(0, ctx->GetU32(0));
                            }
                            // Work continues for this linked object only when the current object's
                            // value is strictly less than the linked one's; otherwise nothing
                            // changes for it.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                            bool notLess = !ctx->Cop1Condition;
                            ctx->SetS32(16, ctx->GetS32(17) + (int)unchecked((uint)(1)));
                            if (!notLess)
                            {
                                bool ownReloaded = false;
                                if (ctx->GetS64(18) > 0L)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 348));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1UL : 0UL);
                                    bool reloadOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
                                    if (!reloadOutOfRange)
                                    {
                                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ownReloaded = true;
                                    }
                                }
                                if (!ownReloaded)
                                {
                                    ctx->SetFpuBits(20, ctx->GetU32(0));
                                }
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                ctx->SetU64(31, 0x001B5CF0);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                // sub_00253A98 gets the current object in register 4 and the
                                // linked object in register 5 and returns a float in FPU register
                                // 0. That float is added to the current slot value and then to the
                                // constant with bit pattern 1065353216 to form the candidate in
                                // FPU register 20.
                                sub_00253A98(ctx, ram);
                                ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                                ctx->SetS32(1, (int)unchecked((uint)(1065353216)));
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                bool noSumCount = ctx->GetS64(18) <= 0L;
                                ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                bool currentLoaded = false;
                                if (!noSumCount)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1UL : 0UL);
                                    bool currentOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(19));
                                    if (!currentOutOfRange)
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        currentLoaded = true;
                                    }
                                }
                                if (!currentLoaded)
                                {
                                    ctx->SetFpuBits(0, ctx->GetU32(0));
                                }
                                // The linked slot is overwritten only when the candidate is
                                // strictly smaller. Example: a candidate of 6.0 replaces a stored
                                // 10.0 and queues the object, while a stored 6.0 is left alone.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                bool notGreater = !ctx->Cop1Condition;
                                ctx->SetS32(16, ctx->GetS32(17) + (int)unchecked((uint)(1)));
                                if (!notGreater)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                    // Register 23 keeps the address of the spilled linked pointer
                                    // at offset 44, so the full-queue path can pass it to
                                    // sub_001D3E30.
                                    ctx->SetS32(23, ctx->GetS32(29) + (int)unchecked((uint)(44)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 352));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348));
                                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                                    ctx->SetS32(3, ctx->GetS32(3) >> 2);
                                    ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(18) ? 1UL : 0UL);
                                    bool neighbourFilled = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    // A linked object whose list is shorter than the count is
                                    // first padded with the padding pattern. This uses the same
                                    // in-place append or sub_0019BAB0 growth path as the source,
                                    // with the value spilled at offset 40 this time.
                                    if (!neighbourFilled)
                                    {
                                        ctx->SetS32(1, (int)unchecked((uint)(1176240128)));
                                        ctx->SetU64(1, ctx->GetU64(1) | 17408u);
                                        ctx->SetFpuBits(21, ctx->GetU32(1));
                                        ctx->SetS32(17, ctx->GetS32(29) + (int)unchecked((uint)(40)));
                                        bool stillShort;
                                        do
                                        {
                                            // The linked pointer is reloaded from offset 44 each
                                            // pass because the growth call may overwrite register
                                            // 6.
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(21));
                                            ctx->SetS32(4, ctx->GetS32(6) + (int)unchecked((uint)(348)));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 352));
                                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(2, ctx->GetS32(2) + (int)unchecked((uint)(4)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 352, ctx->GetU32(2));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(21));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 0x001B5DB8);
                                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                                sub_0019BAB0(ctx, ram);
                                            }
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 352));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348));
                                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                                            ctx->SetS32(3, ctx->GetS32(3) >> 2);
                                            ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(18) ? 1UL : 0UL);
                                            stillShort = ctx->GetU64(3) != ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                        } while (stillShort);
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 348));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                                    // The candidate is stored using a freshly read begin pointer,
                                    // since padding may have moved the linked object's buffer.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(20));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                                    // The linked object is then appended to the queue: in place
                                    // when the end is below the capacity end at offset 8, or else
                                    // through sub_001D3E30. Nothing checks whether the object is
                                    // already queued, so it can appear more than once, and each
                                    // copy is taken in a later pass.
                                    bool queueFull = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(5) + (int)unchecked((uint)(4)));
                                    if (!queueFull)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                                    }
                                    else
                                    {
                                        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x001B5E14);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_001D3E30(ctx, ram);
                                    }
                                }
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        // The signed compare ends the loop once the index reaches the stored
                        // length. A zero or negative length already skipped the loop at the check
                        // above.
                        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(4) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
                    }
                }
                // The end pointer is reloaded from offset 4 so the next outer pass measures the
                // queue from memory after any appends.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            // After the outer loop, the queue's begin and end are still in registers 3 and 5. The
            // pointer in register 3 is stepped in 4-byte strides to the end without touching
            // memory.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool queueEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!queueEmpty)
            {
                ctx->SetS32(3, ctx->GetS32(3) + (int)unchecked((uint)(4)));
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + (int)unchecked((uint)(4)));
                }
            }
            // The queue's begin pointer is passed to sub_003C0540 only when it is non-null.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x001B5E84);
                sub_003C0540(ctx, ram);
            }
        }
        // The return value is slot count-1 of the second argument's list, read with the same
        // guard: 0.0 when the count is not positive or the list is shorter than the low 16 bits of
        // the count. This runs whether or not the search above took place.
        bool resultCountNotPositive = ctx->GetS64(18) <= 0L;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        bool resultLoaded = false;
        if (!resultCountNotPositive)
        {
            ctx->SetU64(3, ctx->GetU64(18) & 65535u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 348));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 352));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            bool resultOutOfRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + unchecked((int)(uint)(-1)));
            if (!resultOutOfRange)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                resultLoaded = true;
            }
        }
        if (!resultLoaded)
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
        }
        // Registers are restored from the same offsets used at entry, then the frame is released
        // and RuntimeDispatcher gets the saved return address, with the result left in FPU
        // register 0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetS32(29, ctx->GetS32(29) + (int)unchecked((uint)(240)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
