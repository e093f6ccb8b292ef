/*
 * Three routines run MIPS-style code against a CpuContext register file and emulated RAM. Each one
 * saves the registers it reuses on the emulated stack, passes arguments to helpers in registers 4
 * to 6 with the resume address preset in register 31, and leaves a small status code in register
 * 2. It then restores the saved registers and returns control through RuntimeDispatcher.OnReturn.
 * Each can pass its first argument to sub_001DCA20 and work on the object returned, either writing
 * a status word at that object's offset 140 or stepping a state word at its offset 92. The first
 * two routines also call indirectly through a table reached from the argument object, where a
 * signed 16-bit entry adjusts the object pointer and the next word gives the target address.
 */
using System;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_001AAAC8 @ 0x001AAAC8</summary>
    public static unsafe void sub_001AAAC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before any register or stack
        // change.
        if (RuntimeDispatcher.CheckEntry(0x001AAAC8u, ctx, ram)) return;
        // Reserves 80 bytes of emulated stack; register 29 is the stack pointer and must be given
        // back by the matching +80 before returning.
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + -80));
        // Registers 16 to 19 are saved as 128-bit values and the return address as 64 bits, so the
        // restore block at the end hands them back unchanged.
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // Adding register 0, which stays zero, makes this a plain move: the arguments in registers
        // 4, 5 and 6 are kept in 16, 19 and 18 so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, (UInt32)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // Register 31 gets the resume address before each direct call, as a jump-and-link would,
        // because callees save it and return through it.
        ctx->SetU64(31, 0x001aaaf0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_001DCA20(ctx, ram);
        // The object returned by sub_001DCA20 in register 2 is kept in register 17; the status
        // write below goes to its offset 140.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001aaafc);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001AEAD0 receives the first argument; only whether its result is zero decides the
        // path.
        sub_001AEAD0(ctx, ram);
        bool finished = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1492u)));
        }
        else
        {
            // Non-zero result: fetch the object at offset 1520, read its table pointer, and take
            // the signed 16-bit adjustment at table offset 136 and the target address at 140; the
            // call adds the adjustment to the object pointer in register 4.
            ctx->SetS32(5, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1520u)));
            ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(5) + 0u)));
            ctx->SetS32(4, (Int32)(Int16)Read16(ctx, ram, (UInt32)(ctx->GetU32(3) + 136u)));
            ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(3) + 140u)));
            { uint c__ = ctx->GetU32(2); ctx->SetU64(31, 0x001aab1c);ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));RuntimeDispatcher.CallIndirect(c__, ctx, ram); }
            // A non-zero answer from the indirect call ends the routine with status 11 after
            // writing 4 into the saved object's offset 140; register 3 is set to 4 on both paths
            // but stored only on this one.
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4);
            if (!isZero)
            {
                ctx->SetS32(2, 11);
                Write32(ctx, ram, (UInt32)(ctx->GetU32(17) + 140u), ctx->GetU32(3));
                finished = true;
            }
            else
            {
                ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1492u)));
            }
        }

        if (!finished)
        {
            // Register 3 gets a fixed 32-bit constant built in two halves, upper here and lower by
            // the OR two lines down; the difference of the words at offsets 1492 and 1488 is
            // multiplied by it, keeping only the low 32 bits while LO and HI are filled as the
            // MIPS multiply would.
            ctx->SetS32(3, 1022558208);
            ctx->SetS32(4, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1488u)));
            ctx->SetU64(3, ctx->GetU64(3) | 53053u);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            { long mul__ = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)mul__; ctx->HI = (ulong)(int)(mul__ >> 32); ctx->SetS32(2, (Int32)mul__); }
            // After the arithmetic shift right by 3 the value is tested only against zero; zero
            // returns the 11 loaded just below before the branch.
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            bool noCount = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 11);
            if (!noCount)
            {
                // Second emptiness check: the word at 1436 is subtracted from the one at 1440 and
                // shifted right by 3, so a difference from 0 to 7 gives zero and status 11.
                ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1440u)));
                ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1436u)));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 11);
                }
                else
                {
                    // Second indirect call through the same table, this time with the adjustment
                    // at table offset 112 and the target at 116.
                    ctx->SetS32(5, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1520u)));
                    ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(5) + 0u)));
                    ctx->SetS32(4, (Int32)(Int16)Read16(ctx, ram, (UInt32)(ctx->GetU32(3) + 112u)));
                    ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(3) + 116u)));
                    { uint c__ = ctx->GetU32(2); ctx->SetU64(31, 0x001aab88);ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));RuntimeDispatcher.CallIndirect(c__, ctx, ram); }
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // Result mapping: 1 gives 9; 2 writes 1 to the word at the second argument and
                    // gives 3; 0, negatives and values above 2 give 10. For example, 5 fails both
                    // the below-two and equal-two tests and leaves 10.
                    ctx->SetS32(2, 1);
                    bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                    // The full 64-bit result is stored at the address passed as the third argument
                    // before it is classified.
                    Write64(ctx, ram, (UInt32)(ctx->GetU32(18) + 0u), ctx->GetU64(3));
                    if (isOne)
                    {
                        ctx->SetS32(2, 9);
                    }
                    else
                    {
                        // The comparison is signed over 64 bits, so a negative result counts as
                        // below two.
                        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
                        bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 10);
                        if (!belowTwo)
                        {
                            ctx->SetS32(2, 2);
                            bool notTwo = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, 10);
                            if (!notTwo)
                            {
                                ctx->SetS32(3, 1);
                                ctx->SetS32(2, 3);
                                Write32(ctx, ram, (UInt32)(ctx->GetU32(19) + 0u), ctx->GetU32(3));
                            }
                        }
                    }
                }
            }
        }

        // Restores registers 16 to 19 and 31 from the same slots they were saved to; the status
        // stays in register 2.
        ctx->SetVec(16, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, (UInt32)(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + 80));
        // OnReturn receives the restored return address instead of this method returning a value
        // itself.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_001AABE0 @ 0x001AABE0</summary>
    public static unsafe void sub_001AABE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001AABE0u, ctx, ram)) return;
        // A 48-byte frame holds registers 16 and 17 and the return address.
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + -48));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Write64(ctx, ram, (UInt32)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x001aabf8);
        // The single argument is kept in register 16 and passed again to sub_001DCA20 and
        // sub_001DD9B8.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001DCA20(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001DD9B8 gets the argument in register 4, 32 in register 5 and the sign-extended
        // halfword at offset 156 of the sub_001DCA20 result in register 6.
        ctx->SetS32(6, (Int32)(Int16)Read16(ctx, ram, (UInt32)(ctx->GetU32(17) + 156u)));
        ctx->SetU64(31, 0x001aac0c);
        ctx->SetS32(5, 32);
        sub_001DD9B8(ctx, ram);
        // Indirect call through the table at offset 80 of the argument: signed adjustment at table
        // offset 160, target at 164, with the adjusted argument pointer passed in register 4.
        ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 80u)));
        ctx->SetS32(4, (Int32)(Int16)Read16(ctx, ram, (UInt32)(ctx->GetU32(3) + 160u)));
        ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(3) + 164u)));
        { uint c__ = ctx->GetU32(2); ctx->SetU64(31, 0x001aac20);ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));RuntimeDispatcher.CallIndirect(c__, ctx, ram); }
        // Register 4 is cleared to serve as a skip flag; it stays zero when the indirect call
        // returned zero.
        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool skipStore = false;
        if (!failed)
        {
            // On success the halfword at offset 1352 is sign-extended; shifting left then right by
            // 16 keeps the same value, so only 0 and 3 set the flag. For example, 3 passes the
            // second test while 2 fails both.
            ctx->SetS32(2, (Int32)(Int16)Read16(ctx, ram, (UInt32)(ctx->GetU32(16) + 1352u)));
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(2) << 16);
            if (isZero)
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                ctx->SetS32(2, 3);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, 1);
                }
            }
            // With the flag set, the routine returns 1 and leaves offset 140 alone.
            skipStore = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
        }

        if (!skipStore)
        {
            // Otherwise, after a zero call result or any other halfword, 6 is written to offset
            // 140 of the sub_001DCA20 result and 16 is returned, replacing the 1 set above.
            ctx->SetS32(3, 6);
            ctx->SetS32(2, 16);
            Write32(ctx, ram, (UInt32)(ctx->GetU32(17) + 140u), ctx->GetU32(3));
        }
        ctx->SetVec(16, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, (UInt32)(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_001AAC70 @ 0x001AAC70</summary>
    public static unsafe void sub_001AAC70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001AAC70u, ctx, ram)) return;
        // A 64-byte frame: registers 16 and 17 at 48 and 32, the return address at 16, and bytes 0
        // to 7 as scratch for an unaligned 8-byte copy further down.
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + -64));
        // Register 7 keeps this base so the counter at base + 8960 can be read and written again
        // later.
        ctx->SetS32(2, 4784128);
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        Write128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The counter is sign-extended and tested as a signed 64-bit value; arguments 1 and 3 go
        // to registers 16 and 17, and argument 2 stays in register 5 for the end.
        ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(2) + 8960u)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        bool positive = ctx->GetS64(3) > 0L;
        Write64(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // A positive counter clears register 2, which leads to the no-match path below.
        if (positive)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Otherwise the ring at 5308416 + 248 is inspected: the word at +96 is the index whose
            // slot is checked, and +100 is the index written and advanced when adding; equal
            // indices count as a match.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (ctx->GetS32(2) + 248));
            ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(4) + 96u)));
            ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(4) + 100u)));
            bool queueEmpty = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, 24);
            if (queueEmpty)
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                { uint hl_a = (uint)ctx->GetU32(3); uint hl_b = (uint)ctx->GetU32(2);
                  // Unsigned divide by the 24 in register 2; HI gets the remainder, so the slot is
                  // index % 24. For example, index 50 gives slot 2, a byte offset of 8 after the
                  // shift by 2, since slots are 4-byte words from the ring base.
                  if (hl_b == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)(uint)hl_a;
                  } else { ctx->LO = (ulong)(long)(int)(uint)(hl_a / hl_b); ctx->HI = (ulong)(long)(int)(uint)(hl_a % hl_b); } }
                if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(3, (Int32)((uint)ctx->GetU32(3) << (int)(2 & 0x1F)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(3) + 0u)));
                // Register 2 becomes 1 only if the word in that slot equals the first argument,
                // otherwise 0.
                bool otherEntry = ctx->GetU64(16) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!otherEntry)
                {
                    ctx->SetS32(2, 1);
                }
            }
        }

        // A match needs a non-positive counter and either an empty ring or the first argument in
        // the checked slot; the counter is reloaded into register 2 for the match path.
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(7) + 8960u)));
        if (!found)
        {
            // No match: if the word at offset 1512 of the first argument is already non-zero,
            // nothing is queued and status 2 is kept.
            ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1512u)));
            bool queued = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!queued)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (ctx->GetS32(2) + 248));
                ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(4) + 100u)));
                ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(4) + 96u)));
                // The occupied count is the second index minus the first, compared unsigned with
                // 24, so a negative difference also counts as full.
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetU64(2, ctx->GetU64(2) < 24UL ? 1UL : 0UL);
                bool full = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 24);
                if (!full)
                {
                    { uint hl_a = (uint)ctx->GetU32(3); uint hl_b = (uint)ctx->GetU32(2);
                      // When not full, the first argument is stored at slot (word at +100) % 24
                      // and that word is incremented; the stored index itself is not reduced
                      // modulo 24.
                      if (hl_b == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)(uint)hl_a;
                      } else { ctx->LO = (ulong)(long)(int)(uint)(hl_a / hl_b); ctx->HI = (ulong)(long)(int)(uint)(hl_a % hl_b); } }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (Int32)((uint)ctx->GetU32(3) << (int)(2 & 0x1F)));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                    Write32(ctx, ram, (UInt32)(ctx->GetU32(3) + 0u), ctx->GetU32(16));
                    ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(4) + 100u)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Write32(ctx, ram, (UInt32)(ctx->GetU32(4) + 100u), ctx->GetU32(2));
                }
                // The flag at offset 1512 is set to 1 whether or not the ring had room.
                ctx->SetS32(2, 1);
                Write32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1512u), ctx->GetU32(2));
                ctx->SetS32(2, 2);
            }
            ctx->SetS32(3, 1);
            // Both no-match paths store 2 as a 64-bit value at the third argument, write 1 to the
            // word at the second argument and return 6.
            Write64(ctx, ram, (UInt32)(ctx->GetU32(17) + 0u), ctx->GetU64(2));
            ctx->SetS32(2, 6);
            Write32(ctx, ram, (UInt32)(ctx->GetU32(5) + 0u), ctx->GetU32(3));
        }
        else
        {
            // Match path: the counter at base + 8960 is incremented and sub_001A9F08 is called
            // with the first argument.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x001aad6c);
            Write32(ctx, ram, (UInt32)(ctx->GetU32(7) + 8960u), ctx->GetU32(2));
            sub_001A9F08(ctx, ram);
            ctx->SetS32(3, 2);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Stores 2 as 64 bits at the third argument, then clears the byte at offset 1636 of
            // the object held at offset 1520.
            Write64(ctx, ram, (UInt32)(ctx->GetU32(17) + 0u), ctx->GetU64(3));
            ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 1520u)));
            ctx->SetU64(31, 0x001aad84);
            Write8(ctx, ram, (UInt32)(ctx->GetU32(2) + 1636u), (Byte)ctx->GetU32(0));
            // The object returned by sub_001DCA20 goes to register 6; its word at offset 92 holds
            // a state that the branches below advance.
            sub_001DCA20(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(6) + 92u)));
            bool hasState = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool storeState = false;
            if (!hasState)
            {
                // State 0: the possibly unaligned 8 bytes at offset 100 of the object are copied
                // to stack scratch so the words at 100 and 104 can be read with aligned loads.
                LoadDoubleLeft(ctx, ram, 2, (UInt32)(ctx->GetU32(6) + 107u));
                LoadDoubleRight(ctx, ram, 2, (UInt32)(ctx->GetU32(6) + 100u));
                StoreDoubleLeft(ctx, ram, 2, (UInt32)(ctx->GetU32(29) + 7u));
                StoreDoubleRight(ctx, ram, 2, (UInt32)(ctx->GetU32(29) + 0u));
                // Squared differences between the argument's words at 196 and 200 and the object's
                // words at 100 and 104; only the low 32 bits of each product are kept.
                ctx->SetS32(2, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 196u)));
                ctx->SetS32(4, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(29) + 0u)));
                ctx->SetS32(5, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(29) + 4u)));
                ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(16) + 200u)));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                { long mul__ = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)mul__; ctx->HI = (ulong)(int)(mul__ >> 32); ctx->SetS32(2, (Int32)mul__); }
                // The argument's 8 bytes at 196 are then copied over the object's bytes at 100
                // through the same scratch, after the old values have been read.
                LoadDoubleLeft(ctx, ram, 7, (UInt32)(ctx->GetU32(16) + 203u));
                LoadDoubleRight(ctx, ram, 7, (UInt32)(ctx->GetU32(16) + 196u));
                StoreDoubleLeft(ctx, ram, 7, (UInt32)(ctx->GetU32(29) + 7u));
                StoreDoubleRight(ctx, ram, 7, (UInt32)(ctx->GetU32(29) + 0u));
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(5)));
                { long mul__ = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)mul__; ctx->HI = (ulong)(int)(mul__ >> 32); ctx->SetS32(3, (Int32)mul__); }
                LoadDoubleLeft(ctx, ram, 5, (UInt32)(ctx->GetU32(29) + 7u));
                LoadDoubleRight(ctx, ram, 5, (UInt32)(ctx->GetU32(29) + 0u));
                StoreDoubleLeft(ctx, ram, 5, (UInt32)(ctx->GetU32(6) + 107u));
                StoreDoubleRight(ctx, ram, 5, (UInt32)(ctx->GetU32(6) + 100u));
                // A sum below 65 (signed) sets state 1 and returns 6; otherwise state stays 0 and
                // 1 is returned. For example, differences 4 and 7 give 65, so status 1, while 3
                // and 7 give 58, so status 6.
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetU64(2, ctx->GetS64(2) < 65L ? 1UL : 0UL);
                bool near = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, 1);
                if (!near)
                {
                    Write32(ctx, ram, (UInt32)(ctx->GetU32(6) + 92u), ctx->GetU32(0));
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetS32(2, 6);
                    storeState = true;
                }
            }
            else
            {
                // State 1 moves to 2. If the word at offset 132 is non-zero the result is 16;
                // otherwise sub_001AB988 gets the argument and the object, and a non-zero result
                // gives 14 while zero gives 16.
                bool notOne = ctx->GetU64(4) != ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (!notOne)
                {
                    ctx->SetS32(3, (Int32)Read32(ctx, ram, (UInt32)(ctx->GetU32(6) + 132u)));
                    bool hasTarget = ctx->GetU64(3) != ctx->GetU64(0);
                    Write32(ctx, ram, (UInt32)(ctx->GetU32(6) + 92u), ctx->GetU32(2));
                    bool resolved = false;
                    if (!hasTarget)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001aae28);
                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                        sub_001AB988(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        resolved = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(2, 14);
                    }
                    if (!resolved)
                    {
                        ctx->SetS32(2, 16);
                    }
                }
                else
                {
                    // State 2 moves to 3 and returns 1; state 3 returns 16 unchanged; any other
                    // state returns 7, since XOR with 3 is zero only for 3.
                    bool isTwo = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(4) ^ 3UL);
                    if (!isTwo)
                    {
                        ctx->SetS32(3, 16);
                        ctx->SetS32(2, 7);
                        if (ctx->GetU64(4) == 0UL)
                        {
                            ctx->SetU64(2, ctx->GetU64(3));
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 3);
                        ctx->SetS32(2, 1);
                        storeState = true;
                    }
                }
            }

            // Shared store for the branches that set storeState: it writes register 3, which is 1
            // from the distance test or 3 from state 2.
            if (storeState)
            {
                Write32(ctx, ram, (UInt32)(ctx->GetU32(6) + 92u), ctx->GetU32(3));
            }
        }

        ctx->SetVec(16, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Read128(ctx, ram, (UInt32)(ctx->GetU32(29) + 32u)));
        // The return address comes from offset 16, where it was saved; register 2 carries the
        // status.
        ctx->SetU64(31, Read64(ctx, ram, (UInt32)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (Int32)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
