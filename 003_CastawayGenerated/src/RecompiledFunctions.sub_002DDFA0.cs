/*
 * Fills a 512-byte region of the structure whose address arrives in register 4 with 16-bit units,
 * working only through the CpuContext registers and the ram array. It saves registers 16–23 and 31
 * in a 224-byte frame below register 29, prepares a piece at sp with sub_003DFCA0 and gets a count
 * for it from sub_003DFC40, zeroes the region, then copies halfwords from offset 320 into it.
 * While copying, the piece at sp can be inserted after every fourth unit. Text reached through
 * offset 1368 and a second frame buffer at sp+16 may be placed between the two copy loops.
 * Registers and stack are restored before control goes to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002DDFA0(CpuContext* ctx, byte* ram)
    {
        // 3006368 is 0x2DDFA0, the address in this method's name; when CheckEntry returns true the
        // whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(3006368u, ctx, ram))
            return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -224));
        ctx->SetS32(5, 5046272);
        // Saves are interleaved with setup; slots 96–208 hold registers 16–23 and slot 80 holds
        // 31, each read back from the same slot at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12584));
        // Adding register 0 acts as a move: register 21 keeps the incoming structure address
        // because register 4 is reused for call arguments.
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        // Register 22 counts copied units across both copy loops; its low two bits decide where
        // the piece at sp goes.
        ctx->SetU64(22, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Register 31 gets the address after each call site before the call; the caller's own
        // value was already saved at sp+80.
        ctx->SetU64(31, 3006436UL);
        // Counter for the clear below: counting 255 down to -1 gives 256 iterations.
        ctx->SetS32(18, 255);
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3006444UL);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        // Register 23 keeps what sub_003DFC40 returned for the piece at sp; doubled, it becomes
        // the byte advance after an insertion.
        ctx->SetU64(23, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked(ctx->GetS32(21) + 832));
        // Zeroes 256 halfwords backwards from offset 1342; the last write lands at 1342 − 2×255 =
        // 832, where register 4 points and where writing starts.
        ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1342));
        bool cond;
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
            ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1));
            cond = ctx->GetS64(18) >= 0;
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
        }
        while (cond);
        // Register 17 is the write cursor (offset 832), register 20 the read cursor (offset 320),
        // register 18 the units copied, and register 19 the total sub_003DFC40 returns for the
        // source.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(20, unchecked(ctx->GetS32(21) + 320));
        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 3006500UL);
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (ctx->GetU64(19) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 304u));
        }
        else if (!(ctx->GetS64(19) > 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 304u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1344u));
            if (!(ctx->GetS64(2) > 0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 304u));
            }
            else
            {
                ctx->SetS32(16, (int)(uint)((int)ctx->GetU32(23) << 1));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
                while (true)
                {
                    ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                    ctx->SetS32(20, unchecked(ctx->GetS32(20) + 2));
                    ctx->SetS32(22, unchecked(ctx->GetS32(22) + 1));
                    // Each pass stores the unit read before it, so the first halfword is read
                    // ahead of the loop.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(3));
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                    bool flag = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + 2));
                    // The piece is inserted only if units remain, the word at 1372 is zero and
                    // register 22 is a multiple of four; with 8 units it follows the fourth only,
                    // since none remain after the eighth.
                    if (!flag)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1372u));
                        bool flag2 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(22) & 3UL);
                        if (!flag2)
                        {
                            bool flag3 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            if (!flag3)
                            {
                                ctx->SetU64(31, 3006600UL);
                                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                // Takes the cursor in register 4 and sp in register 5, the same
                                // argument positions as the first call; the cursor then skips
                                // 2×register 23 bytes.
                                sub_003DFCA0(ctx, ram);
                                ctx->SetS32(17, unchecked(ctx->GetS32(17) + ctx->GetS32(16)));
                            }
                        }
                    }
                    bool flag4 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                    if (flag4)
                        break;
                    // Stops after all register 19 units, or when the copied count reaches the word
                    // at offset 1344, whichever comes first.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1344u));
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 304u));
            }
        }
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL);
        bool flag5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
        if (!flag5)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1368u));
            // The word at 1368 is used as a pointer; if zero nothing is added, otherwise the word
            // it points to goes to sub_003DFE60 with the cursor.
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(31, 3006676UL);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003DFE60(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1368u));
                bool flag6 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 defaults to zero if the word at 1368 reads zero after the call; the
                // cursor then moves past twice what sub_003DFC40 returns.
                ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!flag6)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 3006700UL);
                sub_003DFC40(ctx, ram);
                ctx->SetS32(2, (int)(uint)((int)ctx->GetU32(2) << 1));
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
            }
        }
        bool flag7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
        if (!flag7)
        {
            // 5046272 + 12592 = 5058864, eight above the first call's second argument; used to
            // fill the buffer at sp+16.
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12592));
            ctx->SetU64(31, 3006736UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(23, (int)(uint)((int)ctx->GetU32(23) << 1));
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3006752UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DFE60(ctx, ram);
            ctx->SetU64(31, 3006760UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DFC40(ctx, ram);
            ctx->SetS32(2, (int)(uint)((int)ctx->GetU32(2) << 1));
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
            // Copies the remaining units with the same every-fourth rule but without the
            // offset-1344 limit; register 22 carries on from the first loop.
            while (true)
            {
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                ctx->SetS32(20, unchecked(ctx->GetS32(20) + 2));
                ctx->SetS32(22, unchecked(ctx->GetS32(22) + 1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(3));
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                bool flag8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + 2));
                if (!flag8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1372u));
                    bool flag9 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                    if (!flag9 && ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(22) & 3UL);
                        bool flag10 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                        if (!flag10 && ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3006840UL);
                            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_003DFCA0(ctx, ram);
                            ctx->SetS32(17, unchecked(ctx->GetS32(17) + ctx->GetS32(23)));
                            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19)) ? 1UL : 0UL);
                        }
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
                        continue;
                    }
                }
                break;
            }
        }
        // Reloads registers from the entry slots, then releases the frame and passes register 31
        // to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
