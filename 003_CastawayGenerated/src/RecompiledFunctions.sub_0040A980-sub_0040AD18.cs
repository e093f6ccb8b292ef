/*
 * Routines that run on emulated registers in CpuContext and on guest memory through Ps2Memory,
 * each built the same way: an entry check, a lowered stack pointer (register 29), the reused
 * registers and the return address (register 31) spilled into the frame, then restored before
 * OnReturn resumes at the saved register 31. Arguments arrive in registers 4 to 11 and in the
 * caller's stack area, and results leave in register 2. sub_0040A980 looks for a candidate that
 * sub_0040B370 accepts. It first tries an index cached in a target record, then walks a linked
 * node list and tests each node's candidate pointers. The other routines manage one object's
 * fields: a value at +8 built from +12 and released through sub_004525B8, a field at +0 cleared
 * through calls on a shared object, and an 80-byte-stride array at +20/+24; sub_0040AC18 chains
 * these into a teardown.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the object whose +0 array and +20 list are searched, register 5 points at
    /// three words copied per node, registers 6 to 10 are passed on to sub_0040B370, register 11
    /// gates the fast path, and the word just above the frame is a target record pointer. Returns 1
    /// in register 2 when a candidate is accepted, else 0.
    /// </summary>
    public static unsafe void sub_0040A980(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method exits before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(4237696u, ctx, ram))
        {
            return;
        }
        // Opens a 208-byte frame, so the stack argument read below at +208 sits at the caller's
        // original stack pointer.
        ctx->SetS32(29, (ctx->GetS32(29) + -208));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        // Register 0 is used as zero throughout, so each X + register 0 is a plain copy; arguments
        // move into registers 16, 20, 22, 23 and 30 so they survive the calls below.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        ctx->SetU64(20, (ctx->GetU64(10) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(9) + ctx->GetU64(0)));
        // Optional target record pointer; zero disables both the cached-index fast path and the
        // write-back of a new index.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(30, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Registers 6 and 7 are parked at +32 and +36 because the fast path reuses those
        // registers, and the list walk reloads them from here for every candidate.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));
        bool noTarget = ctx->GetU64(21) == ctx->GetU64(0);
        // The word at +40 is the result slot: it starts at 0, becomes 1 on any accepted candidate,
        // and is what the method returns after a full list walk.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        bool finished = false;
        if (!noTarget)
        {
            // The word at record+12 is a cached index, with -1 meaning none; it is tried only when
            // register 11 is zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
            ctx->SetS32(2, -1);
            if (ctx->GetU64(3) != ctx->GetU64(2) && ctx->GetU64(11) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 132);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Index times 132 gives a byte offset into the array whose base is at object+0;
                // e.g. index 3 with base 0x1000 yields 0x1000 + 396 = 0x118C. LO and HI receive
                // the low and high halves of the 64-bit product.
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product);
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                // Register 10 is 0 for this call and 1 for the list-walk calls; the other
                // arguments have the same layout in both.
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(21) + ctx->GetU64(0));
                // Register 31 gets the resume value the callee passes to OnReturn when it
                // finishes.
                ctx->SetU64(31, 4237852ul);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                sub_0040B370(ctx, ram);
                // A nonzero result ends the search with 1 in register 2; zero falls through to the
                // list walk, which overwrites register 2.
                finished = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
            }
        }
        if (!finished)
        {
            // Head of a singly linked node list at object+20; each node's next pointer is read at
            // +16 and its payload at +28.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            bool noNode = ctx->GetU64(18) == ctx->GetU64(0);
            // Preloads the 0 result, so an empty list returns 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            if (!noNode)
            {
                // Register 4 points at the 16-byte scratch area at the frame base; after
                // sub_00400C58 runs, a pointer array and its count are read from +0 and +4 of it.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetU64(31, 4237888ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                    // Each node pairs this call with exactly one sub_0040CB28 call on the same
                    // scratch area with argument 2, on both the early-return and the continue
                    // path.
                    sub_0040CBB0(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The three words at register 22 are copied through FPU registers 2, 1 and 0
                    // into +16, +20 and +24, and that copy's address goes to sub_00400C58 in
                    // register 5.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    ctx->SetS32(5, (ctx->GetS32(29) + 16));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 4237932ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                    sub_00400C58(ctx, ram);
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    while (true)
                    {
                        // Signed compare of the index in register 17 against the count, so a count
                        // of zero or less yields no candidates for this node.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
                        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!inRange)
                        {
                            break;
                        }
                        // Element address is base + index*4; e.g. index 5 reads the pointer at
                        // base+20.
                        ctx->SetS32(3, ((int)ctx->GetU32(17) << 2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetU64(7, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        // The candidate becomes register 16 and the first argument, so the
                        // write-back below reads fields of the accepted candidate.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(8, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(9, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetS32(10, 1);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 4238008ul);
                        ctx->SetU64(11, (ctx->GetU64(21) + ctx->GetU64(0)));
                        sub_0040B370(ctx, ram);
                        // Zero rejects the candidate and moves to the next index; the 1 placed in
                        // register 2 is only stored as the result on the accept path.
                        bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (rejected)
                        {
                            ctx->SetS32(17, (ctx->GetS32(17) + 1));
                            continue;
                        }
                        bool noResultTarget = ctx->GetU64(21) == ctx->GetU64(0);
                        // Success is recorded before the optional write-back, so the method
                        // returns 1 even if the walk goes on.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                        if (!noResultTarget)
                        {
                            // The accepted candidate's word at +128 is stored into record+12, the
                            // slot the fast path reads as its cached index on the next call.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(2));
                        }
                        // Register 20 (the caller's register 10) decides whether the first hit
                        // ends the search: nonzero releases the scratch area and returns 1 at
                        // once, while zero skips the rest of this node and keeps walking, so every
                        // node is visited and a later hit can overwrite record+12.
                        bool noCallback = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        if (!noCallback)
                        {
                            ctx->SetU64(31, 4238048ul);
                            ctx->SetS32(5, 2);
                            sub_0040CB28(ctx, ram);
                            ctx->SetS32(2, 1);
                            finished = true;
                        }
                        break;
                    }
                    if (finished)
                    {
                        break;
                    }
                    // Releases this node's scratch area before advancing through node+16.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 4238068ul);
                    ctx->SetS32(5, 2);
                    sub_0040CB28(ctx, ram);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    more = ctx->GetU64(18) != ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                } while (more);
                // The walk ended without an early return, so the result is the slot at +40: 1 if
                // any candidate was accepted, otherwise 0.
                if (!finished)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                }
            }
        }
        // Restores each register from the offset it was spilled to, then the return address, and
        // pops the 208-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, (ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Releases the value at object+8: when nonzero it goes to sub_004525B8 and the field is
    /// zeroed, so a second call does nothing.
    /// </summary>
    public static unsafe void sub_0040AB60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238176u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object pointer because register 4 is reused as the call's
        // argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4238212ul);
            sub_004525B8(ctx, ram);
            // Zeroing after the release keeps this method or sub_0040AC18 from releasing the same
            // value twice.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else 
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Fills object+8 from object+12: when +12 is nonzero, sub_004127D8 gets a fixed address in
    /// register 4, the +12 value in register 5 and zeros in registers 6 and 7, and its result is
    /// stored at +8; when +12 is zero, +8 is left as it was.
    /// </summary>
    public static unsafe void sub_0040AB98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238232u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        // The fixed first argument is built in two steps: 5832704 - 6384 = 5826320.
        ctx->SetS32(4, 5832704);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (ctx->GetS32(4) + -6384));
            ctx->SetU64(31, 4238276ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns 1 when object+12 is zero, otherwise sub_0040DBC0's result reduced to 1 for nonzero
    /// and 0 for zero. Only register 31 is spilled because nothing else is needed after the call.
    /// </summary>
    public static unsafe void sub_0040ABD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238296u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        // The third argument is a pointer to object+8, not the value stored there.
        ctx->SetS32(6, (ctx->GetS32(6) + 8));
        bool keepZero = false;
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(4, 5832704);
            ctx->SetU64(31, 4238332ul);
            // Same fixed first argument as in sub_0040AB98: 5832704 - 6384 = 5826320.
            ctx->SetS32(4, (ctx->GetS32(4) + -6384));
            sub_0040DBC0(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A callee result of 0 leaves register 2 at 0; any nonzero result, such as 7, becomes
            // 1 through the block below.
            keepZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        if (!keepZero)
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Tears down one object in a fixed order: sub_0040AC78 with flag 1 clears +0, the +8 value is
    /// released as in sub_0040AB60, sub_0040AD18 runs with flag 0 over the +20 array, and then
    /// sub_0040ADB0 and sub_0040AEA0 run on the same object.
    /// </summary>
    public static unsafe void sub_0040AC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238360u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // Register 5 = 1 is sub_0040AC78's flag; register 16 holds the object for all five calls.
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4238384ul);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0040AC78(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4238404ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        }
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4238420ul);
        // Flag 0 makes sub_0040AD18 also call sub_0040C610 on object+20 after its per-element
        // loop.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0040AD18(ctx, ram);
        ctx->SetU64(31, 4238428ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0040ADB0(ctx, ram);
        ctx->SetU64(31, 4238436ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0040AEA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Clears object+0 through table entries of a shared object whose pointer is stored at 4849664
    /// + 1832, with register 5 as a flag. When +0 is already zero, nothing happens. Otherwise, with
    /// the flag set, the entry at 192/196 runs first and its result is kept; the entry at 184/188
    /// always runs, +0 is zeroed, and the entry at 64/68 runs only when the first call returned
    /// nonzero.
    /// </summary>
    public static unsafe void sub_0040AC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238456u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // The shared object's pointer is reread at +1832 before each call rather than kept in
            // a register.
            ctx->SetS32(17, 4849664);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // Each table entry is a signed 16-bit adjustment followed by a 32-bit target, and
                // the adjustment is added to the shared object pointer to form the first argument;
                // e.g. adjustment -8 with the object at 0x2000 passes 0x1FF8.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                var target1 = ctx->GetU32(2);
                ctx->SetU64(31, 4238528ul);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                // Register 18 starts at 0, so without the flag the third call is skipped.
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
            var target2 = ctx->GetU32(3);
            ctx->SetU64(31, 4238560ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            bool noResult = ctx->GetU64(18) == ctx->GetU64(0);
            // The field is zeroed after the second call, so a later call on the same object finds
            // +0 empty and does nothing.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            if (!noResult)
            {
                // Register 5 here is the shared object pointer itself, so the third call's second
                // argument is that pointer, not the cleared field.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                var target3 = ctx->GetU32(3);
                ctx->SetU64(31, 4238592ul);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Walks the array described by object+20 (base) and object+24 (count), calling sub_003F95B8
    /// once per element with the object, the element address and the flag from register 5. Elements
    /// are 80 bytes apart, and the base and count are reread after every call. With a zero flag,
    /// sub_0040C610 is then called on object+20.
    /// </summary>
    public static unsafe void sub_0040AD18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4238616u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(3, (ctx->GetS32(17) + 20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Signed test, so a zero or negative count skips the loop, which as a do-while would
        // otherwise run once.
        if (ctx->GetS64(2) > 0L)
        {
            ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool more;
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                // The counter is bumped before the call and compared after it: with count 2 the
                // calls see offsets 0 and 80, then 2 < 2 ends the loop.
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                ctx->SetU64(31, 4238704ul);
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(18)));
                sub_003F95B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, (ctx->GetS32(18) + 80));
            } while (more);
        }
        // Only a zero flag leads to sub_0040C610; in both branches register 16 is restored from
        // the frame before the remaining registers.
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        else 
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, 4238736ul);
            ctx->SetS32(4, (ctx->GetS32(17) + 20));
            sub_0040C610(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
