/*
 * Each method runs one guest routine against a CpuContext register file and a byte pointer to
 * guest RAM, with a fixed register convention. Register 29 is a stack pointer that is lowered on
 * entry and raised again before return. Register 31 holds the return address handed to
 * RuntimeDispatcher.OnReturn. Registers 4 to 6 carry arguments and register 2 carries the result.
 * Several routines lazily fill an object slot: they test it for -1 or zero, build the value
 * through helper and indirect calls, store it, and return it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns the word at offset 0xA4 of the object in register 4, creating it on first use. A
    /// value other than -1 is returned as is. Otherwise sub_0019ECD0 yields a pointer, an indirect
    /// call through that pointer's table runs with argument 0, and sub_001E8930 combines the
    /// object's +0xC word with that result. The outcome is stored at +0xA4.
    /// </summary>
    public static unsafe void sub_001DA288(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports true, the routine leaves at once without touching the stack or
        // registers.
        if (RuntimeDispatcher.CheckEntry(0x001DA288, ctx, ram)) return;
        // The 32-byte frame holds the return address at sp+0 and the caller's register 16 at
        // sp+0x10; both are restored on each path out.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // -1 in register 3 is the value meaning the slot is still empty; any other value at +0xA4
        // counts as already built.
        ctx->SetS32(3, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object pointer is kept in register 16 because register 4 is reused as an argument by
        // every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xa4));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            // Fast path: only register 16 needs restoring, and register 2 already holds the slot
            // value to return.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        else
        {
            // Register 31 is set before each direct call so the callee returns into this routine.
            ctx->SetU64(31, 0x001da2b0);
            sub_0019ECD0(ctx, ram);
            // The first word at the returned pointer is a table address; its halfword at +0x70 is
            // a signed offset and its word at +0x74 is the function to call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
            // The call target is captured from register 6 before the argument registers are
            // rewritten.
            uint callTarget1da2c8 = ctx->GetU32(6);
            ctx->SetU64(31, 0x001da2c8);
            // The first argument is the pointer from sub_0019ECD0 plus the sign-extended offset,
            // e.g. pointer 0x1000 with halfword 0xFFF0 gives 0x0FF0.
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget1da2c8, ctx, ram);
            // Register 16 still holds the object after the indirect call, so its +0xC field can be
            // read here.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            ctx->SetU64(31, 0x001da2d4);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E8930(ctx, ram);
            // The result of sub_001E8930 is stored in the slot and then read back, so later calls
            // take the fast path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xa4, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xa4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        // The return address and frame are restored last, after register 16, so register 2 keeps
        // the result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Same lazy fill as sub_001DA288, but for the slot at +0xA8, with 1 instead of 0 passed in
    /// register 5 to the indirect call.
    /// </summary>
    public static unsafe void sub_001DA2F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA2F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xa8));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        else
        {
            ctx->SetU64(31, 0x001da318);
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // This value of 1 in register 5 is the only argument that differs from the +0xA4
            // variant.
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
            uint callTarget1da330 = ctx->GetU32(6);
            ctx->SetU64(31, 0x001da330);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget1da330, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            ctx->SetU64(31, 0x001da33c);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E8930(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xa8, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xa8));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Builds two 0x104-byte work areas on the stack and finishes by calling sub_00262D98 with the
    /// caller's second argument and the second area. The area at sp+0 is filled from sp|8 and from
    /// the word at +0x18 of the first argument. The area at sp+0x110 is filled from sp+0x118.
    /// sub_002601E8 then combines the two areas.
    /// </summary>
    public static unsafe void sub_001DA358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA358, ctx, ram)) return;
        // The frame is 592 (0x250) bytes: two areas of 0x110 bytes at sp+0 and sp+0x110, the
        // return address at 0x220, and registers 17 and 16 at 0x230 and 0x240.
        ctx->SetS32(29, ctx->GetS32(29) + -592);
        ctx->SetS32(6, 0x104);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x230, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x220, ctx->GetU64(31));
        // The second argument is parked in register 17 because it is only used in the last call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x240, ctx->GetVec(16));
        // sp | 8 equals sp + 8 whenever the stack pointer's low three bits are clear.
        ctx->SetU64(5, ctx->GetU64(29) | 8);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x18));
        ctx->SetU64(31, 0x001da380);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262B80(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001da390);
        // -1 is passed as the third argument to sub_00262BE0, where the other two helper calls
        // pass the size 0x104.
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 0x110);
        ctx->SetS32(5, ctx->GetS32(29) + 0x118);
        ctx->SetU64(31, 0x001da3a0);
        ctx->SetS32(6, 0x104);
        sub_00262B80(ctx, ram);
        // Register 16 now holds the second area's address and is passed to both remaining calls.
        ctx->SetS32(16, ctx->GetS32(29) + 0x110);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001da3b0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002601E8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001da3bc);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00262D98(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x240));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x230));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x220));
        ctx->SetS32(29, ctx->GetS32(29) + 592);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Looks up a record and returns its word at +4, or 0 if sub_00254B98 finds nothing. The key
    /// passed in register 5 is the word at +0xB8 of the object at +0x38 of the argument, or its
    /// +0x1C word when +0xB8 is zero. Register 4 holds the argument's word at +0x80.
    /// </summary>
    public static unsafe void sub_001DA3D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA3D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xb8));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1c));
        }
        ctx->SetU64(31, 0x001da3f0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x80));
        sub_00254B98(ctx, ram);
        // A zero result from sub_00254B98 is passed back as 0 rather than dereferenced.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Identical lookup to sub_001DA3D0, except that it returns the found record's word at +8
    /// instead of +4.
    /// </summary>
    public static unsafe void sub_001DA408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA408, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xb8));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1c));
        }
        ctx->SetU64(31, 0x001da428);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x80));
        sub_00254B98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Returns the word at +0x3C of the object in register 4. When that word is zero, sub_0021F700
    /// is first called with the object's +0x80 word and the object itself, and +0x3C is read again
    /// afterwards. This routine never writes +0x3C itself.
    /// </summary>
    public static unsafe void sub_001DA440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA440, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3c));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80));
            ctx->SetU64(31, 0x001da468);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0021F700(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3c));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Replaces the pointer at +0xBC of the object in register 4 with the value in register 5. If
    /// the old pointer is non-zero, an indirect call is made on it first, with argument 3. That
    /// call is found through the old object's table at +0x330: a signed halfword offset at +8 and a
    /// function at +12.
    /// </summary>
    public static unsafe void sub_001DA480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA480, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbc));
        // The zero test is taken before register 17 is loaded, and it decides whether the old
        // object is called.
        bool c = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(c))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x330));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint callTarget1da4b0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x001da4b8);
            // The first argument is the old pointer plus the signed table offset, in the same
            // pattern as the +0x70/+0x74 tables above.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget1da4b0, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xbc, ctx->GetU32(0));
        }
        // This store runs on both paths, so +0xBC always ends up holding the new value from
        // register 5, zero included.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xbc, ctx->GetU32(17));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// If the word at +0xC8 of the argument is non-zero, it is passed to sub_001DD8C0, and whatever
    /// that routine leaves in register 2 is returned. Otherwise the word at +0xBC is returned.
    /// </summary>
    public static unsafe void sub_001DA4D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA4D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xc8));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xbc));
        }
        else
        {
            ctx->SetU64(31, 0x001da500);
            sub_001DD8C0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Releases two arrays of eight words each, at +0x40..+0x5C and +0x60..+0x7C of the argument.
    /// Each non-zero entry is passed to sub_00245F30 and then zeroed, and zero entries are skipped.
    /// </summary>
    public static unsafe void sub_001DA510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA510, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(4) + 0x60);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The counter runs from 7 down to -1 and the loop exits once it goes negative, giving
        // exactly 8 passes, each advancing register 16 by 4.
        ctx->SetS32(17, 7);
        bool c;
        do
        {
            // Adding 0xFFFFFFE0 wraps to -0x20, reaching the matching entry 32 bytes below, e.g.
            // +0x60 pairs with +0x40.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffffe0));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetU64(31, 0x001da53c);
                sub_00245F30(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffffe0, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            bool isZero = (ctx->GetU64(4) == ctx->GetU64(0));
            // The decrement sits before the second call, but the loop test uses register 17, which
            // is preserved across calls.
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            if (!(isZero))
            {
                ctx->SetU64(31, 0x001da554);
                sub_00245F30(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            c = ctx->GetS64(17) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (c);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Initializes the record in register 4. The word at +0 is set from register 5 and the words at
    /// +4 and +0x18 are set to zero. sub_001DA640 then fills +4 from register 6, and the record
    /// pointer is returned in register 2.
    /// </summary>
    public static unsafe void sub_001DA5A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA5A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // +4 and +0x18 are zeroed before the call, so the record is consistent even if register 6
        // is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001da5c4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(0));
        sub_001DA640(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Flushes pending halfwords and may call sub_003C0480 on the record. If +0x18 holds a pointer,
    /// the eight halfwords at record+8..+0x16 are copied to that pointer's +0x72..+0x80 and +0x18
    /// is cleared. sub_003C0480 is then called when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_001DA5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA5D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x18));
        bool isEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
        // Bit 0 of the flag is computed before the loop, but the loop reuses register 2, so it is
        // recomputed after the copy.
        ctx->SetU64(2, ctx->GetU64(5) & 1);
        if (!(isEmpty))
        {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(8) + 8);
            bool loop;
            do
            {
                // +0x18 is reread on every pass. Pass i reads record+8+2i and writes to
                // target+0x72+2i; e.g. i=3 reads +0x0E and writes +0x78.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x18));
                ctx->SetS32(2, (int)(ctx->GetU32(7) << 1));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 2);
                // The loop continues while the index is below 8, i.e. for indices 0 through 7.
                ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 8) ? 1 : 0));
                loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x72, (ushort)ctx->GetU32(4));
            } while (loop);
            // Clearing +0x18 afterwards means a second call skips the copy until a new target is
            // stored.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x18, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(5) & 1);
        }
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address is reloaded before the conditional call and again after it, because
        // the call overwrites register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!(c))
        {
            ctx->SetU64(31, 0x001da634);
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Stores into +4 of the record in register 4 either 0, when register 5 is zero, or the result
    /// of sub_002142E8 applied to register 5. The stored value is also left in register 2.
    /// </summary>
    public static unsafe void sub_001DA640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA640, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool c = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(c))
        {
            ctx->SetU64(31, 0x001da660);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002142E8(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Leaf routine with no stack frame that sets two flag bits in the word at +0x34 from a 16-bit
    /// mode in register 5. Bit 4 (16) ends up set only when the mode is 1, and bit 11 (2048) only
    /// when it is 2. Any other mode clears both bits, and the final word is left in register 2.
    /// </summary>
    public static unsafe void sub_001DA678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA678, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The shift left then arithmetic right by 16 keeps the low halfword sign-extended, e.g.
        // 0x00010001 becomes 1 and 0x0000FFFF becomes -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x34));
        // -17 is ~0x10, so the AND clears bit 4 before it is conditionally set again.
        ctx->SetS32(2, -17);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(5) ^ 1);
        bool c = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34, ctx->GetU32(2));
        if (!(c))
        {
            ctx->SetU64(2, ctx->GetU64(2) | 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x34));
        // -2049 is ~0x800, which clears bit 11 in the same way; since the mode cannot be both 1
        // and 2, at most one of the two bits remains set.
        ctx->SetS32(3, -2049);
        ctx->SetU64(4, ctx->GetU64(5) ^ 2);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        c = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34, ctx->GetU32(2));
        if (!(c))
        {
            ctx->SetU64(2, ctx->GetU64(2) | 2048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


}
