/*
 * Two routines that run on a MIPS-style register context (register 29 as stack pointer, 31 as
 * return address, 4 to 7 as arguments, 2 as result, 0 read as zero) over emulated RAM, each acting
 * on a structure whose address arrives in register 4. Each one saves the callee-saved registers it
 * uses into a stack frame in emulated RAM, does its work, restores them, and hands control back
 * through RuntimeDispatcher.OnReturn with register 31. The first fills two 68-byte entries of its
 * structure, guarded by the structure's first word. The second queries external routines keyed by
 * the structure's bytes 52 and 53, caches up to two three-word records, and checks them for one
 * exact pattern before a final call decides a 0 or 1 result.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs the setup at most once per structure: it fills two 68-byte entries only when the first
    /// word is zero, and then sets that word to 1.
    /// </summary>
    public static unsafe void sub_00459870(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has taken over this address, so the method
        // returns before building a frame or touching registers.
        if (RuntimeDispatcher.CheckEntry(0x00459870u, ctx, ram))
        {
            return;
        }

        // Opens a 192-byte frame; the saved registers occupy offsets 16 to 179 and are read back
        // from the same offsets before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16 + 0, ctx->GetU64(31));
        // FPU register 20 is saved because the init path loads a constant into it, and callers
        // must get their value back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        // A zero word at the structure's start selects the fill path; any nonzero value skips
        // straight to the restore code.
        bool alreadyInitialized = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Reloads register 16 from the slot just written, so on the skip path it keeps its entry
        // value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        if (!alreadyInitialized)
        {
            ctx->SetS32(2, 1);
            // Word 4 is cleared and word 0 set to 1 before the loop, so a later call finds a
            // nonzero first word and skips.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(18) + 8);
            ctx->SetS32(2, ctx->GetS32(18) + 16);
            // Builds a 32-bit pattern from an upper half and low bits, then moves those bits
            // unchanged into FPU register 20 for the stores below.
            ctx->SetS32(1, unchecked((int)0xC0490000u));
            ctx->SetU64(1, ctx->GetU64(1) | 0x00000E56u);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // Base+16 and base+8 are parked in the frame because the calls below may overwrite
            // caller-saved registers 2 to 7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(4));
            // Field addresses go into callee-saved registers 30 and 20 to 23 so they survive the
            // calls in every loop pass.
            ctx->SetS32(30, ctx->GetS32(18) + 12);
            ctx->SetS32(23, ctx->GetS32(18) + 40);
            ctx->SetS32(22, ctx->GetS32(18) + 32);
            ctx->SetS32(21, ctx->GetS32(18) + 36);
            ctx->SetS32(20, ctx->GetS32(18) + 56);
            bool loopAgain;
            do
            {
                ctx->SetS32(2, 68);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Entry offset is index times 68, kept in register 17; LO and HI get the low and
                // high halves of the product as a multiply leaves them.
                long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)unchecked((int)product));
                ctx->HI = unchecked((ulong)unchecked((int)(product >> 32)));
                ctx->SetS32(17, unchecked((int)product));
                ctx->SetS32(6, 6);
                // Register 16 becomes base + 8 + 68*index; the calls receive it plus 55 and plus
                // 61.
                ctx->SetS32(16, ctx->GetS32(17) + 8);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));
                ctx->SetU64(31, 0x00459910u);
                // Each call gets (address, 0, 6). For index 1 the addresses are base+131 and
                // base+137.
                ctx->SetS32(4, ctx->GetS32(16) + 55);
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 61);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00459920u);
                ctx->SetS32(6, 6);
                sub_0047C480(ctx, ram);
                // Reloads the parked pointers, since the calls may have replaced registers 2 to 4.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(17));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
                // Per entry at offset 68*index: words 16, 12, 36 and 56 are zeroed, words 8 and 32
                // get the FPU 20 bits, and word 40 gets 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(17));
                ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetFpuBits(20));
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                ctx->SetS32(4, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetFpuBits(20));
                ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(17));
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(19) + 1);
                // Byte 60 of each entry stores its own index and byte 61 is zeroed.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60, unchecked((byte)ctx->GetU32(19)));
                // The index wraps to 8 bits and the loop repeats while it is below 2, so only
                // indices 0 and 1 are filled.
                ctx->SetU64(19, ctx->GetU64(2) & 0x00000000000000FFul);
                ctx->SetU64(2, ctx->GetU64(19) < 2u ? 1u : 0u);
                loopAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 61, unchecked((byte)ctx->GetU32(0)));
            } while (loopAgain);
            // The loop overwrote register 16, so its saved value is reloaded here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Control goes back to the address in register 31, which the epilogue just restored from
        // the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 only when a status check, a cached record pattern and a final call
    /// all succeed; every other path returns 0.
    /// </summary>
    public static unsafe void sub_004599B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004599B8u, ctx, ram))
        {
            return;
        }

        // Opens a 64-byte frame and saves registers 16 to 18 and the return address, since the
        // calls below may overwrite caller-saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Bytes 52 and 53 of the structure are the first two arguments of each external call here.
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
        ctx->SetU64(31, 0x004599DCu);
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
        sub_00479B28(ctx, ram);
        ctx->SetS32(3, 6);
        // Any status other than 6 clears word 48 and returns 0 with no further calls.
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
            ctx->SetS32(6, -1);
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00459A00u);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // The call with (-1, 0) yields a count; register 17 starts the record index at 0.
            sub_00479CC0(ctx, ram);
            // Only the low byte of the count is stored at byte 54 and tested, so a result of 256
            // behaves like zero.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 54, unchecked((byte)ctx->GetU32(2)));
            ctx->SetU64(2, ctx->GetU64(2) & 0x00000000000000FFul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 54));
            }
            else
            {
                // Register 18 points at the third word of the current record, starting at
                // structure+20, with the first two words at -8 and -4.
                ctx->SetS32(18, ctx->GetS32(16) + 20);
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
                while (true)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
                    ctx->SetU64(31, 0x00459A28u);
                    ctx->SetS32(7, 1);
                    // Each record asks for fields 1, 2 and 3 of index j, so record 0 fills words
                    // 12, 16, 20 and record 1 fills words 36, 40, 44.
                    sub_00479CC0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)-8), unchecked((uint)ctx->GetU32(2)));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(7, 2);
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
                    ctx->SetU64(31, 0x00459A40u);
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
                    sub_00479CC0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)-4), unchecked((uint)ctx->GetU32(2)));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(7, 3);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
                    ctx->SetU64(31, 0x00459A5Cu);
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
                    sub_00479CC0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, unchecked((uint)ctx->GetU32(2)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 54));
                    // The loop stops when the index reaches the stored count. For a count of 1 it
                    // runs once.
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
                    bool countReached = ctx->GetU64(2) == ctx->GetU64(0);
                    // The pointer moves 24 bytes on before either exit, so the record stride is 24
                    // while only 12 bytes are written.
                    ctx->SetS32(18, ctx->GetS32(18) + 24);
                    if (countReached)
                    {
                        break;
                    }

                    // A second stop at index 2 caps the cache at two records, even when the count
                    // is larger.
                    ctx->SetU64(2, ctx->GetS64(17) < 2 ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
                }

                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 54));
            }

            // Register 5 ends up 1 only if the count is 2 and words 12, 16, 20, 36, 40 and 44
            // equal 1, 2, 0, 1, 1 and 1; any mismatch leaves it 0.
            ctx->SetS32(2, 2);
            bool notTwo = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notTwo)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        if (ctx->GetU64(2) == ctx->GetU64(4))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36)));
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)));
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)));
                                    // Register 3 is 1 here, so register 5 is 1 unless word 40
                                    // differs from 1.
                                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
                                    if (ctx->GetU64(2) != 0u)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bool skipUpdate = ctx->GetU64(5) == ctx->GetU64(0);
            // The third argument for the final call is 5308416 plus -22680, set in register 6
            // before the branch.
            ctx->SetS32(6, 5308416);
            if (!skipUpdate)
            {
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 52));
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 53));
                ctx->SetU64(31, 0x00459AF4u);
                ctx->SetS32(6, ctx->GetS32(6) + -22680);
                sub_0047A098(ctx, ram);
                ctx->SetS32(3, 1);
                // Only a result of 1 from the final call clears word 48 and returns 1; any other
                // result returns 0 and leaves word 48 unchanged.
                bool failed = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!failed)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
                    ctx->SetS32(2, 1);
                }
            }
            else
            {
                // When the pattern does not match, word 48 is cleared and 0 is returned without
                // the final call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }

        // Restores registers 16 to 18 and the return address, then frees the 64-byte frame before
        // returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
