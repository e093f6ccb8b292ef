/*
 * Both routines work on a shared CpuContext register file and a guest RAM byte array, using
 * register numbers as the machine does: 29 is the stack frame base, 31 the return address, 4 to 7
 * carry call arguments, 2 carries results and 0 always reads as zero. Each one first checks
 * RuntimeDispatcher.CheckEntry, then carves a frame below register 29 and saves the registers it
 * reuses there. Both read a list of 8-byte entries whose begin and end words sit at +0 and +4 of
 * the pointer stored at object offset +152. They choose an entry or a point near its end, and they
 * hand control to RuntimeDispatcher.OnReturn with the restored register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4. It builds an 8-byte pair at the frame base, either from two
    /// float fields or from the list's second-to-last entry, then makes two table-dispatched calls
    /// on the object at +144 and finishes with sub_0011FDF0.
    /// </summary>
    public static void sub_001053D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, with no frame and no
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x1053D0, ctx, ram)) return;
        // The 64-byte frame holds the pair at +0 and +4, register 31 at +16 and the 128-bit
        // registers 17 and 16 at +32 and +48. Everything is restored from these slots before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Register 16 keeps the incoming object pointer across every later call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Before each call, register 31 is set to the return address for that call site.
        ctx->SetU64(31, 0x1053ecuL);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)));
        sub_00253EC0(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152)));
        // The result of sub_00253EC0 is kept in register 17 and later passed as the third argument
        // to both indirect calls.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160)));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
        // The byte difference between end and begin, shifted right by 3, is the entry count. For
        // begin 0x1000 and end 0x1028, the count is 5.
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        // Register 3 becomes 1 when the index at +160 is below count-1 (signed). With count 4,
        // indexes up to 2 take the float branch and index 3 or higher takes the list branch.
        ctx->SetU64(3, (ulong)(ctx->GetS64(6) < ctx->GetS64(3) ? 1 : 0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            // This float bit pattern is added to both floats at +168 and +172 before each is
            // converted to an integer word.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x105470uL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001CD6A8(ctx, ram);
        }
        else
        {
            // (count-2)*8 is the offset of the second-to-last entry. With count 5 that is 24, the
            // entry at index 3.
            ctx->SetS32(4, ctx->GetS32(2) + -2);
            ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 3));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
            // The begin word is read again and the same offset is used, so the second word also
            // comes from the second-to-last entry.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        }
        // The object at +144 is reloaded here because the calls above may have changed registers 3
        // to 9.
        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // The table at +80 of that object supplies a signed 16-bit value at +304, which is added
        // to the object pointer to form the first argument, and a function address at +308.
        // Arguments 2 to 4 are the frame pair, the saved result and two zeros.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308)));
        ctx->SetU64(31, 0x105498uL);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // A nonzero result makes a second call through the same table, using entries +312 and
        // +316. A zero result stores 3 at object offset +156 instead.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80)));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316)));
            ctx->SetU64(31, 0x1054d0uL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1054dcuL);
        // Float register 12 carries the float at +200 into sub_0011FDF0, and the object itself
        // goes in register 4.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200));
        sub_0011FDF0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Register 31 holds the value it had on entry, reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This routine does its work only while the word at +1644 of the object in register 4 is zero.
    /// Every path through the body stores 1 there, so later calls skip everything until some other
    /// code clears it.
    /// </summary>
    public static void sub_001054F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1054F0, ctx, ram)) return;
        // The 96-byte frame stores the copied entry at +0, a work area at +16, register 31 at +32
        // and the 128-bit registers 18, 17 and 16 at +48, +64 and +80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1644)));
        bool cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 has not been changed yet, so reloading it here leaves it as it was on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        if (!cond0)
        {
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144)));
            ctx->SetS32(4, 1022558208);
            ctx->SetU64(4, ctx->GetU64(4) | 53053ul);
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 1492)));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 1488)));
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            {
                // Only the low 32 bits of the signed product are kept in register 2, and LO and HI
                // mirror the split product. The product is then shifted right arithmetically by 3.
                long __mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)__mul;
                ctx->HI = (ulong)(int)(__mul >> 32);
                ctx->SetS32(2, unchecked((int)__mul));
            }
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(8));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // The entry work runs only when the scaled span is at least 2 and the list at +152 has
            // at least 3 entries. Any other case falls through to the state-byte update alone.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
            bool cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) >> 3);
            bool cond2 = false;
            if (!cond1)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 3L ? 1 : 0));
                cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if (cond2)
            {
                ctx->SetS32(2, ctx->GetS32(3) + -2);
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 3));
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                // The second-to-last entry is copied as 8 possibly unaligned bytes into register 3
                // and then stored at the frame base.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
                ctx->SetU64(31, 0x105588uL);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                // Register 4 is the object at +144 here, so sub_00253EC0 gets the same argument as
                // in sub_001053D0. Its result becomes the third argument of sub_00248AF0,
                // alongside the work area and the copied entry.
                sub_00253EC0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x105598uL);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00248AF0(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144)));
                ctx->SetS32(2, 5308416);
                // The offset wraps modulo 2^32, so the word is read from the fixed address 22888
                // bytes below 5308416.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u)));
                ctx->SetU64(31, 0x1055acuL);
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1508));
                sub_001DFEA0(ctx, ram);
                // sub_001DFF90 runs only if sub_001DFEA0 returns nonzero. Its result is passed as
                // the first argument, with the work area as the second.
                bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!cond4)
                {
                    ctx->SetU64(31, 0x1055bcuL);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DFF90(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // The signed state byte at +1636 advances as follows: 0 stays 0, 1 becomes
                        // 2, and any other value becomes 0.
                        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1636)));
                        bool cond5 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!cond5)
                        {
                            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                            {
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1636, (byte)ctx->GetU32(0));
                            }
                            else
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708)));
                                ctx->SetS32(3, 2);
                                // XOR with 1 then AND with 1 leaves 1 exactly when bit 0 of the
                                // word at +1708 is clear. Only then is sub_0011EEE8 called with
                                // the object.
                                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                                bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1636, (byte)ctx->GetU32(3));
                                if (!cond6)
                                {
                                    ctx->SetU64(31, 0x105600uL);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0011EEE8(ctx, ram);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A zero result from sub_001DFF90 forces the state byte to 1 instead of
                        // advancing it.
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1636, (byte)ctx->GetU32(2));
                    }
                }
                // The work area is always released through sub_00248BE0 with argument 2, whatever
                // the state-byte outcome.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x105614uL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
            }
            else
            {
                // This is the same state-byte progression as above, applied without the list and
                // lookup calls.
                ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1636)));
                bool cond7 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!cond7)
                {
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1636, (byte)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708)));
                        ctx->SetS32(3, 2);
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        bool cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1636, (byte)ctx->GetU32(3));
                        if (!cond8)
                        {
                            ctx->SetU64(31, 0x105650uL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0011EEE8(ctx, ram);
                        }
                        ctx->SetS32(2, 1);
                    }
                }
            }
            // Register 2 is 1 on every path reaching this store, which is how the +1644 guard is
            // set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1644, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // The frame is unwound even when the +1644 guard skipped the body.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
