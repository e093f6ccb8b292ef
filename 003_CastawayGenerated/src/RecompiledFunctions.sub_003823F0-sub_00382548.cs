/*
 * Two routines that work on register state in a CpuContext and on emulated memory through
 * Ps2Memory, and both follow the same frame: RuntimeDispatcher.CheckEntry can end the call at
 * once, saved registers are spilled below register 29 and restored before
 * RuntimeDispatcher.OnReturn gets the saved register 31. sub_003823F0 takes an object pointer in
 * register 4 and flags in register 5, then clears, releases and counts down the object's fields.
 * sub_00382548 takes a pointer, a count and a flag in registers 4 to 6, picks the last entry of a
 * global table and, after status checks, rewrites bit 25 of a word reached from the pointer.
 * Arguments go in registers 4 to 6, and register 31 is set before each direct call.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Tears down the object in register 4. Fields hold pointers at +8, +12, +24, +28, +32 and
    /// +104, and flags at +116. Register 5 bit 0 decides whether the object itself is handed to
    /// sub_003AD7F8 at the end.
    /// </summary>
    public static unsafe void sub_003823F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003823F0u, ctx, ram)) return;
        // Reserves 64 bytes: register 31 goes at +0 and registers 18, 17 and 16 at +16, +32 and
        // +48, all read back in reverse at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 9984);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(18));
        // The object pointer and flags are copied into registers 16 and 18 because they are still
        // needed after the calls below, and registers 4 and 5 are reused as arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 104)));
        // The first of two stores to +20. This value is in place while the releases below run, and
        // the value stored near the end replaces it.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 20), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 36), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 100), ctx->GetU32(0));
        bool bcond = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 96), ctx->GetU32(0));
        // A non-null pointer at +104 is passed to sub_003642D0 with 2, then to sub_003AD7F8 with
        // 32, and the field is cleared so it is not released twice.
        if (!bcond)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3679288ul);
            ctx->SetS32(5, 2);
            sub_003642D0(ctx, ram);
            ctx->SetS32(2, 5439488);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The first argument of every sub_003AD7F8 call here is the same global word, and the
            // pointer and a number follow in registers 5 and 6.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344)));
            ctx->SetU64(31, 3679308ul);
            ctx->SetS32(6, 32);
            sub_003AD7F8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 104), ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 32)));
        bool bcond2 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 4849664);
        // The pointer at +32 is skipped when null or equal to one fixed address. Otherwise it
        // stays in register 4, and the routine whose address is stored in a global word is called
        // through CallIndirect with 2 in register 5.
        if (!bcond2)
        {
            ctx->SetS32(2, ctx->GetS32(2) + -6824);
            bool bcond3 = (ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(2, 5439488);
            if (!bcond3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26516)));
                uint r3 = ctx->GetU32(3);
                ctx->SetU64(31, 3679348ul);
                ctx->SetS32(5, 2);
                RuntimeDispatcher.CallIndirect(r3, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 32), ctx->GetU32(0));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 116)));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // With bit 0 of +116 clear, only +28 is loaded. With it set, a non-null pointer at +8 is
        // first passed to sub_003AD7F8 with 64.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8)));
            bool bcond5 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!bcond5)
            {
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 3679392ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344)));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
        }
        // Decrements the 16-bit count at the start of the +28 block and writes it back. Only a
        // count of 1 reaching 0 triggers the release, and a count of 0 wraps to 65535 and is kept.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool bcond6 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (uint)((int)ctx->GetU32(5) + 0), (ushort)(ctx->GetU32(2)));
        if (!bcond6)
        {
            // The size passed is the halfword at +4 plus 9, so a halfword of 7 gives 16.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344)));
            ctx->SetU64(31, 3679436ul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Same count-down and release as above, for the block at +24.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool bcond7 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (uint)((int)ctx->GetU32(5) + 0), (ushort)(ctx->GetU32(2)));
        if (!bcond7)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344)));
            ctx->SetU64(31, 3679480ul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, 5111808);
        // The second value for +20 is stored whether or not +12 is null. A non-null +12 is passed
        // to sub_003A2478 with 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
        ctx->SetS32(2, ctx->GetS32(2) + 10064);
        bool bcond8 = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 20), ctx->GetU32(2));
        if (!bcond8)
        {
            ctx->SetU64(31, 3679508ul);
            ctx->SetS32(5, 3);
            sub_003A2478(ctx, ram);
        }
        // Bit 0 of the original register 5 decides whether the object itself goes to sub_003AD7F8
        // with size 120, after all its fields have been handled.
        ctx->SetU64(2, ctx->GetU64(18) & 1ul);
        bool bcond9 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5439488);
        if (!bcond9)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344)));
            ctx->SetU64(31, 3679536ul);
            ctx->SetS32(6, 120);
            sub_003AD7F8(ctx, ram);
        }
        // Restores the saved registers in the reverse order of the spills and frees the 64 bytes
        // before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is a pointer kept in 17, register 5 is a count, and register 6 is a flag kept in
    /// 19. A count of zero or less skips straight to the exit.
    /// </summary>
    public static unsafe void sub_00382548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00382548u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(18));
        bool bcond = (ctx->GetS64(5) <= 0L);
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!bcond)
        {
            ctx->SetS32(2, 5439488);
            // The table has its count at a global word and its base eight bytes further on. The
            // base plus count times 4, minus 4, selects the last entry: a count of 3 at base B
            // reads B+8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26280)));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // A null pointer in register 17 skips all work. Register 18 starts at 0 and becomes 1
            // only when sub_003ACD28 returns 19 and then sub_003ACE70 returns 0, which also skips
            // the work.
            bool bcond10 = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -4)));
            if (!bcond10)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3679640ul);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 19);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3679660ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
                }
                bool bcond11 = !(ctx->GetU64(18) == ctx->GetU64(0));
                ctx->SetS32(3, 5439488);
                if (!bcond11)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    // Takes the top 7 bits of the entry's first word. Only when they equal 1 or 42
                    // is bit 4 of the word tested, and bit 4 set chooses the sub_003A23E0 path.
                    ctx->SetS32(3, unchecked((int)(int)((uint)ctx->GetU32(2) >>> 25)));
                    bool bcond12 = (ctx->GetU64(3) == ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    bool checkBit = bcond12;
                    if (!bcond12)
                    {
                        ctx->SetS32(2, 42);
                        checkBit = (ctx->GetU64(3) == ctx->GetU64(2));
                    }
                    if (checkBit)
                    {
                        ctx->SetS32(2, unchecked(ctx->GetS32(4) >> (int)4u));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(5, ctx->GetU64(6));
                        }
                    }
                    bool bcond13 = (ctx->GetU64(5) == ctx->GetU64(0));
                    // Register 4 now holds those top 7 bits, and they are compared with 1 to pick
                    // the second argument.
                    ctx->SetS32(4, unchecked((int)(int)((uint)ctx->GetU32(4) >>> 25)));
                    if (!bcond13)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 76)));
                        ctx->SetS32(3, 1);
                        // The second argument is the entry itself when its top bits are 1,
                        // otherwise the word at entry +36. In both cases 12 is added. The first
                        // argument is 8 past the word reached through +76 and then +8 of the
                        // pointer.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        bool bcond14 = (ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
                        if (!bcond14)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 36)));
                        }
                        ctx->SetS32(4, ctx->GetS32(2) + 8);
                        ctx->SetU64(31, 3679768ul);
                        ctx->SetS32(5, ctx->GetS32(5) + 12);
                        sub_003A23E0(ctx, ram);
                        // Adds 1 so the shared minus 1 below leaves this path with the raw result
                        // of sub_003A23E0. The other path gives the result of sub_003A8700 minus
                        // 1.
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 3679784ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003A8700(ctx, ram);
                    }
                    ctx->SetS32(5, ctx->GetS32(2) + -1);
                    // A negative value skips the update. A result of 0 from sub_003A8700 gives -1
                    // and skips, while 0 from sub_003A23E0 gives 0 and goes on.
                    bool bcond16 = (ctx->GetS64(5) < 0L);
                    ctx->SetS32(3, 5439488);
                    if (!bcond16)
                    {
                        ctx->SetU64(31, 3679804ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Calls sub_0038C578 with the pointer and the derived value in register 5.
                        sub_0038C578(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 76)));
                        // The mask is all ones except bit 25. The flag from register 6 becomes 0
                        // or 1 and is shifted into bit 25, so only that bit of the word at +28
                        // changes.
                        ctx->SetS32(3, unchecked((int)-33619968));
                        ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(19)) ? 1ul : 0ul);
                        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 28)));
                        ctx->SetS32(4, unchecked((int)(int)((uint)ctx->GetU32(4) << 25)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 28), ctx->GetU32(2));
                    }
                }
            }
        }
        ctx->SetS32(3, 5439488);
        // Register 2 is loaded from a global word on every path, replacing any earlier value,
        // before the saved registers are restored.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -21524)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
