/*
 * Two routines that run against guest memory through a CpuContext. Register 29 serves as the stack
 * pointer, registers 4 to 8 carry arguments, register 2 carries results and register 31 is handed
 * to RuntimeDispatcher.OnReturn. sub_00204108 zeroes a 16-bit field at offset 188 in each non-null
 * entry of the word array its object bounds at offsets 0/4. It then walks the array at offsets
 * 176/180 and, for every index an entry reports, resolves an item through sub_002515B8 and writes
 * a table-call result into that item's offset 188. sub_00204220 runs setup calls and tries
 * sub_00256988, falling back to sub_002569F0 on zero. It then visits the 176/180 array and ends
 * with two calls on a global word, returning the lookup result.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Nested loops keep the object in register 19, the current slot in 17, the next slot in 20 and
    /// the per-entry index in 18; these are saved in the frame, so the callees are expected to
    /// leave them intact.
    /// </summary>
    public static unsafe void sub_00204108(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true the body is skipped before any frame is
        // built, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00204108, ctx, ram)) return;
        // Reserves 112 bytes; the saves fill offsets 0 to 111 and the restores at the end must
        // mirror them exactly.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // The object is copied to register 19 because register 4 is reused as the first argument
        // of every call below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offsets 0 and 4 hold a begin/end pair of word addresses; equal values mean an empty
        // array, and the clearing loop is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // Both branches leave register 3 at the object's second begin/end pair at offset 176,
            // which is read through it next.
            ctx->SetS32(3, (ctx->GetS32(19) + 176));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            while (true)
            {
                // Null entries are passed over; only non-null ones get their halfword at offset
                // 188 zeroed.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 188, (ushort)ctx->GetU32(0));
                }
                // The end is reloaded each pass and the cursor steps one 4-byte word; with begin
                // 4000 and end 4012 the slots 4000, 4004 and 4008 are visited.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            ctx->SetS32(3, (ctx->GetS32(19) + 176));
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        // An empty second array goes straight to the epilogue.
        if (!(ctx->GetU64(17) == ctx->GetU64(2)))
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreGroups;
            do
            {
                // The following slot is saved in register 20 first, so the outer loop can advance
                // once the inner loop ends.
                ctx->SetS32(20, (ctx->GetS32(17) + 4));
                while (true)
                {
                    // Table-call pattern used throughout: the entry's first word points to a table
                    // whose signed halfword at offset N is added to the entry pointer to form
                    // register 4, while the word at N+4 is the target passed to
                    // RuntimeDispatcher.CallIndirect. Here N is 64.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                    uint t2 = ctx->GetU32(2);
                    // Register 31 is loaded before each call with the address execution resumes
                    // at, the value a callee passes to OnReturn.
                    ctx->SetU64(31, 2114016u);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                    // Signed compare of the index against the count just returned, queried again
                    // on every pass; a count of 2 processes indices 0 and 1, while zero or a
                    // negative count ends the entry at once.
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // The table call at N = 72 receives the index in register 5; the word at the
                    // address it returns is passed with the object to sub_002515B8.
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    uint t0 = ctx->GetU32(2);
                    ctx->SetU64(31, 2113936u);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 2113948u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002515B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero result from sub_002515B8 means no item to update, but the index still
                    // advances.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (ctx->GetS32(18) + 1));
                    }
                    else
                    {
                        // Otherwise the table call at N = 168 on the same entry yields the value
                        // stored into the item's offset 188, the field the first loop cleared.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                        uint t1 = ctx->GetU32(2);
                        ctx->SetU64(31, 2113984u);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 188, (ushort)ctx->GetU32(2));
                        ctx->SetS32(18, (ctx->GetS32(18) + 1));
                    }
                }
                // The end is reread through register 21 because the calls may change the array,
                // and the index restarts at zero for the next entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                moreGroups = !(ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            } while (moreGroups);
        }
        // Restores the saved registers from the same offsets, releases the frame and hands
        // register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is kept in 17 as the object, register 5 in 18 as the argument passed to most
    /// calls, and register 6 in 21; register 20 holds the final result.
    /// </summary>
    public static unsafe void sub_00204220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00204220, ctx, ram)) return;
        // The 144-byte frame holds registers 16 to 23 as 128-bit values and register 31 at offset
        // 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // In unsigned 32-bit math, 5308416 + 4294944384 wraps to 5308416 − 22912; the global word
        // loaded there is kept in register 19 and read several times below.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2114152u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00252A98(ctx, ram);
        ctx->SetU64(31, 2114160u);
        // Register 4 is set to register 18 again because sub_00252A98 may change it.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00252BF8(ctx, ram);
        // If the halfword at offset 108 of the global is non-zero, the object's halfword at 192 is
        // first copied to its offset 20; either way the signed halfword at 340 is fetched next.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 108));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 340));
        }
        else
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 20, (ushort)ctx->GetU32(2));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 340));
        }
        ctx->SetS32(6, 1313275904);
        // The halfword at offset 86 is saved in register 16, replaced by the value from offset 340
        // during sub_00256988, and written back right afterwards, whatever the call returned.
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 86));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 86, (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // The upper half and the OR-ed low 16 bits form one constant, passed with register 18, 1
        // and register 21 as arguments two to five.
        ctx->SetU64(6, ctx->GetU64(6) | 16968u);
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 2114220u);
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00256988(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchTaken = !(ctx->GetU64(20) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 86, (ushort)ctx->GetU32(16));
        // A zero result triggers the fallback: sub_002569F0 takes the same argument layout with a
        // different constant, between calls to sub_001DF790 and sub_001DF7B0, and its result
        // replaces register 20.
        if (!branchTaken)
        {
            ctx->SetU64(31, 2114240u);
            sub_001DF790(ctx, ram);
            ctx->SetS32(6, 1312948224);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 21075u);
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 2114268u);
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            sub_002569F0(ctx, ram);
            ctx->SetU64(31, 2114276u);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DF7B0(ctx, ram);
        }
        // Register 16 is the cursor, register 22 keeps the pair address so the end can be reread,
        // and register 23 keeps the base used by the final calls.
        ctx->SetS32(2, (ctx->GetS32(17) + 176));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(23, 5308416);
        if (!(ctx->GetU64(16) == ctx->GetU64(3)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // The table call at N = 184 runs on the current entry; a non-zero result leads to
                // a second call at the same slot, whose result is compared with the word at object
                // offset 192.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                uint t3 = ctx->GetU32(2);
                ctx->SetU64(31, 2114324u);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                bool branchTaken1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (branchTaken1)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                    uint t4 = ctx->GetU32(2);
                    ctx->SetU64(31, 2114352u);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        // On a match, the integer at global offset 176 becomes a float, is
                        // multiplied by the float at base+2408 and is turned back into an integer
                        // by Ps2Float.CvtWS. The words at offsets 180 and 172 are added, and the
                        // sum goes in register 5 to the entry's call at N = 256. For example, 3 ×
                        // 2.0 = 6, plus 100 and 10, gives 116.
                        ctx->SetS32(2, 5308416);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2408));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172));
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 256));
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(3)));
                        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                        uint t5 = ctx->GetU32(6);
                        ctx->SetU64(31, 2114432u);
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(8)));
                        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }
                // Each path has reloaded the current entry into register 5, so sub_002519F0
                // receives the object and that entry.
                ctx->SetU64(31, 2114444u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002519F0(ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                // The cursor advances before the table call at N = 120, which gets register 18 and
                // register 21.
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                uint t6 = ctx->GetU32(2);
                ctx->SetU64(31, 2114480u);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                // The end is reread after the call, and the walk stops once the cursor equals it.
                if (ctx->GetU64(16) == ctx->GetU64(3)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // 4294944412 wraps to base − 22884, a different global word from the first one; it is
        // reloaded before sub_0021DC98 because sub_00254BD8 may change register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944412u));
        ctx->SetU64(31, 2114504u);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00254BD8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944412u));
        ctx->SetU64(31, 2114516u);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0021DC98(ctx, ram);
        // The result of sub_00256988, or of the fallback, becomes the return value.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
