/*
 * Runs one guest routine over a CpuContext register file and guest RAM, with register 29 serving
 * as the stack pointer, register 31 as the return address and register 0 read as zero. After
 * RuntimeDispatcher.CheckEntry, it saves registers into a 352-byte frame and makes two indirect
 * calls through pointers read from guest objects. It then calls sub_00440560, sub_004537F8 and
 * sub_004538A0 on one object held in register 22 and works out a limit in F20. It then walks the
 * halfword stream passed in register 5: each pass fills a buffer at 0x529408 with up to 78
 * halfwords, measures it with sub_00453510 and hands it to sub_00442670. Finally it restores the
 * saved registers and reports the return through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00328110(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before the frame is built or
        // any register is saved.
        if (RuntimeDispatcher.CheckEntry(0x328110u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        ctx->SetS32(2, 5308416);
        // Registers 16–23 and 30 (128 bits each), register 31 (64 bits) and FPU registers 20–22
        // are saved at offsets 160–336 of the frame. The closing block reloads them from the same
        // offsets, so both lists must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(20));
        // The incoming register 4 argument is kept at sp+112 and reloaded for each later call that
        // needs it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 432u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        // Picks the object for the first call: the word at p+20, where p is the word at
        // 0x514D30+432. If that word is zero, it uses the word at offset 20 of the object whose
        // pointer is at p+24. If that pointer is also zero, register 7 stays 0.
        bool branchTaken = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchTaken)
        {
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchTaken)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        // The first indirect call reads a table from [r7+76]. It passes r7 plus the signed
        // halfword at table+16 as the first argument and the saved argument as the second, and
        // calls the pointer at table+20.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        uint target = ctx->GetU32(2);
        // Before each call, register 31 gets the guest address that follows the call site, as a
        // jump-and-link would.
        ctx->SetU64(31, 0x3281A8u);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(3, ctx->GetS32(29) + 32);
        // The second indirect call takes its table from [saved argument+96]. It offsets the saved
        // argument by the signed halfword at table+408 and calls the pointer at table+412, with
        // stack blocks sp, sp+16, sp+32, sp+48 and sp+64 in registers 5 through 9.
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(1, 1056702464);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(29) + 64);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408u));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(20));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1065156608);
        ctx->SetU64(1, ctx->GetU64(1) | 28836u);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1064697856);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1058406400);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412u));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 0x32823Cu);
        ctx->SetS32(8, ctx->GetS32(29) + 48);
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Rebuilds 0x514D30 from register 18 (0x510000 + 19760) and loads register 22 from offset
        // 440. This object is the first argument of every later helper call.
        ctx->SetS32(3, ctx->GetS32(18) + 19760);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050u);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440u));
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1099956224);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x328270u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // sub_00440560 is called with the object and 1. sub_004537F8 is then called with the
        // object and the saved argument.
        sub_00440560(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, 0x32827Cu);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_004537F8(ctx, ram);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(1, 1048576000);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The word at sp+16 is set and at once read back into F22, which later resets sp+16 after
        // each pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x3282A8u);
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        sub_004538A0(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, 4980736);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        // These offsets are negative values held as uint, so the addition wraps. For example,
        // 0x4C0000 + 4294965612 gives 0x4C0000 − 1684 = 0x4BF96C. F5, F2, F6 and F3 come from the
        // four consecutive words at −1684, −1680, −1676 and −1672.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294965612u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294965620u));
        ctx->SetS32(2, 4980736);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(3, 4980736);
        ctx->SetS32(1, 1094713344);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[4] = Ps2Float.Sub(ctx->F[6], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294965616u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294965624u));
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
        // F20 becomes (F6 − F5) − [sp+0]·F1. This is the limit that each measured buffer at sp+96
        // is compared against.
        ctx->F[20] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(5));
        // When the first halfword of the stream is zero, the whole pass loop is skipped.
        branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(6));
        if (!branchTaken)
        {
            // Register 30 is the buffer at 0x530000 − 27640 = 0x529408, and register 23 points at
            // offset 96 of the register 22 object.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(23, ctx->GetS32(22) + 96);
            ctx->SetS32(30, ctx->GetS32(2) + -27640);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            do
            {
                // Each pass calls sub_0047C480 with the buffer base, 0 and 160, and clears its
                // per-pass state: r16 is the entry count, r19 the stop flag, r20 the index of the
                // last break value, and r21 the buffer write pointer.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 160);
                ctx->SetU64(31, 0x328320u);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchTaken)
                {
                    // Registers 11 and 10 hold the values 10 and 32 that the loop compares
                    // against.
                    ctx->SetS32(11, 10);
                    ctx->SetS32(10, 32);
                    // The current halfword is copied into the buffer before it is classified, so
                    // each entry is already stored by the time it is measured.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 0u, (ushort)ctx->GetU32(2));
                    while (true)
                    {
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
                        if (ctx->GetU64(2) == ctx->GetU64(11))
                        {
                            ctx->SetS32(17, ctx->GetS32(17) + 2);
                            ctx->SetS32(19, 1);
                        }
                        else
                        {
                            branchTaken = ctx->GetU64(2) == ctx->GetU64(10);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!branchTaken)
                            {
                                // Values 32 and 9 through 13 count as break values. The unsigned
                                // (value − 9) < 5 test accepts exactly 9..13, and each break value
                                // records its index in r20.
                                ctx->SetS32(2, ctx->GetS32(2) + -9);
                                ctx->SetU64(2, ctx->GetU64(2) < 5ul ? 1u : 0u);
                                branchTaken = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(5, 5439488);
                            }
                            if (branchTaken)
                            {
                                ctx->SetS32(3, 1);
                                ctx->SetS32(5, 5439488);
                            }
                            // Registers 10 and 11 are spilled around sub_00453510 and reloaded
                            // after it, so the next comparisons still see 32 and 10.
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(10));
                            ctx->SetS32(18, ctx->GetS32(5) + -27640);
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(11));
                            if (ctx->GetU64(3) != 0)
                            {
                                ctx->SetU64(20, ctx->GetU64(16));
                            }
                            // sub_00453510 gets sp+96 for its result, the object, the buffer, 1, 1
                            // and 0. The first word at sp+96 is then read as F0.
                            ctx->SetS32(4, ctx->GetS32(29) + 96);
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(7, 1);
                            ctx->SetS32(8, 1);
                            ctx->SetU64(31, 0x3283A4u);
                            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00453510(ctx, ram);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                            ctx->SetS32(2, 1);
                            ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                            // r2 stays 1 only when F20 < F0, that is, when the measured buffer
                            // exceeds the limit.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                            branchTaken = ctx->Cop1Condition;
                            ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                            if (!branchTaken)
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
                            // On overflow, the source rewinds to just after the last break value.
                            // Example: r20=5 and r16=9 give r3=4, so r16 becomes 5 and a 0 is
                            // written at buffer[5]. r17 moves back 8 bytes and then forward 2, to
                            // source index 6. With r20 zero, r3 equals r16: the entry that
                            // overflowed is cut off and read again next pass.
                            ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(20));
                            if (!branchTaken)
                            {
                                branchTaken = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(19, 1);
                                if (!branchTaken)
                                {
                                    if (ctx->GetU64(16) != ctx->GetU64(3))
                                    {
                                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
                                    }
                                    else
                                    {
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(17, ctx->GetS32(17) + -2);
                                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
                                    }
                                    ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
                                }
                                else
                                {
                                    // When r16 equals r20, the break value itself overflowed. It
                                    // is overwritten by the 0 and skipped in the source without
                                    // rewinding.
                                    ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                }
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(0));
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(21, ctx->GetS32(21) + 2);
                            // The buffer is capped at 78 entries. With its 0 terminator this spans
                            // 158 of the 160 bytes passed to sub_0047C480.
                            ctx->SetU64(2, ctx->GetS64(16) < 78L ? 1u : 0u);
                            branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(17, ctx->GetS32(17) + 2);
                            if (branchTaken) break;
                        }
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
                        // The inner loop ends at a zero halfword in the source or once the stop
                        // flag is set. Otherwise it stores the next halfword at r21 and goes round
                        // again.
                        if (ctx->GetU64(2) == ctx->GetU64(0) || ctx->GetU64(19) != ctx->GetU64(0)) break;
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 0u, (ushort)ctx->GetU32(2));
                    }
                }
                // If the pass ended without the stop flag (end of stream or the 78 cap), it is
                // skipped when buffer[0] is zero. 0x530000 + 4294939656 wraps to 0x529408, the
                // same address as register 30.
                branchTaken = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetS32(5, 5308416);
                bool skipDraw = false;
                if (branchTaken)
                {
                    ctx->SetS32(3, 5439488);
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939656u));
                    skipDraw = ctx->GetU64(2) == ctx->GetU64(0);
                }
                if (skipDraw)
                {
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
                }
                else
                {
                    // Writes the 0 terminator at buffer[r16].
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 21040u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(0));
                    ctx->SetS32(7, ctx->GetS32(29) + 16);
                    // Copies the four words at 0x510000 + 21040 = 0x515230 into offsets 96–108 of
                    // the register 22 object.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(2, ctx->GetS32(2) + 21040);
                    ctx->SetS32(1, 1073741824);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                    ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetFpuBits(0));
                    ctx->SetS32(8, 2);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetU64(10, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(11, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->SetU64(31, 0x3284B4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12u, ctx->GetFpuBits(1));
                    // sub_00442670 gets the object, the saved argument, the buffer, sp+16 in both
                    // registers 7 and 10, 2, 0 and 1, along with fixed FPU values in F12 and F13.
                    sub_00442670(ctx, ram);
                    // After each pass, sp+16 goes back to F22 and sp+20 grows by F21, so
                    // consecutive passes pass shifted values at sp+16.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(22));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0u));
                }
                // Passes repeat while the next source halfword is nonzero. Register 4 is reset to
                // the buffer base, ready for the next sub_0047C480 call.
                branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            } while (!branchTaken);
        }
        // Restores the registers saved at entry and releases the 352-byte frame. Register 31 is
        // reloaded before OnReturn, so control goes back to the caller's address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
