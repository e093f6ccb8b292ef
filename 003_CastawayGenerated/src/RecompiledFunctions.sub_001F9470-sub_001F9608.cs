/*
 * Two routines that run on an emulated MIPS register file (ctx) and flat memory (ram), using
 * register 29 as stack pointer, 31 as return address and 4 to 6 as arguments, with results left in
 * register 2. Each takes a container in register 4 whose words at offsets 4, 8 and 12 hold the
 * begin, end and limit of an array of 4-byte object pointers. Both append to that array the same
 * way: while end is below the limit they store at end and advance it by 4, otherwise they pass the
 * position and a stack slot holding the pointer to sub_00240620. Before appending, an object whose
 * first halfword is zero gets the value of a shared 16-bit counter at 0x490000 + 9616, which is
 * then incremented. Objects are queried through a table pointer at object+4; each entry pairs a
 * signed 16-bit offset, added to the object pointer, with a function address called via
 * RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

// ReSharper disable UnusedVariable
// ReSharper disable RedundantAssignment
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Adds the object in register 5 to the container in register 4 and returns 1. It returns 0
    /// when the object is null or the container's count byte is already 32 or more. The object's
    /// +32/+36 entry picks the route: 2 hands the object to an array element chosen by key, 3 skips
    /// the count byte, and any other value bumps the count byte.
    /// </summary>
    public static unsafe void sub_001F9470(CpuContext* ctx, byte* ram)
    {
        // 2069616 is 0x1F9470, this routine's own address; when CheckEntry returns true the
        // routine exits before building its frame.
        if (RuntimeDispatcher.CheckEntry(2069616, ctx, ram))
            return;
        // Reserves a 64-byte frame. Registers 16, 17 and 31 are saved at +48, +32 and +16, and the
        // object pointer at +0, from where it is reloaded after each call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Adding register 0, the MIPS zero register, is a plain copy; register 16 gets the
        // container the same way.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        var v24 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        // A null object skips everything and falls to the return-0 exit.
        if (!v24)
        {
            // Reads the table at object+4, then the offset at +32 and the function at +36, and
            // calls it with object+offset as first argument. Register 31 holds the address after
            // the call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            var v25 = ctx->GetU32(2);
            ctx->SetU64(31, 2069668);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v25, ctx, ram);
            ctx->SetS32(3, 2);
            var v26 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (v26)
            {
                // Result 2: the object's +8/+12 result and the container go to sub_0024E200, which
                // returns an index.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                var v27 = ctx->GetU32(2);
                ctx->SetU64(31, 2069700);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(v27, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2069712);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024E200(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A negative index skips forwarding and appends the object at L2 instead.
                var v28 = ctx->GetS64(3) < 0;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (v28)
                {
                    goto L2;
                }
                // Count is (end - begin) >> 2; e.g. begin 0x1000 and end 0x1010 give 4, so indices
                // 0 to 3 pass the signed test.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                var v29 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                // An index at or past the count jumps to L0 with register 6 = 0, without reading
                // the array.
                if (v29)
                {
                    var v30 = true;
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (v30)
                    {
                        goto L0;
                    }
                }
                // Reads the element at begin + index*4; e.g. index 2 reads begin + 8.
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // L0 calls the object's +16/+20 entry, then passes its result as second argument
                // to the element's +104/+108 entry. Registers 17 (element plus offset) and 16
                // (entry address) carry these across the first call.
                L0: 
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 104u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(16, ctx->GetS32(16) + 104);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                ctx->SetS32(17, ctx->GetS32(6) + ctx->GetS32(17));
                var v31 = ctx->GetU32(2);
                ctx->SetU64(31, 2069808);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(v31, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                var v32 = ctx->GetU32(3);
                ctx->SetU64(31, 2069824);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(v32, ctx, ram);
                var v33 = true;
                // A forwarded object is not appended; the routine returns 1.
                ctx->SetS32(2, 1);
                if (v33)
                {
                    goto L5;
                }
            }
            // For other results, the same +32/+36 entry is called again, and 3 goes straight to
            // the append at L2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            var v34 = ctx->GetU32(2);
            ctx->SetU64(31, 2069852);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v34, ctx, ram);
            ctx->SetS32(3, 3);
            var v35 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (v35)
            {
                goto L2;
            }
            // The container's first byte is a count: below 32 it is incremented and the append
            // proceeds; e.g. 31 becomes 32, and a later call finding 32 returns 0.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(2, ctx->GetU64(3) < 32 ? 1u : 0u);
            var v36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) + 1);
            if (!v36)
            {
                goto L1;
            }
        }
        // Shared return-0 exit for a null object or a full count.
        var v37 = true;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (v37)
        {
            goto L5;
        }
        // Stores the new count and reloads the object pointer for the append.
        L1: 
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // L2 points register 4 at container + 4; an object whose first halfword is nonzero is
        // appended unchanged.
        L2: 
        var v38 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        if (!v38)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                goto L3;
            }
            // The counter is zero-extended, incremented and stored as 16 bits, so 0xFFFF wraps to
            // 0; e.g. counter 7 gives the object 7 and leaves 8.
            ctx->SetS32(2, 0x490000);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9616u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9616u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(4));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 9616u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 4);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // L3: if end is below the limit (unsigned), the object is stored at the old end and end
        // advances by 4.
        L3: 
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            var v39 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            if (v39)
            {
                goto L4;
            }
        }
        // No room: sub_00240620 gets the array, the end position and the address of the frame slot
        // holding the object.
        ctx->SetU64(31, 2070000);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00240620(ctx, ram);
        L4: 
        ctx->SetS32(2, 1);
        L5: 
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the container in register 4 for an element whose +32/+36 result is 2 and whose
    /// +8/+12 key equals the sign-extended low half of register 5. A match has its +104/+108 entry
    /// called with the sign-extended low half of register 6; otherwise a new object is built and
    /// appended.
    /// </summary>
    public static unsafe void sub_001F9608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2070024, ctx, ram))
            return;
        // Reserves 144 bytes; saved registers 16 to 22 carry the container (18), key (19), array
        // (20), second value (21), constant 2 (22) and cursor (17) across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Shifting left then arithmetically right by 16 sign-extends the low halfword; e.g.
        // 0x0001FFFF becomes -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetS32(21, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 2070088);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0024E948(ctx, ram);
        // Walks pointers from begin; an empty array (begin == end) goes straight to creating an
        // object.
        ctx->SetS32(3, ctx->GetS32(18) + 4);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        if (ctx->GetU64(17) != ctx->GetU64(2))
        {
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(22, 2);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        loop_start:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            var v40 = ctx->GetU32(2);
            ctx->SetU64(31, 2070140);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v40, ctx, ram);
            // Only elements whose +32/+36 result is 2 have their key compared; a match jumps to L0
            // with the element's table in register 2.
            if (ctx->GetU64(2) != ctx->GetU64(22))
            {
                // End is reloaded after each call, so the loop bound follows changes the calls
                // make.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                var v41 = ctx->GetU32(2);
                ctx->SetU64(31, 2070168);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(v41, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(19))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    goto L0;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            }
            // Advances 4 bytes and stops on reaching end.
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            if (ctx->GetU64(17) != ctx->GetU64(2))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                goto loop_start;
            }
        }
        ctx->SetU64(31, 2070200);
        // No match: sub_003C03B0 is called with 20, and its result, the key and the second value
        // go to sub_0024ED98, whose result is the object to append.
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2070216);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0024ED98(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // A null object skips the append and sub_001F9AC0, returning 0.
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            goto L3;
        }
        // Same counter assignment as in sub_001F9470; the object is then kept at frame +0 for
        // sub_00240620.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        }
        else
        {
            ctx->SetS32(2, 0x490000);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9616u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9616u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(4));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 9616u, (ushort)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        }
        // Same append test as in sub_001F9470, on the array at container + 4.
        ctx->SetS32(4, ctx->GetS32(18) + 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L1;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        var v42 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
        if (v42)
        {
            goto L2;
        }
        // L0 calls the matched element's +104/+108 entry with the second value, then calls
        // sub_001F9AC0 with container, 0 and key.
        L0: 
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        var v43 = ctx->GetU32(3);
        ctx->SetU64(31, 2070336);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(v43, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2070352);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001F9AC0(ctx, ram);
        var v44 = true;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (v44)
        {
            goto L3;
        }
        // L1: the array is full, so the end position and frame slot go to sub_00240620.
        L1: 
        ctx->SetU64(31, 2070368);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00240620(ctx, ram);
        // L2: after appending, sub_001F9AC0 gets container, 0 and key, and its register 2 result
        // is returned.
        L2: 
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2070384);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001F9AC0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // L3 restores registers 17 to 22 and 31 and releases the frame; register 16 is restored
        // before each jump here.
        L3: 
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
