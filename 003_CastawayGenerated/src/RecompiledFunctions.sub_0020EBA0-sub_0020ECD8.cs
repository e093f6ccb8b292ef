/*
 * Two routines work on emulated memory through a CpuContext whose numbered registers follow the
 * MIPS convention: 4 to 7 carry arguments, 2 the result, 29 the stack pointer, 31 the return
 * address, and 16 to 23 hold values that must survive calls. sub_0020EBA0 reads a tagged input
 * block, fills an output buffer and returns a size or status in register 2. sub_0020ECD8 works
 * through fields of the object passed in register 4, calling out for each one that is set, and
 * ends by handing that object and its second argument to sub_001E33C0. Each routine saves the
 * registers it reuses in its own stack frame and restores them on every path before
 * RuntimeDispatcher.OnReturn. Before each call, register 31 is set to the resume address and the
 * argument registers are loaded just before the call, so nothing relies on register 4 to 7 values
 * from before a call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a tag byte from the input at register 4 and writes to the buffer at register 6, with
    /// register 5 as the input length. The result in register 2 is 0 for length 0, length minus 1
    /// for tag 0, 2060 for tag 2 and -1 for any other tag. Example: length 10 with tag 0 passes 9
    /// to sub_00463750 and returns 9.
    /// </summary>
    public static void sub_0020EBA0(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole body, so no frame is built and no register is changed
        // here.
        if (RuntimeDispatcher.CheckEntry(0x20EBA0u, ctx, ram)) return;
        // Builds a 64-byte frame: register 31 goes at offset 0, and registers 18, 17 and 16 go at
        // 16, 32 and 48 as full 128-bit values, matching the reloads at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // Registers 17 and 18 keep the input and output pointers across the calls below, because
        // registers 4 to 6 are reloaded for each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // A zero length in register 5 returns 0 without reading the input at all.
        bool bcond20ebe8 = !(ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bcond20ebe8)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The tag is zero-extended, so only values 0 to 255 reach the tests. Register 2 is
            // preset to 2 so the later test can compare against it.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            bool bcond20ebf8 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 2);
            if (!bcond20ebf8)
            {
                // Tag 0: register 16 holds length minus 1, which is passed as the third argument
                // and then becomes the result. The second argument is the input advanced past the
                // tag byte. A length of 1 passes and returns 0.
                ctx->SetS32(16, ctx->GetS32(5) + -1);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(17) + 1);
                ctx->SetU64(31, 0x20EBE8ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // Register 2 is set to -1 before the branch, so any tag other than 0 or 2 leaves
                // -1 as the result.
                bool bcond20ec14 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, -1);
                if (!bcond20ec14)
                {
                    // Tag 2: the input pointer moves past the tag. Two calls follow with 12 and
                    // then 1024 as the third argument, and both input and output advance by 12 for
                    // the second call.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x20EC0Cul);
                    ctx->SetS32(6, 12);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(17) + 12);
                    ctx->SetS32(4, ctx->GetS32(18) + 12);
                    ctx->SetU64(31, 0x20EC1Cul);
                    ctx->SetS32(6, 1024);
                    sub_00463750(ctx, ram);
                    // Sets up the table pass. Register 13 walks 3-byte entries at input+1036,
                    // register 14 receives 4-byte words at output+1036, and register 15 points to
                    // a bitmap at input+1804 (1036 plus 256 × 3). Register 16 holds 0x80000000 as
                    // a flag bit, and register 12 holds the entry width 3.
                    ctx->SetS32(15, ctx->GetS32(17) + 1804);
                    ctx->SetS32(13, ctx->GetS32(17) + 1036);
                    ctx->SetS32(14, ctx->GetS32(18) + 1036);
                    ctx->SetS32(12, 3);
                    // Register 17 now serves only as the -1 lower bound for the signed-divide test
                    // below.
                    ctx->SetS32(17, -1);
                    ctx->SetS32(16, int.MinValue);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    bool moreWords;
                    do
                    {
                        // Each of the 256 outer passes handles index i in register 8. Registers 2
                        // and 5 form the source address i*3 bytes into the entry table, and
                        // register 10 holds the output offset i*4.
                        ctx->SetS32(2, (int)ctx->GetU32(8) << 1);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(13));
                        // Register 7 gets i+7, the rounding value for dividing a negative i by 8
                        // toward zero. Register 11 holds i+1 for the next pass.
                        ctx->SetS32(7, ctx->GetS32(8) + 7);
                        ctx->SetS32(10, (int)ctx->GetU32(8) << 2);
                        ctx->SetS32(11, ctx->GetS32(8) + 1);
                        bool moreBytes;
                        do
                        {
                            // Runs three times, ORing byte j shifted left by 8*j into register 9.
                            // Entry bytes 0x12, 0x34, 0x56 therefore build 0x563412, with the top
                            // byte zero.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)ctx->GetU32(6) << 3);
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(4) & 31));
                            ctx->SetU64(3, (ulong)((ctx->GetS64(6) < ctx->GetS64(12)) ? 1 : 0));
                            moreBytes = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetU64(9, ctx->GetU64(9) | ctx->GetU64(2));
                        } while (moreBytes);
                        // Because i is never below 0, -1 < i always holds and register 7 becomes
                        // i, so the shift by 3 yields i/8 as the bitmap byte index.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(8)) ? 1 : 0));
                        // Register 6 is the 24-bit value with bit 31 set, kept ready in case the
                        // bitmap bit is on.
                        ctx->SetU64(6, ctx->GetU64(9) | ctx->GetU64(16));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(7, ctx->GetU64(8));
                        }
                        ctx->SetS32(5, ctx->GetS32(14) + ctx->GetS32(10));
                        ctx->SetS32(2, ctx->GetS32(7) >> 3);
                        ctx->SetS32(4, ctx->GetS32(15) + ctx->GetS32(2));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                        // The bit index is i minus (i/8)*8, that is i mod 8. For example, i = 13
                        // reads bitmap byte 1 and tests its bit 5, counting from the lowest bit.
                        ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) >> ((int)ctx->GetU32(2) & 31));
                        ctx->SetU64(8, ctx->GetU64(11) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                        // The loop test uses the already incremented index, so the pass for i =
                        // 255 writes the 256th word and then stops.
                        ctx->SetU64(4, (ulong)((ctx->GetS64(8) < 256L) ? 1 : 0));
                        // If the bitmap bit is set, the stored word carries bit 31; otherwise the
                        // plain 24-bit value is stored.
                        if (ctx->GetU64(3) != 0ul)
                        {
                            ctx->SetU64(9, ctx->GetU64(6));
                        }
                        moreWords = !(ctx->GetU64(4) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(9));
                    } while (moreWords);
                    // 2060 is 12 + 1024 + 256 × 4, the extent of output written from its start.
                    ctx->SetS32(2, 2060);
                }
            }
        }
        // All paths meet here to reload the saved registers and pop the 64-byte frame before
        // returning to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4, kept in 17, and a second argument in register 5, kept
    /// in 23 and passed unchanged to the final call. Fields are visited in a fixed order, and each
    /// call gets its arguments loaded right before it.
    /// </summary>
    public static void sub_0020ECD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x20ECD8u, ctx, ram)) return;
        // Builds a 144-byte frame: the return address goes at offset 0, and registers 23 down to
        // 16 go at offsets 16 through 128 as 128-bit values, restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        // Register 2 becomes 4980736 - 14800 = 4965936 (0x4BC630). That word is stored at object
        // offset 80 before the first call, so the callee already sees it.
        ctx->SetS32(2, 4980736);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -14800);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        // Register 16 holds the base 0x510000. Adding an offset such as 0xFFFFA6A8 with unchecked
        // 32-bit wraparound subtracts 0x5958 and reaches 0x50A6A8.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // First call: register 4 gets the word at 0x50A684 and register 5 the object.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFFA684u)));
        ctx->SetU64(31, 0x20ED28ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 80u), ctx->GetU32(2));
        sub_00255210(ctx, ram);
        // If the word at object+16 is nonzero, sub_0034AC28 gets the word at 0x50A6A8 and the
        // address of that field. Register 4 is read again afterwards because the call may change
        // it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
        bool bcond20ed60 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFA6A8u)));
        if (!bcond20ed60)
        {
            ctx->SetU64(31, 0x20ED3Cul);
            ctx->SetS32(5, ctx->GetS32(17) + 16);
            sub_0034AC28(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFA6A8u)));
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Offsets 16 and 20 are zeroed on both branches before sub_0034AE00 is called with the
        // same global word and the object.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 16u), ctx->GetU32(0));
        ctx->SetU64(31, 0x20ED50ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 20u), ctx->GetU32(0));
        sub_0034AE00(ctx, ram);
        ctx->SetS32(2, 5308416);
        // sub_00254AB8 gets the word at 0x50A69C and the word at object offset 236 (0xEC).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 0xECu)));
        ctx->SetU64(31, 0x20ED60ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA69Cu)));
        sub_00254AB8(ctx, ram);
        // The words at offsets 84, 92, 100 and 108 are each passed to sub_003C0540 only when
        // nonzero. The fields themselves are left unchanged.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 84u)));
        bool bcond20ed9c = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20ed9c)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 92u)));
        }
        else
        {
            ctx->SetU64(31, 0x20ED74ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 92u)));
        }
        bool bcond20edb0 = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20edb0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 100u)));
        }
        else
        {
            ctx->SetU64(31, 0x20ED88ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 100u)));
        }
        bool bcond20edc4 = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20edc4)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 108u)));
        }
        else
        {
            ctx->SetU64(31, 0x20ED9Cul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 108u)));
        }
        bool bcond20edd8 = (ctx->GetU64(4) == ctx->GetU64(0));
        // Register 2 is reset to the 0x510000 base after the call because the callee may have
        // overwritten it.
        ctx->SetS32(2, 5308416);
        if (!bcond20edd8)
        {
            ctx->SetU64(31, 0x20EDB0ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 5308416);
        }
        // sub_001EA458 runs only when the pointer at 0x50A694, the word it points to and the word
        // 8 bytes past it are all nonzero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA694u)));
        bool bcond20edec = (ctx->GetU64(3) == ctx->GetU64(0));
        if (bcond20edec)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 188u)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool bcond20edf8 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The signed halfword at object+192 is loaded into register 7 early, but it is only
            // used as the fourth argument of sub_001EA458.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 192u)));
            if (!bcond20edf8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
                bool bcond20ee08 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!bcond20ee08)
                {
                    // Arguments for that call: floating register 12 gets bit pattern 0 (IEEE
                    // +0.0), register 4 the word at 0x5108F0 (0x510000 + 2288), register 5 the
                    // constant 23, and registers 6, 8 and 9 zero.
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 2288u)));
                    ctx->SetS32(5, 23);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x20EDF4ul);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 188u)));
        }
        // Registers 19, 20 and 21 hold the addresses of object fields 272, 256 and 240. As saved
        // registers they keep these values across sub_001DF528, which receives the word at
        // object+188.
        ctx->SetS32(19, ctx->GetS32(17) + 272);
        ctx->SetS32(20, ctx->GetS32(17) + 256);
        ctx->SetU64(31, 0x20EE08ul);
        ctx->SetS32(21, ctx->GetS32(17) + 240);
        sub_001DF528(ctx, ram);
        ctx->SetS32(22, ctx->GetS32(17) + 132);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_001A0F08 gets the word at offset 0xA8 inside the structure pointed to by the word at
        // 0x50A680, with the object in register 5. Register 22 keeps object+132 for the later
        // sub_00254228 call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA680u)));
        ctx->SetU64(31, 0x20EE20ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xA8u)));
        sub_001A0F08(ctx, ram);
        // Walks from the word at object+272 up to the word at object+276 in 108-byte steps. The
        // end is read once, before the loop, and a range that is empty or inverted under the
        // unsigned compare skips the walk.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 272u)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
        bool bcond20ee74 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (bcond20ee74)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, 2);
                // Each element's first word points to a table. The signed halfword at table+8 is
                // added to the element address to form register 4, the word at table+12 is the
                // call target, and register 5 is 2.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x20EE4Cul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 108);
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // After the walk, the start word is read again from the field, not from register 16,
            // and is passed to sub_003C0540 if nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        bool bcond20eeac = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20eeac)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 256u)));
        }
        else
        {
            ctx->SetU64(31, 0x20EE70ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 256u)));
        }
        // Same walk for the range from the word at object+256 to the word at object+260, with
        // 60-byte elements.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
        bool bcond20eed0 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (bcond20eed0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, 2);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x20EE9Cul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 60);
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        bool bcond20ef08 = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20ef08)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 240u)));
        }
        else
        {
            ctx->SetU64(31, 0x20EEC0ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 240u)));
        }
        // Same walk for the range from object+240 to object+244, with 36-byte elements. Its start
        // word is likewise passed to sub_003C0540 if nonzero.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
        bool bcond20ef30 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (bcond20ef30)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, 2);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x20EEECul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 36);
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        bool bcond20ef64 = (ctx->GetU64(4) == ctx->GetU64(0));
        if (bcond20ef64)
        {
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x20EF10ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        // sub_00254228 gets object+132 and 2. Then sub_001E33C0 gets the object and the original
        // second argument.
        ctx->SetU64(31, 0x20EF1Cul);
        ctx->SetS32(5, 2);
        sub_00254228(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x20EF28ul);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001E33C0(ctx, ram);
        // Reloads all nine saved values and pops the 144-byte frame. Register 2 is not touched
        // after sub_001E33C0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
