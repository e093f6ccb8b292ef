/*
 * Scans a table of 20-byte entries held by the object in a0 and returns, in v0, the first word of
 * the entry with the highest match score. Each entry's words at +4, +8 and +12 are compared with
 * a1, the low byte of a2, and a3. An exact match adds 8, 4 or 2, the value 0x80000000 adds 0, and
 * any other value at +4 or +8 rules the entry out. A string in register 8 can add 1 more when
 * sub_0047CBB0, given a length argument of 3, returns 0 for it and the text at entry +16; one
 * leading '.' is skipped first. When no entry qualifies, RuntimeDispatcher.Break gets code 1 and
 * the result is 0.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x003C6518
    /// </summary>
    public static void sub_003C6518(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before it changes the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x003C6518u, ctx, ram)) return;
        // Opens a 192-byte frame. Registers 16–23, 30 and 31 are spilled from sp+32 upward and
        // restored at the end, while sp+0 to sp+16 hold arguments that each loop pass reads again.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Only the low byte of a2 is compared against entry +8; for example, 0x1234 becomes 0x34.
        ctx->SetU64(6, ctx->GetU64(6) & 0xFFul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        // Register 17 is the entry index and starts at 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        // Register 18 keeps the string pointer from register 8; a value of zero skips the text
        // test.
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        // Register 20 keeps the table object: its word +4 is the array base and its word +8 is the
        // entry count.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // The best score starts at -1, so an entry scoring 0 (all wildcards) still beats it, while
        // a negative score never does.
        ctx->SetS32(30, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        // The entry count is read once; a count of 0 or less skips the loop and leads to the
        // not-found path.
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
        bool cond_empty = ctx->GetS64(23) <= 0;
        // Register 7 is the best index. It stays -1 until some entry wins, and the found test
        // checks for that -1.
        ctx->SetS32(7, -1);
        if (!cond_empty)
        {
            // The string pointer plus one is saved at sp+12 so the text can be used without its
            // leading '.'.
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            ctx->SetS32(19, 0x7FFF0000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
            // This is the sign-extended value 0x80000000. An XOR with it gives zero exactly when
            // the field just read holds 0x80000000, the wildcard.
            ctx->SetS32(22, unchecked((int)0x80000000));
            // Register 19 becomes 0x7FFFFFFF, the mask applied to the score after the +12 test.
            ctx->SetU64(19, ctx->GetU64(19) | 0xFFFFul);
            // Byte offset of the current entry, which grows by 20 at the end of each pass.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            bool cond_005C590;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Entry address = array base + offset; for example, index 3 lands at base + 60.
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // Field +4 is compared with a1. Equal gives 8 and 0x80000000 gives 0. Any other
                // value gives the sign-extended 0x80000000, which makes the score negative.
                bool cond_005C5C0 = ctx->GetU64(2) == ctx->GetU64(5);
                ctx->SetS32(3, 8);
                if (!cond_005C5C0)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(22));
                    ctx->SetS32(3, unchecked((int)0x80000000));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(3, ctx->GetU64(0));
                    }
                }
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // Field +8 is compared with the masked a2 byte and scores 4 under the same
                // three-way rule.
                bool cond_005C5F4 = ctx->GetU64(2) == ctx->GetU64(5);
                ctx->SetS32(3, 4);
                if (!cond_005C5F4)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(22));
                    ctx->SetS32(3, unchecked((int)0x80000000));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(3, ctx->GetU64(0));
                    }
                }
                ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(3));
                // A negative score means field +4 or +8 did not match. The remaining tests are
                // skipped, and the entry cannot beat the best score, which is at least -1.
                bool cond_005C634 = ctx->GetS64(16) < 0L;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                if (!cond_005C634)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    // Field +12 is compared with the caller's a3 and scores 2 under the same rule.
                    bool cond_005C624 = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetS32(3, 2);
                    if (!cond_005C624)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(22));
                        ctx->SetS32(3, unchecked((int)0x80000000));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(0));
                        }
                    }
                    ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(3));
                    bool cond_005C688 = ctx->GetU64(18) == ctx->GetU64(0);
                    // The mask keeps only the low 31 bits, so the score is non-negative from here
                    // on; for example, 0xFFFFFFFF8000000C becomes 0xC.
                    ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(19));
                    if (!cond_005C688)
                    {
                        // A null pointer or a first byte of 0 skips the text test.
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                        bool cond_005C678 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                        if (!cond_005C678)
                        {
                            // If the first character is '.', the pointer one past it, taken from
                            // sp+12, stays in a1; otherwise the whole string is used.
                            ctx->SetU64(3, ctx->GetU64(3) ^ 0x2EUL);
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 16));
                            bool cond_005C68C = ctx->GetU64(2) == ctx->GetU64(0);
                            if (ctx->GetU64(3) != 0)
                            {
                                ctx->SetU64(5, ctx->GetU64(18));
                            }
                            // The text test also needs a non-empty string at entry +16.
                            if (!cond_005C68C)
                            {
                                // Register 7 holds the best index across the call; it is spilled
                                // to sp+16 and reloaded afterwards.
                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(7));
                                ctx->SetS32(4, ctx->GetS32(4) + 16);
                                ctx->SetU64(31, 0x003C6628UL);
                                // A result of 0 from sub_0047CBB0 adds 1 to the score; for
                                // example, 12 becomes 13.
                                ctx->SetS32(6, 3);
                                sub_0047CBB0(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(16) | 1UL);
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetU64(16, ctx->GetU64(3));
                                }
                            }
                        }
                    }
                }
                // The comparison is strictly greater, so on a tie the earlier entry stays best.
                ctx->SetU64(2, (ulong)(ctx->GetS64(30) < ctx->GetS64(16) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                else
                {
                    ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                // The loop repeats while index < count.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(23) ? 1 : 0));
                cond_005C590 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(21, ctx->GetS32(21) + 20);
            } while (cond_005C590);
        }
        // The search found an entry when the best index is 0 or more.
        bool cond_found = ctx->GetS64(7) >= 0L;
        ctx->SetS32(2, 20);
        if (!cond_found)
        {
            // No entry qualified, so the dispatcher gets break code 1 and the result is 0.
            RuntimeDispatcher.Break(ctx, ram, 1u);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            {
                // Index × 20 gives the winning entry's offset, and LO and HI hold the split
                // product; for example, index 2 gives 40.
                long _r = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)_r;
                ctx->HI = (ulong)(int)(_r >> 32);
                ctx->SetS32(2, (int)_r);
            }
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // The result is the first word of the winning entry.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        // Restores the saved registers and the frame before the saved return address goes to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
