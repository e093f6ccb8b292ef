/*
 * Carries out one guest routine on the emulated register context and RAM. It takes the object at
 * register 4 and divides register 5 by the word at object+316. The quotient and remainder then
 * fill a 320-byte entry, chosen by the index word at object+2080, with its fields at +1736, +1744,
 * +1748 and +1752. Bit 0 of register 7 and the value of register 8 decide the path. One path
 * zeroes the entry's +1752 word. Another calls sub_00471248 and sub_00473BF8 and then sets that
 * word to 1. A third calls sub_00471078, writes 1 at object+300 and returns 0 in register 2. The
 * two longer paths also write the other three fields and return 1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00471950(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body, including
        // its stack frame, is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x00471950u, ctx, ram))
        {
            return;
        }

        // Opens a 176-byte frame. Offsets 16 to 160 hold the saved registers 16 to 23, 30 and 31.
        // Offset 0 holds bit 0 of register 7 so it can be reloaded after the divide.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(23));
        // Register 0 reads as zero, so this addition copies argument register 6 into register 30,
        // where it survives the calls below. Registers 4 and 7 are kept the same way in 16 and 21.
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
        ctx->SetU64(3, ctx->GetU64(21) & 1ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        // The divisor is the word at object+316. Register 2 keeps it after the divide so it can be
        // tested for zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        {
            // Follows the signed 32-bit divide rules. A zero divisor leaves LO at 1 or -1
            // depending on the numerator's sign, and HI at the numerator. int.MinValue / -1 yields
            // int.MinValue with remainder 0 instead of raising an overflow exception. Otherwise,
            // for example, 13 / 4 gives LO 3 and HI 1.
            int divNum = ctx->GetS32(5);
            int divDen = ctx->GetS32(2);
            if (divDen == 0)
            {
                ctx->LO = (ulong)(divNum < 0 ? 1L : -1);
                ctx->HI = (ulong)divNum;
            }
            else if (divNum == int.MinValue && divDen == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(divNum / divDen);
                ctx->HI = (ulong)(divNum % divDen);
            }
        }
        // The zero-divisor trap is raised only after LO and HI are already set, so the results
        // above exist even when the break is taken.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 0x00000007);
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(3, ctx->HI);
        // The quotient stays in register 23 and the remainder in register 22 for the rest of the
        // routine. The shifts below pass each one times 16 in registers 6 and 5; with 13 / 4 these
        // are 48 and 16.
        ctx->SetU64(23, ctx->LO);
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(23) << 4);
        bool branch130 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)ctx->GetU32(22) << 4);
        bool returnEarly = false;
        // A set bit 0 in register 7 skips the helper calls. It only waits on the polled word and
        // zeroes the entry's +1752 field.
        if (!branch130)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
            // Registers 17 to 20 hold object+1752, +1748, +1744 and +1736. Adding index*320 to one
            // of them addresses that field in the current entry.
            ctx->SetS32(17, ctx->GetS32(16) + 1752);
            ctx->SetS32(18, ctx->GetS32(16) + 1748);
            ctx->SetS32(19, ctx->GetS32(16) + 1744);
            ctx->SetS32(20, ctx->GetS32(16) + 1736);
            // Busy-waits until bit 8 of the word at this fixed address reads zero. There is no
            // timeout, so the loop spins for as long as the bit stays set.
            do
            {
                ctx->SetS32(2, 268435456);
                ctx->SetU64(2, ctx->GetU64(2) | 54272ul);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 8);
                ctx->SetU64(3, ctx->GetU64(3) & 1ul);
            } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetS32(2, 320);
            // Only the low 32 bits of index*320 are used as the offset. LO and HI are still
            // updated, as the multiply instruction requires.
            long mulProduct = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mulProduct;
            ctx->HI = (ulong)(int)(mulProduct >> 32);
            ctx->SetS32(3, (int)mulProduct);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        }
        else
        {
            // Unsigned compare of register 8 minus 1 against 3. It is true only when register 8 is
            // 1, 2 or 3, because 0 wraps to a huge value and fails.
            ctx->SetS32(2, ctx->GetS32(8) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3ul ? 1 : 0));
            bool branch229 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (branch229)
            {
                // Outside 1 to 3, sub_00471078 gets the object, a fixed address built from these
                // two constants, and register 8. The routine then writes 1 at object+300 and
                // returns 0 without touching the entry.
                ctx->SetS32(5, 5308416);
                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -29824);
                // Each call loads register 31 with the address execution resumes at, as the callee
                // expects.
                ctx->SetU64(31, 0x00471a24ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00471078(ctx, ram);
                ctx->SetS32(3, 1);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(3));
                returnEarly = true;
            }
            else
            {
                ctx->SetU64(31, 0x00471a3cul);
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                // Arguments here are the object, remainder*16, quotient*16, the saved register 7
                // value and register 8 unchanged.
                sub_00471248(ctx, ram);
                ctx->SetS32(3, 268435456);
                ctx->SetS32(17, ctx->GetS32(16) + 1752);
                ctx->SetS32(18, ctx->GetS32(16) + 1748);
                ctx->SetS32(19, ctx->GetS32(16) + 1744);
                ctx->SetS32(20, ctx->GetS32(16) + 1736);
                ctx->SetU64(3, ctx->GetU64(3) | 54272ul);
                // Waits on the same status bit as the other path, but only after sub_00471248
                // returns and before sub_00473BF8 runs.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(31, 0x00471a7cul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00473BF8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                ctx->SetS32(3, 320);
                ctx->SetS32(4, 1);
                long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)mulProduct;
                ctx->HI = (ulong)(int)(mulProduct >> 32);
                ctx->SetS32(5, (int)mulProduct);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(17));
                // Marks the current entry's +1752 field with 1, where the other long path stored
                // 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            }
        }

        if (!returnEarly)
        {
            ctx->SetS32(2, 1);
            bool clearEntry = true;
            // The +1748 field receives the saved register 6 value only when that value is exactly
            // 1 and bit 1 of the saved register 7 is set. Every other case stores 0 there.
            if (!(ctx->GetU64(30) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(21) & 2ul);
                bool branch376 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 320);
                if (!branch376)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                    long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)mulProduct;
                    ctx->HI = (ulong)(int)(mulProduct >> 32);
                    ctx->SetS32(4, (int)mulProduct);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(30));
                    clearEntry = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                }
            }

            if (clearEntry)
            {
                ctx->SetS32(3, 320);
                long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)mulProduct;
                ctx->HI = (ulong)(int)(mulProduct >> 32);
                ctx->SetS32(4, (int)mulProduct);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            }

            // Copies the saved bit 0 of register 7 from the frame into the entry's +1744 field.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
            ctx->SetS32(7, 320);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, 3);
            {
                long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(7);
                ctx->LO = (ulong)(int)mulProduct;
                ctx->HI = (ulong)(int)(mulProduct >> 32);
                ctx->SetS32(4, (int)mulProduct);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            }

            // Object+388 selects the descriptor. Value 3 uses the pointer at object+464, 2 the one
            // at +496, and anything else the one at +480.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388u));
            bool branch509 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(2, 2);
            if (!branch509)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                ctx->SetS32(6, 384);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
                long mulProduct = (long)ctx->GetS32(4) * (long)ctx->GetS32(7);
                ctx->LO = (ulong)(int)mulProduct;
                ctx->HI = (ulong)(int)(mulProduct >> 32);
                ctx->SetS32(3, (int)mulProduct);
                // Both branches store word[d] + (remainder*word[d+16] + quotient)*384 at the
                // entry's +1736 field, where d is the chosen descriptor. With base 0x1000, stride
                // 4, quotient 2 and remainder 1, this gives 0x1000 + 6*384 = 0x1900.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(20));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                long multiplyResult = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)multiplyResult;
                ctx->HI = (ulong)(int)(multiplyResult >> 32);
                ctx->SetS32(5, (int)multiplyResult);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(23));
                multiplyResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)multiplyResult;
                ctx->HI = (ulong)(int)(multiplyResult >> 32);
                ctx->SetS32(2, (int)multiplyResult);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            }
            else
            {
                if (!(ctx->GetU64(4) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 480u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(6, 384);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                ctx->SetS32(5, 320);
                long multiplyResult = (long)ctx->GetS32(22) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)multiplyResult;
                ctx->HI = (ulong)(int)(multiplyResult >> 32);
                ctx->SetS32(7, (int)multiplyResult);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(23));
                multiplyResult = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)multiplyResult;
                ctx->HI = (ulong)(int)(multiplyResult >> 32);
                ctx->SetS32(7, (int)multiplyResult);
                multiplyResult = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)multiplyResult;
                ctx->HI = (ulong)(int)(multiplyResult >> 32);
                ctx->SetS32(3, (int)multiplyResult);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(20));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            }

            // Register 2 returns 1 on both long paths. The early path keeps the 0 it set before
            // the epilogue.
            ctx->SetS32(2, 1);
        }

        // Restores every saved register and pops the 176-byte frame, then hands the return address
        // in register 31 to the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
