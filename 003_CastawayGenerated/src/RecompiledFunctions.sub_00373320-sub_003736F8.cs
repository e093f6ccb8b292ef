/*
 * These routines work on a word stack whose header arrives in register 4: a signed element count
 * at offset 0 and an array pointer at offset 8, with the top element at array[count-1].
 * sub_00373320 examines the top element's header word, unless its flag test excludes it. In that
 * case it takes a fresh object from a free list headed by the word at 4849664-2496, or builds one
 * through sub_003AD6B8 and sub_003A4BC0 when the list is empty. It then pops the old top after an
 * indirect call on it and pushes the new object with a second indirect call. sub_003736F8 pushes a
 * copy of the current top and makes that same second kind of call. Register 29 acts as the guest
 * stack pointer and register 31 as the return address: each routine saves the registers it changes
 * on the guest stack and restores them before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the stack header in register 4; register 0 is read as zero throughout, so "x +
    /// register 0" is a plain copy and comparisons against it are zero tests.
    /// </summary>
    public static unsafe void sub_00373320(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body including the frame setup is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00373320, ctx, ram)) return;
        // The 96-byte frame keeps registers 16 to 19 as 128-bit values at offsets 80, 64, 48 and
        // 32 and the return address at 16, leaving offsets 0 to 15 as scratch space passed to
        // callees.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Register 18 keeps the stack header across every call below; it is one of the registers
        // saved above.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        // Top element address is base + count*4 - 4, e.g. count 3 with base 0x1000 reads the word
        // at 0x1008.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-4))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Keeps only the top 7 bits of the top element's header word as a tag.
        ctx->SetS32(3, (int)(ctx->GetU32(4) >>> 25));
        // Register 6 ends as 1 only when the tag is 1 or 42 and bit 4 of the header is set,
        // otherwise 0; e.g. header 0x02000010 gives tag 1, bit 4 set, so register 6 is 1.
        bool b0 = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool b1 = b0;
        if (!b0)
        {
            ctx->SetS32(2, 42);
            b1 = ctx->GetU64(3) == ctx->GetU64(2);
        }
        if (b1)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> 4));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            ctx->SetU64(6, (ctx->GetU64(2) != 0UL ? ctx->GetU64(5) : ctx->GetU64(6)));
        }
        // A set result means the top element is left untouched and the routine only restores
        // registers.
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // Each call is preceded by loading register 31 with the address the callee hands back
            // to OnReturn.
            ctx->SetU64(31, 0x373390UL);
            // Called with the header word in register 4 and 1 in register 5; a result of exactly 7
            // selects the path below.
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            bool b2 = ctx->GetU64(2) == ctx->GetU64(3);
            // Register 6 is read as a base by the path that runs when this block does not finish.
            ctx->SetS32(6, 4849664);
            bool done = false;
            if (b2)
            {
                // Re-reads the header through register 16; the block continues only when bit 4 is
                // clear, otherwise control falls to the later path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
                bool b3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(7, 4849664);
                if (b3)
                {
                    // A nonzero word here is the head object of a free list linked through each
                    // object's word at offset 16.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(-2496))));
                    bool b4 = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(3, 4849664);
                    if (b4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                        // The record at 4849664-8332 holds a capacity at offset 0, a count at
                        // offset 4 and an array pointer at offset 8.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(-8332))));
                        // Unlinks the head and sets bit 2 in its header before trying to append it
                        // to that record's array.
                        ctx->SetU64(6, (ctx->GetU64(2) | 4UL));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(-2496)), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // Signed count < capacity decides whether the object fits; e.g. count 4,
                        // capacity 4 takes the else branch.
                        ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
                        bool b5 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (b5)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                            ctx->SetS32(4, (ctx->GetS32(4) + 1));
                            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                        }
                        else
                        {
                            // The mask -5 clears only bit 2, so an object that could not be
                            // appended does not carry it; e.g. header 0x15 becomes 0x11.
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        }
                        // The object's field at offset 12 goes to sub_00364250; a zero result
                        // makes the code pass the same address with 0 to sub_003B3B98.
                        ctx->SetS32(17, (ctx->GetS32(16) + 12));
                        ctx->SetU64(31, 0x37341CUL);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00364250(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // Either way register 17 ends holding the object itself, not its
                            // offset-12 field.
                            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x373430UL);
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_003B3B98(ctx, ram);
                            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        // Empty free list: sub_003AD6B8 gets the word at 5439488-26344 and 20, and
                        // sub_003A4BC0's result becomes the new object.
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 20);
                        ctx->SetU64(31, 0x373448UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344))));
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(31, 0x373450UL);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_003A4BC0(ctx, ram);
                        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, 5439488);
                    // sub_00364288 prepares the frame's scratch area from the word at
                    // 5439488-20804 plus 8, sub_00364340 applies it to the new object's offset-12
                    // field, and sub_003642D0 finishes it with 2; the three calls must stay in
                    // this order.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-20804))));
                    ctx->SetS32(16, (ctx->GetS32(17) + 12));
                    // Register 19 survives the calls and later supplies 5111808-6424 as the third
                    // argument of each indirect call.
                    ctx->SetS32(19, 5111808);
                    ctx->SetU64(31, 0x373470UL);
                    ctx->SetS32(5, (ctx->GetS32(5) + 8));
                    sub_00364288(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x37347CUL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00364340(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x373488UL);
                    ctx->SetS32(5, 2);
                    sub_003642D0(ctx, ram);
                    // The stack count is re-read after the calls; when it is zero or negative no
                    // pop happens.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool b6 = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    if (!b6)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, 5111808);
                        ctx->SetS32(6, (ctx->GetS32(19) + -6424));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(5, (ctx->GetS32(5) + -6264));
                        // The old top is fetched again because the calls above may have changed
                        // the stack.
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-4))));
                        ctx->SetS32(7, 160);
                        // Indirect call: the table pointer is the element's word at offset 8, the
                        // signed halfword at table+16 is added to the element to form register 4,
                        // and the word at table+20 is the target.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                        uint i = ctx->GetU32(3);
                        ctx->SetU64(31, 0x3734C4UL);
                        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(i, ctx, ram);
                        // Only after that call is the count reduced by one, popping the old top.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetS32(2));
                    }
                    // Pushes the new object at base + count*4 and bumps the count, e.g. count 2
                    // stores at base+8 and leaves 3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->SetS32(5, (ctx->GetS32(5) + -6480));
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(6, (ctx->GetS32(19) + -6424));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetS32(3, (ctx->GetS32(3) + 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                    ctx->SetS32(7, 138);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    // Second call form: adjustment halfword at table+8, target at table+12, with
                    // 5111808-6480, 5111808-6424 and 138 in registers 5 to 7, the same form
                    // sub_003736F8 uses.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint j = ctx->GetU32(3);
                    ctx->SetU64(31, 0x373510UL);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                    done = true;
                }
            }
            // Reached when sub_003636D0 did not return 7, or returned 7 with bit 4 of the header
            // set.
            if (!done)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Increments the 16-bit count at 4849664-2520 and stores that count's address in
                // the frame's first word; the halfword write wraps 65535 to 0.
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(-2520))));
                ctx->SetS32(2, (ctx->GetS32(6) + -2520));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                ctx->SetS32(19, 5111808);
                ctx->SetU64(31, 0x37353CUL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(-2520)), (ushort)ctx->GetU32(3));
                // Receives the top element in register 4 and the frame address in register 5.
                sub_003A8AC8(ctx, ram);
                // Same conditional call-then-pop of the top element as in the other path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                bool b7 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                if (!b7)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, (ctx->GetS32(19) + -6424));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(5, (ctx->GetS32(5) + -6264));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-4))));
                    ctx->SetS32(7, 160);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    uint m = ctx->GetU32(3);
                    ctx->SetU64(31, 0x373578UL);
                    ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(m, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetS32(2));
                }
                // Same free-list take or fallback construction as above, but the new object ends
                // in register 16 instead of 17.
                ctx->SetS32(7, 4849664);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(-2496))));
                bool b8 = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(3, 4849664);
                if (b8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(-8332))));
                    ctx->SetU64(6, (ctx->GetU64(2) | 4UL));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(-2496)), (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetS32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
                    bool b9 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (b9)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, (uint)ctx->GetS32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetS32(2));
                    }
                    ctx->SetS32(17, (ctx->GetS32(16) + 12));
                    ctx->SetU64(31, 0x3735F0UL);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00364250(ctx, ram);
                    // The frame's first word is reloaded into register 3 after each call, since
                    // the calls may change register 3.
                    bool b10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!b10)
                    {
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x373604UL);
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003B3B98(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 20);
                    ctx->SetU64(31, 0x37361CUL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(31, 0x373624UL);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003A4BC0(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // Takes one count on the halfword the frame's first word points to before dropping
                // the object's old one, so when both are the same record it never reaches zero in
                // between; e.g. 1 becomes 2, then 1.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                // Decrements the halfword of the record previously held at the object's offset 12;
                // at zero, sub_003AD7F8 gets the word at 5439488-26344, that record and its
                // halfword at offset 4 plus 9.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
                bool b11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!b11)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344))));
                    ctx->SetU64(31, 0x373664UL);
                    ctx->SetS32(6, (ctx->GetS32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(5, (ctx->GetS32(5) + -6480));
                ctx->SetS32(6, (ctx->GetS32(19) + -6424));
                // The object's offset-12 field now holds the frame's first word in place of the
                // old record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(2));
                ctx->SetS32(7, 138);
                // Pushes the object and makes the second kind of indirect call on it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetS32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint s = ctx->GetU32(3);
                ctx->SetU64(31, 0x3736ACUL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(s, ctx, ram);
                // After the call, one count is dropped from the record now named by the frame's
                // first word, with the same release through sub_003AD7F8 when its low 16 bits
                // reach zero; e.g. 2 becomes 1 and the record is kept.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
                bool b12 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!b12)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344))));
                    ctx->SetU64(31, 0x3736D8UL);
                    ctx->SetS32(6, (ctx->GetS32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
        }
        // Restores registers 17 to 19 and 31 and frees the 96-byte frame; register 16 was already
        // restored on each path.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes a copy of the current top element with no capacity check and then makes the second
    /// kind of indirect call on it.
    /// </summary>
    public static unsafe void sub_003736F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003736F8, ctx, ram)) return;
        // A 16-byte frame holds only the return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, (ctx->GetS32(5) + -6480));
        ctx->SetS32(6, (ctx->GetS32(6) + -6424));
        // With count 2 and base B the top at B+4 is written to B+8 and the count becomes 3.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        ctx->SetS32(7, 138);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(2, (int)(ctx->GetU32(8) << 2));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(8, (ctx->GetS32(8) + 1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-4))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetS32(8));
        // The target is the word at table+12 and register 4 is the element plus the signed
        // halfword at table+8, where the table is the element's word at offset 8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint b = ctx->GetU32(8);
        ctx->SetU64(31, 0x373748UL);
        ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // Restores the return address and frame before passing control back through OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
