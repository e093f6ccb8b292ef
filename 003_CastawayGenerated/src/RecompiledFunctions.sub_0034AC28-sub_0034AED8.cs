/*
 * Recompiled routines that work on a shared CPU context and emulated RAM, passing arguments and
 * results in numbered registers rather than C# parameters. Each one first lets
 * RuntimeDispatcher.CheckEntry take over. When it makes calls of its own, it lowers register 29 to
 * carve a stack frame, stores the registers it reuses plus register 31, and restores them before
 * handing register 31 to OnReturn. Calls go either straight to other sub_ methods or through
 * RuntimeDispatcher.CallIndirect, using a table whose entries pair a signed 16-bit adjustment to
 * the object pointer with a target address. Three routines take the pointer stored at offset 448
 * of the register-4 object and either walk it or pass it on with a new entry, matching entries by
 * their field at offset 24.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x0034AC28</summary>
    public static unsafe void sub_0034AC28(CpuContext* ctx, byte* ram)
    {
        // Takes register 5 as the address of a slot holding an object pointer and register 4 as a
        // second object. If the slot holds an object, it runs a sequence of calls on it, and on
        // every path it stores zero to the slot before returning.
        if (RuntimeDispatcher.CheckEntry(0x0034AC28, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        // Register 18 keeps the slot address across all calls so the final zero store hits the
        // same slot; adding register 0, which reads as zero, is how these routines copy one
        // register to another.
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18)));
        // The test is on the value loaded from the slot; when that is zero, everything up to the
        // final store is skipped.
        bool _b0 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!_b0) 
        {
            // Word 0 of the object is its call table; the signed halfword at +40 is added to the
            // object pointer to form register 4, and the word at +44 is the target. The result in
            // register 2 becomes register 16 for the rest of the branch.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 40)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 44)));
            ctx->SetU64(31, 0x0034AC60);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // If the word at +372 of the register-17 object equals the word at +912 of the
            // returned object, that field is cleared; otherwise it is left as is.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(17) + 372)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 912)));
            if ((ctx->GetU64(3) == ctx->GetU64(2))) 
            {
                Write32(ctx, ram, (ctx->GetU32(17) + 372), ctx->GetU32(0));
            }

            // The pointer at +376 of the register-17 object is re-read before each following call
            // instead of being kept in a register, so every call sees its current value; its words
            // at +28 and +4 feed the calls' arguments.
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 376)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0034AC84);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 28)));
            sub_00186B70(ctx, ram);
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 376)));
            // Two more table calls on the register-16 object, through the entries at +416/+420 and
            // then +392/+396, each given the word at +28 of the +376 object in register 5.
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(6) + 416)));
            ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(2) + 28)));
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(6) + 420)));
            ctx->SetU64(31, 0x0034ACA0);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 376)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(6) + 392)));
            ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(2) + 28)));
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(6) + 396)));
            ctx->SetU64(31, 0x0034ACBC);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 376)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0034ACCC);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4)));
            sub_0034D178(ctx, ram);
        }

        // Runs on both paths, so the slot is zero on return even if it already was.
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034ACE8</summary>
    public static unsafe void sub_0034ACE8(CpuContext* ctx, byte* ram)
    {
        // Register 17 holds the incoming register-4 object and register 16 the register-5 object.
        // If sub_001DA268, given the word at +236 of the register-16 object, returns nonzero, the
        // routine restores and returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0034ACE8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0034AD08);
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 236)));
        sub_001DA268(ctx, ram);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        else
        {
            // Here the call table is taken from the word at +80 of the object, not +0, and the
            // entry used is at +176/+180.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 80)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 176)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 180)));
            ctx->SetU64(31, 0x0034AD24);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                // The same entry is called again and this result is used: the pointer at its +896
                // is a second table for a sub-object at that offset, whose entry at +16/+20 is
                // called with register 4 set to the sub-object address plus the adjustment.
                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 80)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 176)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 180)));
                ctx->SetU64(31, 0x0034AD60);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 896)));
                ctx->SetS32(2, (ctx->GetS32(2) + 896));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 16)));
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 0x0034AD78);
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
            }
            else
            {
                // When the table call returned zero, sub_00337538 gets the words at +4 and +28 of
                // the +376 object of register 17 in registers 4 and 6, and the register-16 object
                // in register 5.
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 376)));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(2) + 28)));
                ctx->SetU64(31, 0x0034AD40);
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                sub_00337538(ctx, ram);
                // The result is stored at +16 of the register-16 object as the result plus 896, or
                // as zero when the result is zero; for example 0x1000 stores 0x1380 and 0 stores
                // 0.
                ctx->SetS32(3, (ctx->GetS32(2) + 896));
                bool _b1 = (ctx->GetU64(2) != 0);
                if (!_b1) 
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }

                Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(3));
            }

            ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }

        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034AD90</summary>
    public static unsafe void sub_0034AD90(CpuContext* ctx, byte* ram)
    {
        // Builds an object and hands it off. The incoming register-5 value is kept in register 18
        // and the word at +448 of the register-4 object in register 17, both taken before the
        // calls that reuse registers 4 and 5.
        if (RuntimeDispatcher.CheckEntry(0x0034AD90, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(31, 0x0034ADB0);
        ctx->SetS32(17, (int)Read32(ctx, ram, (ctx->GetU32(4) + 448)));
        // sub_003BD250 is called with the incoming register 4 unchanged; its result goes to
        // sub_003BFC60 with 304, 16, 0 and 0 in registers 5 to 8, and that result goes on to
        // sub_00322540.
        sub_003BD250(ctx, ram);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(5, 304);
        ctx->SetU64(31, 0x0034ADC8);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 0x0034ADD0);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00322540(ctx, ram);
        // The object returned by sub_00322540 gets the saved register-5 value at +24, the offset
        // that sub_0034AE00 and sub_0034AE40 compare. It is then passed with the +448 pointer to
        // sub_003DCF30 and is also the value returned in register 2.
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Write32(ctx, ram, (ctx->GetU32(16) + 24), ctx->GetU32(18));
        ctx->SetU64(31, 0x0034ADE4);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DCF30(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034AE00</summary>
    public static unsafe void sub_0034AE00(CpuContext* ctx, byte* ram)
    {
        // Leaf routine with no stack frame; it returns at once when the pointer at +448 of the
        // register-4 object is zero.
        if (RuntimeDispatcher.CheckEntry(0x0034AE00, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 448)));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // The word at the list pointer is the first link; each link holds an entry pointer at +0
        // and the next link at +8, and a zero next link ends the walk.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
        bool _b2 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(6, 1);
        if (!_b2) 
        {
            // Every entry whose word at +24 equals register 5 gets 1 written to its first word.
            // The walk does not stop at a match, so duplicates are all marked, and register 4 no
            // longer holds the original object from here on.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
            while(true)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 24)));
                if ((ctx->GetU64(2) == ctx->GetU64(5)))
                {
                    Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
                }

                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                if ((ctx->GetU64(3) == ctx->GetU64(0))) break;
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
            }
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034AE40</summary>
    public static unsafe void sub_0034AE40(CpuContext* ctx, byte* ram)
    {
        // Differs from sub_0034AE00 in three ways: the key is the word at +100 of the register-5
        // object, the walk stops at the first entry whose +24 equals that key, and the flag
        // written is 1 at +4 of that entry. An empty first link returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0034AE40, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 448)));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(5) + 100)));
        while(true)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 24)));
            if ((ctx->GetU64(2) == ctx->GetU64(5))) break;
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(3) + 8)));
            // Reaching a zero next link without a match returns with nothing written.
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }

            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        }

        ctx->SetS32(2, 1);
        Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034AE88</summary>
    public static unsafe void sub_0034AE88(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00455030 with the word at +412 of the register-4 object and a fixed address
        // built from two constants. It then calls sub_003515C0 with an address computed from the
        // result's fields, passing the incoming register 5 on in register 6.
        if (RuntimeDispatcher.CheckEntry(0x0034AE88, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(4) + 412)));
        ctx->SetU64(31, 0x0034AEA8);
        ctx->SetS32(5, (ctx->GetS32(5) + -25296));
        sub_00455030(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(2) + 12)));
        ctx->SetS32(3, 12);
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4)));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        {
            // Emulates a signed 32-bit multiply: LO and HI get the low and high halves of the
            // 64-bit product, each sign-extended, and register 2 gets the low half. With the word
            // at +12 equal to 3 the product is 36, so register 5 becomes the word at +4 plus 36,
            // while register 4 keeps the word at +4 itself.
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
        }

        ctx->SetU64(31, 0x0034AEC4);
        ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(4)));
        sub_003515C0(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x0034AED8</summary>
    public static unsafe void sub_0034AED8(CpuContext* ctx, byte* ram)
    {
        // Always writes 1 at +204 of the register-5 object, then checks a state word at +3384 of a
        // fixed object held in register 16.
        if (RuntimeDispatcher.CheckEntry(0x0034AED8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(4, 1);
        Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetS32(3, 5308416);
        Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetS32(16, (ctx->GetS32(3) + 15408));
        Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        Write32(ctx, ram, (ctx->GetU32(17) + 204), ctx->GetU32(4));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 3384)));
        // The body is skipped only when the state word is zero and the word at +208 of the
        // register-5 object equals 1. For example, state 0 with +208 equal to 0 runs the body, and
        // state 2 runs it whatever +208 holds.
        bool _b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        bool _skip = false;
        if (!_b3) 
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 208)));
            _skip = (ctx->GetU64(2) == ctx->GetU64(4));
        }

        if (_skip)
        {
            ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        }
        else
        {
            // Register 3 still holds the first constant, so this reads word 0 of the same fixed
            // object, its call table; the two lines after it leave register 5 at -1, with all bits
            // set.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(3) + 15408)));
            ctx->SetS32(5, -65536);
            // Register 16 is also stored at the frame's first word, and the second table call
            // takes its object pointer back from that copy.
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            ctx->SetU64(5, (ctx->GetU64(5) | 65535));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 20)));
            ctx->SetU64(31, 0x0034AF38);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(16)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // The counter at +3396 of the fixed object is incremented after the +16/+20 entry call
            // and before the +24/+28 entry call.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 3396)));
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            Write32(ctx, ram, (ctx->GetU32(16) + 3396), ctx->GetU32(3));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(5) + 24)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(5) + 28)));
            ctx->SetU64(31, 0x0034AF5C);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(3, 2);
            ctx->SetS32(2, 5963776);
            // Storing 2 moves the state word away from zero, so later calls no longer skip on it
            // whatever +208 holds.
            Write32(ctx, ram, (ctx->GetU32(16) + 3384), ctx->GetU32(3));
            // The unsigned addition wraps, so this reads a pointer from an address below the
            // constant. That pointer's table entry at +80/+84 is then called with the fixed
            // object, 1, another fixed address, 0, the register-5 object and the incoming register
            // 6 in registers 5 to 10.
            ctx->SetS32(11, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFF8674)));
            ctx->SetS32(7, 5308416);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(7, (ctx->GetS32(7) + 18816));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetU64(10, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (ctx->GetU32(3) + 80)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 84)));
            ctx->SetU64(31, 0x0034AF9C);
            ctx->SetS32(4, (ctx->GetS32(11) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        }

        // Register 31 comes back from offset 16 of this frame, since offset 0 holds the
        // register-16 copy.
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
