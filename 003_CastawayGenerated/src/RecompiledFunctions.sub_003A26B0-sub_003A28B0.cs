/*
 * Two routines inspect the object whose address is stored at their second argument and, depending
 * on 16-bit fields of it, update pointer slots held in their first argument. sub_003A26B0 takes
 * three arguments in registers 4, 5 and 6 and, when the third is zero, passes the first two to
 * sub_003A28B0. Otherwise it either installs the third argument in slot 0xC or 0x8 of the first
 * argument, or falls back to sub_003A2D98. sub_003A28B0 releases or clears those slots instead.
 * Values pass only through CpuContext registers and Ps2Memory: register 29 serves as the stack
 * pointer, register 31 holds return addresses, and comparisons with register 0 act as zero tests.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ---- sub_003A26B0 ----
    public static unsafe void sub_003A26B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped,
        // including the frame setup, and control returns without calling OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003A26B0u, ctx, ram)) return;
        uint addr;

        // Opens an 80-byte frame. Registers 16 to 19 are saved as 128-bit values at offsets 0x40
        // down to 0x10, and register 31 as 64 bits at offset 0; the epilogue reloads them from the
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) - 80);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
        // The arguments are copied into saved registers before any call can clobber registers 4 to
        // 6. Register 16 takes the third argument, register 17 the first and register 18 the
        // second; adding register 0 makes each a plain copy.
        ctx->SetU64(16, (ctx->GetU64(6)) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4)) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(5)) + ctx->GetU64(0));
        bool hasSource = ctx->GetU64(16) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // With a zero third argument, registers 4 and 5 still hold the original first two
        // arguments, because only copies were made, so sub_003A28B0 receives them unchanged.
        if (!hasSource)
        {
            ctx->SetU64(31, ((ulong)(int)(3811040u)));
            sub_003A28B0(ctx, ram);
            // Register 16 is reloaded inside each of the three branches, so the shared epilogue
            // below restores only registers 17 to 19 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        }
        else
        {
            // The comparison value is built in two steps: 0x4A0000 minus 2520 gives 0x49F628. If
            // the word stored at the second argument equals it, the routine ends with no further
            // work.
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0)));
            ctx->SetS32(2, ctx->GetS32(2) - 2520);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            }
            else
            {
                // A zero halfword at offset 6 of the current object triggers sub_003B5230 with the
                // second argument in register 4. The pointer at the second argument is read again
                // in both cases, because that call may have replaced it.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x6)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0)));
                }
                else
                {
                    ctx->SetU64(31, ((ulong)(int)(3811088u)));
                    ctx->SetU64(4, ((ctx->GetU64(18)) + ctx->GetU64(0)));
                    sub_003B5230(ctx, ram);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0)));
                }
                ctx->SetS32(2, (int)(1689));
                // The halfword at offset 6 of the possibly replaced object stays in register 19
                // for both kind tests. Register 2 is left holding 27581 after the first test, and
                // the later kind test depends on that value.
                ctx->SetZ32(19, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x6)));
                bool kindDiffers = ctx->GetU64(19) != ctx->GetU64(2);
                ctx->SetS32(2, (int)(27581));
                bool handled = false;
                if (!kindDiffers)
                {
                    // The global word is read at 0x530000 plus 0xFFFFADF8, which wraps in 32-bit
                    // arithmetic to 0x52ADF8. The halfword at offset 2 of the object it points to
                    // is compared with the same halfword of the current object.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFADF8u)));
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2)));
                    bool idDiffers = ctx->GetU64(4) != ctx->GetU64(3);
                    // The match flag in register 2 starts at zero, so differing halfwords at
                    // offset 2 leave it zero, and no slot is written on this path.
                    ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
                    if (!idDiffers)
                    {
                        // Equal halfwords count as a match outright only when the two object
                        // pointers are also equal. Otherwise sub_0047DE90 is called with both
                        // addresses advanced by 8, and its result becomes the flag: 1 when it
                        // returns zero, 0 for any other value.
                        bool pointerDiffers = ctx->GetU64(6) != ctx->GetU64(5);
                        ctx->SetS32(4, ctx->GetS32(6) + 8);
                        if (!pointerDiffers)
                        {
                            ctx->SetS32(2, (int)(1));
                        }
                        else
                        {
                            ctx->SetU64(31, ((ulong)(int)(3811156u)));
                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                            sub_0047DE90(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        }
                    }
                    // Register 2 is reset to 27581 right after the test, so that if no match was
                    // found, the second kind test below still compares against that value.
                    bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(27581));
                    if (!noMatch)
                    {
                        // Before the third argument is stored, it is called through its own table.
                        // The word at offset 8 of the object points to a table whose halfword at 8
                        // is a signed offset added to the object address to form register 4, and
                        // whose word at 0xC is the function to call. For example, an offset
                        // halfword of 0xFFF8 reads as -8, so register 4 becomes the object address
                        // minus 8.
                        bool sourceNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(5, 0x4F0000);
                        if (!sourceNull)
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8)));
                            ctx->SetS32(6, 0x4F0000);
                            ctx->SetS32(5, ctx->GetS32(5) - 23528);
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8))));
                            ctx->SetS32(6, ctx->GetS32(6) - 23656);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc)));
                            // Registers 5, 6 and 7 carry fixed values to the called function:
                            // 0x4F0000 minus 23528 gives 0x4EA418, and 0x4F0000 minus 23656 gives
                            // 0x4EA398.
                            ctx->SetS32(7, (int)(102));
                            addr = ctx->GetU32(2);
                            ctx->SetU64(31, ((ulong)(int)(3811212u)));
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                        }
                        // The previous pointer at offset 0xC of the first argument, if non-zero,
                        // is called through its table entries at 0x10 and 0x14 with 103 in
                        // register 7. The third argument is then stored in its place.
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc)));
                        bool oldNull = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(5, 0x4F0000);
                        if (!oldNull)
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8)));
                            ctx->SetS32(6, 0x4F0000);
                            ctx->SetS32(5, ctx->GetS32(5) - 23528);
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10))));
                            ctx->SetS32(6, ctx->GetS32(6) - 23656);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14)));
                            ctx->SetS32(7, (int)(103));
                            addr = ctx->GetU32(2);
                            ctx->SetU64(31, ((ulong)(int)(3811260u)));
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                        }
                        // This store runs whether or not an old pointer existed. Setting handled
                        // makes the code skip the generic path below.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xc, ctx->GetU32(16));
                        handled = true;
                    }
                }
                if (!handled)
                {
                    // Register 2 holds 27581 on both routes that reach this point, so this
                    // compares the offset-6 halfword against 27581. Any other value goes to the
                    // generic path with the word at offset 4 of the first argument in register 2.
                    if (ctx->GetU64(19) != ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4)));
                    }
                    else
                    {
                        // This is the same two-stage match as above, but against the object
                        // pointed to by the global word at 0x52AC18, which is 0x530000 plus
                        // 0xFFFFAC18 after wrapping.
                        ctx->SetS32(2, 0x530000);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFAC18u)));
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x2)));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2)));
                        bool idDiffers = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
                        if (!idDiffers)
                        {
                            bool pointerDiffers = ctx->GetU64(4) != ctx->GetU64(5);
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                            if (!pointerDiffers)
                            {
                                ctx->SetS32(2, (int)(1));
                            }
                            else
                            {
                                ctx->SetU64(31, ((ulong)(int)(3811328u)));
                                ctx->SetS32(5, ctx->GetS32(5) + 8);
                                sub_0047DE90(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                            }
                        }
                        // A failed match takes the generic path, just like a different kind value,
                        // with the word at offset 4 of the first argument loaded into register 2.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4)));
                        }
                        else
                        {
                            // This branch mirrors the offset 0xC case for the slot at offset 8 of
                            // the first argument. It passes 80 and 81 in register 7 for the new
                            // and old holders, and 0x4F0000 minus 23704 in register 5.
                            bool sourceNull = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(5, 0x4F0000);
                            if (!sourceNull)
                            {
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8)));
                                ctx->SetS32(6, 0x4F0000);
                                ctx->SetS32(5, ctx->GetS32(5) - 23704);
                                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8))));
                                ctx->SetS32(6, ctx->GetS32(6) - 23656);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc)));
                                ctx->SetS32(7, (int)(80));
                                addr = ctx->GetU32(2);
                                ctx->SetU64(31, ((ulong)(int)(3811384u)));
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                            }
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8)));
                            bool oldNull = ctx->GetU64(8) == ctx->GetU64(0);
                            ctx->SetS32(5, 0x4F0000);
                            if (!oldNull)
                            {
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8)));
                                ctx->SetS32(6, 0x4F0000);
                                ctx->SetS32(5, ctx->GetS32(5) - 23704);
                                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10))));
                                ctx->SetS32(6, ctx->GetS32(6) - 23656);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14)));
                                ctx->SetS32(7, (int)(81));
                                addr = ctx->GetU32(2);
                                ctx->SetU64(31, ((ulong)(int)(3811432u)));
                                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(16));
                            handled = true;
                        }
                    }
                    if (!handled)
                    {
                        // Generic path: when the word at offset 4 of the first argument is zero,
                        // sub_003A3688 runs on the first argument first. Register 4 is set again
                        // after that call because its value does not survive it.
                        bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ((ctx->GetU64(17)) + ctx->GetU64(0)));
                        if (!hasValue)
                        {
                            ctx->SetU64(31, ((ulong)(int)(3811456u)));
                            ctx->SetU64(4, ((ctx->GetU64(17)) + ctx->GetU64(0)));
                            sub_003A3688(ctx, ram);
                            ctx->SetU64(4, ((ctx->GetU64(17)) + ctx->GetU64(0)));
                        }
                        // sub_003A2D98 then receives the first, second and third arguments in
                        // registers 4, 5 and 6, taken from the saved copies in registers 17, 18
                        // and 16.
                        ctx->SetU64(5, ((ctx->GetU64(18)) + ctx->GetU64(0)));
                        ctx->SetU64(31, ((ulong)(int)(3811472u)));
                        ctx->SetU64(6, ((ctx->GetU64(16)) + ctx->GetU64(0)));
                        sub_003A2D98(ctx, ram);
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            }
        }
        // Every slot is addressed relative to register 29, so adding back the 80 bytes must come
        // after these reloads.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);

        // OnReturn is given the reloaded register 31, not any of the call-site values assigned to
        // register 31 above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_003A28B0 ----
    public static unsafe void sub_003A28B0(CpuContext* ctx, byte* ram)
    {
        // As in sub_003A26B0, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003A28B0u, ctx, ram)) return;
        uint addr;

        // Opens a 112-byte frame that saves registers 16 to 21 and 31. Register 17 takes the
        // second argument and register 18 the first, the reverse of their argument order.
        ctx->SetS32(29, ctx->GetS32(29) - 112);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5)) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(21));
        // Register 21 ends up holding 0x49F628, the same value sub_003A26B0 compares with.
        // Register 20 keeps 0x4A0000, so that adding 0xFFFFF628 to it later reaches that same
        // address.
        ctx->SetS32(20, 0x4A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(16));
        ctx->SetS32(21, ctx->GetS32(20) - 2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0)));
        // If the word at the second argument already equals that value, nothing is changed, and
        // all saved registers, register 16 included, are restored.
        bool isDefault = ctx->GetU64(2) == ctx->GetU64(21);
        ctx->SetU64(18, ((ctx->GetU64(4)) + ctx->GetU64(0)));
        bool skipFinalS0Restore = false;
        if (!isDefault)
        {
            // As in sub_003A26B0, a zero halfword at offset 6 calls sub_003B5230 on the second
            // argument, and the pointer is read again because the call may replace it.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x6)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0)));
            }
            else
            {
                ctx->SetU64(31, ((ulong)(int)(3811580u)));
                ctx->SetU64(4, ((ctx->GetU64(17)) + ctx->GetU64(0)));
                sub_003B5230(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0)));
            }
            // Register 19 keeps the offset-6 halfword of the current object for the kind tests.
            // The word at offset 4 of the first argument decides whether sub_003A32A8 is
            // consulted.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4)));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetZ32(19, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x6)));
            bool handled = false;
            if (!listEmpty)
            {
                ctx->SetU64(4, ((ctx->GetU64(18)) + ctx->GetU64(0)));
                ctx->SetU64(31, ((ulong)(int)(3811608u)));
                ctx->SetU64(5, ((ctx->GetU64(17)) + ctx->GetU64(0)));
                // sub_003A32A8 receives the first argument in register 4 and the second in
                // register 5. Its result in register 2 is kept in register 16, overwriting the
                // caller's value, which is restored later from the frame.
                sub_003A32A8(ctx, ram);
                ctx->SetU64(16, ((ctx->GetU64(2)) + ctx->GetU64(0)));
                bool entryNull = ctx->GetU64(16) == ctx->GetU64(0);
                // 1689 is in register 2 on both routes that leave this block unhandled, here and
                // in the empty case. The kind test below compares against it.
                ctx->SetS32(2, (int)(1689));
                if (!entryNull)
                {
                    // The 16-bit count at offset 0 of the object named by the result's first word
                    // is decremented and stored back truncated to 16 bits. The masked copy is what
                    // gets tested, so a count of 1 becomes 0 and triggers sub_003AD7F8, while a
                    // count of 0 wraps to 0xFFFF and does not.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0)));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0)));
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    ctx->SetU64(3, (ctx->GetU64(2)) & ((ulong)(uint)(65535)));
                    bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0x0, (ushort)(ctx->GetU32(2)));
                    if (!stillReferenced)
                    {
                        // sub_003AD7F8 gets the global word at 0x529918 (0x530000 plus 0xFFFF9918)
                        // in register 4, the object in register 5, and the object's offset-4
                        // halfword plus 9 in register 6. For example, a halfword of 3 passes 12.
                        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4)));
                        ctx->SetS32(2, 0x530000);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u)));
                        ctx->SetU64(31, ((ulong)(int)(3811664u)));
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    // The result's first word is then pointed at the object in register 21, and
                    // that object's 16-bit count is incremented. 0x4A0000 plus 0xFFFFF628 wraps to
                    // 0x49F628, the same address held in register 21.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0, ctx->GetU32(21));
                    ctx->SetS32(5, 0x4F0000);
                    ctx->SetS32(6, 0x4F0000);
                    ctx->SetS32(5, ctx->GetS32(5) - 23200);
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0xFFFFF628u)));
                    ctx->SetS32(6, ctx->GetS32(6) - 23656);
                    ctx->SetS32(7, (int)(207));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0xFFFFF628u, (ushort)(ctx->GetU32(2)));
                    // The object at offset 4 of the result is called through its table entries at
                    // 0x10 and 0x14, with 0x4EA560 in register 5 and 207 in register 7. Offset 4
                    // of the result is then set to zero.
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8)));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14)));
                    addr = ctx->GetU32(3);
                    ctx->SetU64(31, ((ulong)(int)(3811724u)));
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(0));
                    handled = true;
                }
            }
            else
            {
                ctx->SetS32(2, (int)(1689));
            }
            if (!handled)
            {
                // Kind 1689 is checked against the global object at 0x52ADF8 exactly as in
                // sub_003A26B0. On a match, a non-zero pointer at offset 0xC of the first argument
                // is called with 111 in register 7 and then cleared. A match counts as handled
                // even when that slot was already zero.
                bool kindDiffers = ctx->GetU64(19) != ctx->GetU64(2);
                ctx->SetS32(2, (int)(27581));
                if (!kindDiffers)
                {
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFADF8u)));
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x2)));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2)));
                    bool idDiffers = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
                    if (!idDiffers)
                    {
                        bool pointerDiffers = ctx->GetU64(4) != ctx->GetU64(5);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        if (!pointerDiffers)
                        {
                            ctx->SetS32(2, (int)(1));
                        }
                        else
                        {
                            ctx->SetU64(31, ((ulong)(int)(3811796u)));
                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                            sub_0047DE90(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        }
                    }
                    bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(27581));
                    if (!noMatch)
                    {
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xc)));
                        bool oldNull = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(5, 0x4F0000);
                        if (!oldNull)
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8)));
                            ctx->SetS32(6, 0x4F0000);
                            ctx->SetS32(5, ctx->GetS32(5) - 23480);
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10))));
                            ctx->SetS32(6, ctx->GetS32(6) - 23656);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14)));
                            ctx->SetS32(7, (int)(111));
                            addr = ctx->GetU32(2);
                            ctx->SetU64(31, ((ulong)(int)(3811856u)));
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xc, ctx->GetU32(0));
                        }
                        handled = true;
                    }
                }
            }
            if (!handled)
            {
                // Register 16 is reloaded before the last test because sub_003A32A8 may have
                // overwritten it. The flag then only decides whether the epilogue reloads it a
                // second time; every path ends with the saved value in place.
                bool otherKind = ctx->GetU64(19) != ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                skipFinalS0Restore = true;
                if (!otherKind)
                {
                    // Kind 27581 is matched against the global object at 0x52AC18. On a match, a
                    // non-zero pointer at offset 8 of the first argument is called with 89 in
                    // register 7 and then cleared.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFAC18u)));
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x2)));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2)));
                    bool idDiffers = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetU64(2, ((ctx->GetU64(0)) + ctx->GetU64(0)));
                    if (!idDiffers)
                    {
                        bool pointerDiffers = ctx->GetU64(4) != ctx->GetU64(5);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        if (!pointerDiffers)
                        {
                            ctx->SetS32(2, (int)(1));
                        }
                        else
                        {
                            ctx->SetU64(31, ((ulong)(int)(3811924u)));
                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                            sub_0047DE90(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        }
                    }
                    bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                    if (!noMatch)
                    {
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8)));
                        bool oldNull = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(5, 0x4F0000);
                        if (!oldNull)
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8)));
                            ctx->SetS32(6, 0x4F0000);
                            ctx->SetS32(5, ctx->GetS32(5) - 23568);
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10))));
                            ctx->SetS32(6, ctx->GetS32(6) - 23656);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14)));
                            ctx->SetS32(7, (int)(89));
                            addr = ctx->GetU32(2);
                            ctx->SetU64(31, ((ulong)(int)(3811984u)));
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x8, ctx->GetU32(0));
                            skipFinalS0Restore = false;
                        }
                    }
                }
            }
        }
        // Register 16 is reloaded here on every path that did not already reload it at the final
        // kind test.
        if (!skipFinalS0Restore)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // The 112-byte frame is released only after every saved slot has been read back, since
        // each is addressed through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 112);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
