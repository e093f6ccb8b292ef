/*
 * Writes a character form of the 64-bit value in r4 into a fixed byte buffer at 5963776 - 1784 and
 * returns that buffer's address in r2. The value is split as an IEEE-754 double. When its 11-bit
 * exponent field is all ones, bytes are copied from one of three tables based at 5308416, chosen
 * by mantissa and sign. Otherwise digit bytes are built by chains of helper routines that take r4
 * and r5 and return r2. The r5 argument widens the digit count, the sign-extended low byte of r6
 * selects a mode compared with 102, a nonzero r7 trims trailing 48 bytes, and a nonzero r8
 * receives the minus byte instead of the buffer.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in r4 to r8 and the result leaves in r2. Register 29 is the stack pointer
    /// and register 31 the return address; both are restored at the end, and r31 is handed to
    /// OnReturn.
    /// </summary>
    public static unsafe void sub_0047E2B0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped and
        // no register or memory is changed here.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0047E2B0, ctx, ram))
            return;

        // Reserves a 176-byte frame. Offsets 0, 4 and 8 keep the r5, r6 and r7 arguments, because
        // every helper call reuses those registers. Offset 16 keeps r31, and offsets 32 to 175
        // keep the 128-bit saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Shifting left 24 here and arithmetic right 24 below sign-extends the low byte of r6,
        // e.g. 0x1FF becomes -1. Only this byte is later compared with 102.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 24);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) >> 24);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5));
        // r18 carries the value being converted; helper results replace it step by step.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
        // r6 gets the low 32 bits sign-extended and r2 the high 32 bits. r4 = high >>> 20 is
        // logical, so masking with 2048 isolates the sign bit (into r5) and masking with 2047 the
        // exponent field. r3 = high & 0xFFFFF keeps the top 20 mantissa bits.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) << 32);
        ctx->SetS64(6, ctx->GetS64(6) >> 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetS32(3, 983040);
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 20);
        ctx->SetU64(3, ctx->GetU64(3) | 65535);
        ctx->SetU64(5, ctx->GetU64(4) & 2048);
        ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(4, ctx->GetU64(4) & 2047);
        ctx->SetS32(2, 2047);
        bool cond;
        // The test is taken before r16 is loaded from r8, so r16 holds the fifth argument on both
        // paths.
        cond = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
        if (!cond)
        {
            // Nonzero upper mantissa bits jump to L0 with r2 already 5308416, which reads the word
            // at 5308416 - 27312.
            cond = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!cond)
            {
                // With the upper mantissa bits zero, a nonzero low word also goes to L0; a fully
                // zero mantissa falls through to the sign test.
                cond = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(3, 5963776);
                if (cond)
                    goto L0;
                // A set sign bit copies a 32-bit word and the byte after it, five bytes in all,
                // from 5308416 - 27328. A clear sign copies one word from 5308416 - 27320 through
                // L1.
                cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, 5308416);
                if (!cond)
                {
                    ctx->SetS32(2, 5963776);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 27328));
                    ctx->SetS32(4, ctx->GetS32(3) + -27328);
                    ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetS32(3, ctx->GetS32(2) + -1784);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 1784, ctx->GetU32(5));
                    bool _traceBranch = true;
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 4, (byte)ctx->GetU32(6));
                    if (_traceBranch)
                        goto L9;
                }
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, 5963776);
                bool _traceBranch2 = true;
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 27320));
                if (_traceBranch2)
                    goto L1;
            }
            ctx->SetS32(3, 5963776);
            L0:
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 27312));
            L1:
            bool _traceBranch3 = true;
            // Each table case stores its word at the buffer start and leaves through L9, writing
            // no digits and no further bytes.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) - 1784, ctx->GetU32(4));
            if (_traceBranch3)
                goto L9;
        }
        // Finite values start here: r21 takes the saved r5 argument and r20, the count of bytes
        // written at r22, starts at zero.
        ctx->SetS32(21, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0047E394);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The helper is called with the value and 0, and only the sign of its r2 result drives the
        // branch. Every call here first loads r31 with the address that follows it.
        Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
        cond = ctx->GetS64(2) >= 0L;
        ctx->SetS32(2, 5963776);
        if (!cond)
        {
            // For a negative result, byte 45 goes to the address in r16 when that is nonzero, and
            // r22 stays at the buffer start. Otherwise 45 becomes the buffer's first byte and r22
            // points one past it, so with r16 = 0 the digits begin at buffer + 1.
            cond = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 5963776);
            if (!cond)
            {
                ctx->SetS32(2, 45);
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
                bool _traceBranch = true;
                ctx->SetS32(22, ctx->GetS32(3) + -1784);
                if (_traceBranch)
                    goto L2;
            }
            ctx->SetS32(3, 45);
            ctx->SetS32(4, ctx->GetS32(2) + -1784);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) - 1784, (byte)ctx->GetU32(3));
            ctx->SetS32(22, ctx->GetS32(4) + 1);
            L2:
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E3D0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // Called with r4 = 0 and r5 = the value; its result replaces the value in r18 before
            // any digit is built.
            Castaway.Generated.RecompiledFunctions.sub_003578C8(ctx, ram);
            bool _traceBranch4 = true;
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (_traceBranch4)
                goto L3;
        }
        // For a non-negative result, r22 is simply the buffer start.
        ctx->SetS32(22, ctx->GetS32(2) + -1784);
        L3:
        ctx->SetU64(5, ctx->GetU64(0) | 65472);
        ctx->SetU64(5, ctx->GetU64(5) << 46);
        ctx->SetU64(31, 0x0047E3EC);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
        cond = ctx->GetS64(2) < 0L;
        ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
        if (!cond)
        {
            // 32840 << 47 gives 0x4024000000000000; r19 keeps it as the second operand for the
            // loop's helper calls.
            ctx->SetU64(19, ctx->GetU64(0) | 32840);
            ctx->SetU64(19, ctx->GetU64(19) << 47);
            ctx->SetU64(31, 0x0047E404);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // r17 becomes sub_00480FD8 of the value, and r18 becomes sub_003578C8(value, r17). The
            // loop then works on r17 while r18 waits for the later stage.
            Castaway.Generated.RecompiledFunctions.sub_00480FD8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E414);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_003578C8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The loop only runs while fewer than 163 bytes have been written, which caps this
            // stage at 163 bytes at r22.
            ctx->SetU64(2, ctx->GetS64(20) < 163L ? 1UL : 0UL);
            while (true)
            {
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                if (cond)
                    break;
                ctx->SetU64(31, 0x0047E430);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Each pass sets r16 = sub_00357F60(sub_004811C8(r17, r19)) and stores r16 + 48 at
                // r22 + r20. It then sets r17 = sub_00357BD8(sub_003578C8(r17, sub_00357EA8(r16)),
                // r19). r16 no longer holds the r8 argument after this.
                Castaway.Generated.RecompiledFunctions.sub_004811C8(ctx, ram);
                ctx->SetU64(31, 0x0047E438);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00357F60(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(16) + 48);
                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(20));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                ctx->SetU64(31, 0x0047E450);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00357EA8(ctx, ram);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0047E460);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_003578C8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0047E46C);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Castaway.Generated.RecompiledFunctions.sub_00357BD8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) | 65472);
                ctx->SetU64(5, ctx->GetU64(5) << 46);
                ctx->SetU64(31, 0x0047E480);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The loop ends once r17 ranks below 0x3FF0000000000000 or the 163 limit is
                // reached; the bytes written are then reversed in place.
                Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
                cond = ctx->GetS64(2) >= 0L;
                ctx->SetU64(2, ctx->GetS64(20) < 163L ? 1UL : 0UL);
                if (!cond)
                    break;
            }
            // Swaps the r20 bytes at r22 from both ends; counts of 0 or 1 skip the swap. E.g. r20
            // = 4 swaps [0] with [3], then [1] with [2], and stops when r16 = 2 is no longer below
            // r7 = 1.
            ctx->SetS32(7, ctx->GetS32(20) + -1);
            cond = ctx->GetS64(7) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(22));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetS64(16) < ctx->GetS64(7) ? 1UL : 0UL);
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    cond = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    if (!cond)
                        break;
                }
            }
            // r19 now holds the number of bytes from the first stage, or zero when the value
            // ranked below the threshold.
            ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
        }
        // With nothing written yet, mode 102 writes one 48. The other modes push the value up to
        // the threshold and record a negative count in r19.
        cond = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!cond)
        {
            ctx->SetS32(2, 102);
            cond = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetU64(31, 0x0047E4E8);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // If the helper finds the value unequal to 0, the value passes repeatedly through
                // sub_00357930 with 0x4024000000000000. This stops when it ranks at or above
                // 0x3FF0000000000000 or r19 falls below -1020. r19 ends at minus the number of
                // passes, e.g. three passes give -3.
                Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    while (true)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) | 32840);
                        ctx->SetU64(5, ctx->GetU64(5) << 47);
                        ctx->SetU64(31, 0x0047E500);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        Castaway.Generated.RecompiledFunctions.sub_00357930(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) | 65472);
                        ctx->SetU64(5, ctx->GetU64(5) << 46);
                        ctx->SetU64(31, 0x0047E514);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
                        cond = ctx->GetS64(2) >= 0L;
                        // The -1020 bound stops the loop after at most 1022 passes even if the
                        // value never reaches the threshold.
                        ctx->SetU64(2, ctx->GetS64(19) < -1020L ? 1UL : 0UL);
                        if (cond || ctx->GetU64(2) != ctx->GetU64(0))
                            break;
                        ctx->SetS32(19, ctx->GetS32(19) + -1);
                    }
                    ctx->SetS32(19, ctx->GetS32(19) + -1);
                }
                ctx->SetU64(5, ctx->GetU64(0) | 65472);
                ctx->SetU64(5, ctx->GetU64(5) << 46);
                ctx->SetU64(31, 0x0047E538);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // If the value still ranks at or above the threshold, it goes once more through
                // sub_00357BD8 with 0x4024000000000000 and r21 becomes saved r5 + 1. Otherwise r21
                // keeps saved r5.
                Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
                cond = ctx->GetS64(2) < 0L;
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (cond)
                    goto L4;
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) | 32840);
                ctx->SetU64(5, ctx->GetU64(5) << 47);
                ctx->SetU64(31, 0x0047E554);
                ctx->SetS32(21, ctx->GetS32(2) + 1);
                Castaway.Generated.RecompiledFunctions.sub_00357BD8(ctx, ram);
                bool _traceBranch = true;
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                if (_traceBranch)
                    goto L4;
            }
            // In mode 102 with nothing written, a single 48 is stored at the buffer start, r20
            // becomes 1 and r19 stays 0.
            ctx->SetS32(2, 48);
            ctx->SetS32(20, 1);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(22), (byte)ctx->GetU32(2));
        }
        L4:
        cond = ctx->GetS64(19) >= 0L;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!cond)
        {
            bool _traceBranch = true;
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            if (_traceBranch)
                goto L5;
        }
        ctx->SetS32(2, 102);
        cond = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(17, ctx->GetS32(21) + 1);
        if (!cond)
        {
            ctx->SetS32(2, 1);
            ctx->SetU64(3, ctx->GetS64(0) < ctx->GetS64(19) ? 1UL : 0UL);
            if (ctx->GetU64(3) != 0)
                ctx->SetU64(2, ctx->GetU64(19));
            ctx->SetS32(17, ctx->GetS32(21) + ctx->GetS32(2));
        }
        L5:
        ctx->SetU64(21, ctx->GetU64(0) | 62016);
        ctx->SetU64(21, ctx->GetU64(21) << 46);
        ctx->SetS32(30, ctx->GetS32(17) + 1);
        ctx->SetU64(23, ctx->GetU64(0) | 32840);
        ctx->SetU64(23, ctx->GetU64(23) << 47);
        // Each pass updates the value through sub_00357930, sub_00357F60, sub_00357EA8 and
        // sub_003578C8, leaving the new byte value in r16. r16 is stored only while r20 < r17, the
        // value does not rank below r21, and it does not rank above
        // sub_003578C8(0x3FF0000000000000, r21). A failed test leaves r16 unstored for the final
        // step.
        while (true)
        {
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E5B4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357930(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E5C0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357F60(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E5CC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357EA8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E5D8);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_003578C8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E5E8);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357930(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(17) ? 1UL : 0UL);
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (cond)
                break;
            ctx->SetU64(31, 0x0047E600);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
            if (ctx->GetS64(2) < 0L)
                break;
            ctx->SetU64(4, ctx->GetU64(0) | 65472);
            ctx->SetU64(4, ctx->GetU64(4) << 46);
            ctx->SetU64(31, 0x0047E618);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_003578C8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0047E624);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
            cond = ctx->GetS64(2) > 0L;
            ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(20));
            if (cond)
                break;
            ctx->SetS32(3, ctx->GetS32(16) + 48);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            ctx->SetS32(20, ctx->GetS32(20) + 1);
        }
        // 65408 << 46 gives 0x3FE0000000000000. Unless the value ranks below it, the pending r16
        // is raised by one before it is stored at r22 + r20; e.g. 7 is written as 56 instead of
        // 55.
        ctx->SetU64(5, ctx->GetU64(0) | 65408);
        ctx->SetU64(5, ctx->GetU64(5) << 46);
        ctx->SetU64(31, 0x0047E64C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Castaway.Generated.RecompiledFunctions.sub_00357E58(ctx, ram);
        ctx->SetU64(2, ctx->GetS64(2) < 0L ? 1UL : 0UL);
        ctx->SetS32(3, ctx->GetS32(16) + 1);
        if (ctx->GetU64(2) == 0)
            ctx->SetU64(16, ctx->GetU64(3));
        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(20));
        ctx->SetS32(3, ctx->GetS32(16) + 48);
        ctx->SetS32(20, ctx->GetS32(20) + 1);
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(20) ? 1UL : 0UL);
        cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        // Pads with 48 from r20 through r17 inclusive. E.g. r20 = 3 and r17 = 5 write positions 3,
        // 4 and 5 and leave r20 = 6.
        if (!cond)
        {
            ctx->SetS32(4, 48);
            while (true)
            {
                ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(20));
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(20) ? 1UL : 0UL);
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4));
                if (!cond)
                    break;
            }
        }
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0047E69C);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        // sub_0047E128 receives the buffer and r30. A zero result writes 49 at the buffer start,
        // sets r17 to r30 and adds one to r19.
        Castaway.Generated.RecompiledFunctions.sub_0047E128(ctx, ram);
        cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!cond)
        {
            ctx->SetS32(2, 49);
            ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(22), (byte)ctx->GetU32(2));
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // A nonzero saved r5 inserts byte 46 at split point r5. The split point is r19 in mode 102
        // when r19 >= 1, else 1. With saved r5 zero, r17 is decremented instead, so it indexes the
        // last byte kept.
        if (!cond)
        {
            ctx->SetS32(2, 102);
            cond = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 1);
            if (!cond)
            {
                ctx->SetU64(2, ctx->GetS64(19) < 1L ? 1UL : 0UL);
                if (ctx->GetU64(2) == 0)
                    ctx->SetU64(5, ctx->GetU64(19));
            }
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(17) ? 1UL : 0UL);
            cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(22) + ctx->GetS32(5));
            if (!cond)
            {
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(22));
                // Shifts the bytes from r5 through r17 - 1 up one place, working downward so none
                // is overwritten before it is read. E.g. r5 = 1 and r17 = 3 move [2] to [3], then
                // [1] to [2], and 46 fills [1].
                while (true)
                {
                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) - 1));
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(20) ? 1UL : 0UL);
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                    cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    if (!cond)
                        break;
                }
            }
            ctx->SetS32(2, 46);
            bool _traceBranch = true;
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
            if (_traceBranch)
                goto L6;
        }
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        L6:
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!cond)
        {
            cond = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
            if (!cond)
            {
                ctx->SetS32(4, 48);
                ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                if (!(ctx->GetU64(3) == ctx->GetU64(4)))
                {
                    ctx->SetS32(4, ctx->GetS32(17) + -1);
                    goto L7;
                }
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                while (true)
                {
                    cond = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                    if (cond)
                        break;
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    if (!(ctx->GetU64(3) == ctx->GetU64(4)))
                        break;
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                }
            }
            ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
            ctx->SetS32(4, ctx->GetS32(17) + -1);
            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            L7:
            ctx->SetU64(3, ctx->GetU64(3) ^ 46);
            if (ctx->GetU64(3) == 0)
                ctx->SetU64(17, ctx->GetU64(4));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        // Mode 102 only adds a zero byte after r17. Any other mode appends the mode byte itself,
        // then a sign byte and, for small magnitudes, a 48, before sub_0047E210 writes r19.
        ctx->SetS32(2, 102);
        cond = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(22));
        if (!cond)
        {
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
            cond = ctx->GetS64(19) < 0L;
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            if (!cond)
            {
                // A non-negative r19 is lowered by one unless it is zero (5 becomes 4, 0 stays 0).
                // Byte 43 follows, and a 48 is added when the result is below 10.
                ctx->SetS32(2, ctx->GetS32(19) + -1);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                if (ctx->GetU64(19) != 0)
                    ctx->SetU64(19, ctx->GetU64(2));
                ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(17));
                ctx->SetS32(2, 43);
                ctx->SetU64(3, ctx->GetS64(19) < 10L ? 1UL : 0UL);
                cond = ctx->GetU64(3) == ctx->GetU64(0);
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                if (cond)
                    goto L8;
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, 48);
                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                bool _traceBranch = true;
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                if (_traceBranch)
                    goto L8;
            }
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // A negative r19 writes 45 and adds a 48 when r19 is -9 or above. r19 is then negated,
            // so -3 gives bytes 45 and 48 and passes 3.
            ctx->SetS32(2, 45);
            ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(17));
            ctx->SetU64(4, ctx->GetS64(19) < -9L ? 1UL : 0UL);
            cond = !(ctx->GetU64(4) == ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
            if (!cond)
            {
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, 48);
                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            }
            ctx->SetS32(19, ctx->GetS32(0) - ctx->GetS32(19));
            L8:
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(17));
            ctx->SetU64(31, 0x0047E7F8);
            ctx->SetS32(6, 10);
            Castaway.Generated.RecompiledFunctions.sub_0047E210(ctx, ram);
            bool _traceBranch5 = true;
            ctx->SetS32(3, 5963776);
            if (_traceBranch5)
                goto L10;
        }
        // In mode 102 the zero byte goes right after the last kept byte; r2 is r17 + r22 from the
        // earlier step.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1, (byte)ctx->GetU32(0));
        L9:
        ctx->SetS32(3, 5963776);
        L10:
        ctx->SetS32(2, ctx->GetS32(3) + -1784);
        // Restores the callee-saved registers and r31 from the offsets used at entry, then
        // releases the 176-byte frame before handing r31 to OnReturn.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
