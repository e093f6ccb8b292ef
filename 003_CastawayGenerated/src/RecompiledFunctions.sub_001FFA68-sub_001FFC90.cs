/*
 * Two routines work on a chain of linked records reached from a root record. The chain head is the
 * word at root+0x140, or the root itself when that word is zero, and each record links to the next
 * at +0x13c. sub_001FFA68 adds a step modulo 8 to a 3-bit value held by each record in the chain.
 * It then calls entries from a function table at root+0x50, and when the first check returns zero
 * and a position decoded from the root lies inside limits read from a global structure, it applies
 * the opposite step. sub_001FFC90 recomputes each record's offset from the head, rotated according
 * to the head's 3-bit value.
 */
namespace Castaway.Generated;

using Castaway.Core;

/// <summary>
/// Recompiled PS2 functions.
/// Each function mirrors a section of the EE's MIPS R5900 instruction stream.
/// CpuContext* ctx = pointer to EE registers; byte* ram = PS2 main memory.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the root record and register 5 a signed multiplier; for the whole body
    /// the root stays in register 18 and the multiplier in register 16.
    /// </summary>
    public static void sub_001FFA68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x001FFA68u, ctx, ram)) return;

        // The 128-byte frame holds registers 16–20 at 0x30–0x70 and the return address at 0x20. It
        // also holds an 8-byte copy of root bytes at 0x00–0x07, and on one path three bytes at
        // 0x10–0x12.
        ctx->SetS32(29, ctx->GetS32(29) - 128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetU64(31));
        // Register 2 gets the table pointer from root+0x50, and register 20 the word at root+0xe0,
        // which later becomes the third argument of the table calls at 0x130 and 0x138.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00e0u));
        // The left/right pair copies eight possibly unaligned bytes from root+0xc4..0xcb to
        // sp+0..7. That copy is the second argument of the table checks and the source of the
        // decoded position.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 0x00cbu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0x00c4u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x0007u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x0000u);
        // Each table entry is a signed halfword, which is added to the root pointer to form the
        // first argument, followed by a word holding the call target. Entry 0x128/0x12c is called
        // first, with only that argument set.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0128u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x012cu));
        uint firstTarget = ctx->GetU32(3);
        // Register 31 is set to the address after the guest call site before every call, because
        // recompiled callees, like this one, pass register 31 to OnReturn when they finish.
        ctx->SetU64(31, 0x001ffab4ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // sub_00215868 receives the root's +132 field and 23. Its result in register 2 is used as
        // an address, and the signed halfword stored there is the base step.
        ctx->SetS32(4, ctx->GetS32(18) + 132);
        ctx->SetU64(31, 0x001ffac0ul);
        ctx->SetS32(5, 23);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // This mirrors a signed 32×32 multiply: LO and HI get the sign-extended low and high
        // halves, and only the low half feeds the step. Example: a halfword of 3 with multiplier
        // -1 gives -3, and -3 & 7 = 5, so adding 5 modulo 8 works as subtracting 3.
        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(16);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(3, (int)product);
        ctx->SetU64(19, ctx->GetU64(3) & 7ul);
        // A step of zero modulo 8 skips every chain update and table call and goes straight to the
        // epilogue.
        bool stepIsZero = ctx->GetU64(19) == ctx->GetU64(0);
        // Register 16 is reloaded before the branch so the zero-step path restores it. The other
        // path overwrites it with record pointers and reloads it again before the epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0070u));
        if (!stepIsZero)
        {
            // The head is root+0x140, or the root when that word is zero. The head can only be
            // zero, and the loop skipped, when the root itself is zero.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0140u));
            if (ctx->GetU64(17) == 0ul) ctx->SetU64(17, ctx->GetU64(18));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
            }
            else
            {
                // For each record, sub_00215868 is called on the record's +132 field with 1, and
                // the halfword at the returned address plus the step is masked to 0..7.
                // sub_00215D90 then receives that field, 1, and the new value. Example: a value of
                // 6 with step 3 gives 9 & 7 = 1.
                ctx->SetS32(16, ctx->GetS32(17) + 132);
                bool hasNext;
                do
                {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x001ffaf4ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(19));
                    ctx->SetU64(31, 0x001ffb0cul);
                    ctx->SetU64(6, ctx->GetU64(6) & 7ul);
                    sub_00215D90(ctx, ram);
                    // The next record is read from +0x13c. The loop runs at least once and ends on
                    // a zero link, and register 16 is recomputed from the new link before the
                    // test.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x013cu));
                    hasNext = ctx->GetU64(17) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(17) + 132);
                } while (hasNext);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
            }
            // Entry 0x1c8/0x1cc is called after each walk over the chain, whether or not the walk
            // ran. Here it follows the forward step, and again below after the reverse step.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x01c8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x01ccu));
            uint refreshTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x001ffb2cul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(refreshTarget, ctx, ram);

            // Entry 0x130/0x134 receives the adjusted root, the frame copy at sp, the root+0xe0
            // word, and zeros in registers 7 and 8. A nonzero result skips the position test.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 0x0130u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x0134u));
            uint checkTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x001ffb50ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
            }
            else
            {
                // Each frame word is shifted arithmetically right by 4, and their low bytes are
                // stored at sp+0x10 and sp+0x11, with a zero at sp+0x12. The sign-extended low
                // bytes become a column in register 5 and a row in register 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 0x00510000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004u));
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                // Register 6 points to a global structure reached through the fixed base
                // 0x00510000 plus a negative offset; its words at +0x10 and +0x14 are the column
                // and row limits.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a0u));
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                ctx->SetS32(5, ctx->GetS32(2) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x0010u, (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x0011u, (byte)ctx->GetU32(4));
                // The position counts as inside only when 1 <= column < limit-1 and 1 <= row <
                // limit-1. Example: a column limit of 10 accepts columns 1 through 8.
                bool columnNotPositive = ctx->GetS64(5) <= 0L;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x0012u, (byte)ctx->GetU32(0));
                bool insideGrid = false;
                if (!columnNotPositive)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0010u));
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                    bool columnOutside = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
                    if (!columnOutside)
                    {
                        ctx->SetS32(4, ctx->GetS32(2) >> 24);
                        bool rowNotPositive = ctx->GetS64(4) <= 0L;
                        ctx->SetS32(2, 1);
                        if (!rowNotPositive)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0014u));
                            ctx->SetS32(2, ctx->GetS32(2) - 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            bool rowInside = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            insideGrid = rowInside;
                        }
                    }
                }
                // Register 2 ends as 0 inside and 1 outside, and the XOR flips it, so a nonzero
                // value selects the reverse pass.
                if (!insideGrid) ctx->SetS32(2, 1);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
                }
                else
                {
                    // The reverse pass walks the chain just like the forward loop but subtracts
                    // the step before masking. Example: a value moved from 6 to 1 by step 3 comes
                    // back as 1 - 3 = -2, and -2 & 7 = 6.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0140u));
                    if (ctx->GetU64(17) == 0ul) ctx->SetU64(17, ctx->GetU64(18));
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
                    }
                    else
                    {
                        ctx->SetS32(16, ctx->GetS32(17) + 132);
                        bool hasNext;
                        do
                        {
                            ctx->SetS32(5, 1);
                            ctx->SetU64(31, 0x001ffbecul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 1);
                            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(19));
                            ctx->SetU64(31, 0x001ffc04ul);
                            ctx->SetU64(6, ctx->GetU64(6) & 7ul);
                            sub_00215D90(ctx, ram);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x013cu));
                            hasNext = ctx->GetU64(17) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(17) + 132);
                        } while (hasNext);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
                    }
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x01c8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x01ccu));
                    uint undoTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001ffc24ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(undoTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
                }
            }

            // All paths meet here with the table pointer in register 3, and entry 0x130/0x134 is
            // called again with the same arguments as before.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0130u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0134u));
            uint recheckTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x001ffc48ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(recheckTarget, ctx, ram);
            // Register 6 is reloaded with the root+0xe0 word before the branch so the next call
            // sees it. Entry 0x138/0x13c runs only when this check returns nonzero.
            bool recheckFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            if (!recheckFailed)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0050u));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0138u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x013cu));
                uint applyTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x001ffc70ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(applyTarget, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0070u));
        }

        // The epilogue restores registers 17–20 and the return address, releases the frame, and
        // returns through the dispatcher with the restored link value.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0020u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the root record. The head is chosen as in sub_001FFA68, and its words at
    /// +0x144, +0x148 and +0x14c are kept in registers 21, 20 and 19 as reference values.
    /// </summary>
    public static void sub_001FFC90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001FFC90u, ctx, ram)) return;

        // The 160-byte frame saves registers 16–23 and 30 at 0x10–0x90 and the return address at
        // sp+0.
        ctx->SetS32(29, ctx->GetS32(29) - 160);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0090u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0080u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0140u));
        if (ctx->GetU64(2) == 0ul) ctx->SetU64(2, ctx->GetU64(4));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0144u));
        ctx->SetS32(4, ctx->GetS32(2) + 132);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0148u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001ffce0ul);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x014cu));
        // sub_00215868 is called on the head's +132 field with 1. The signed halfword at the
        // returned address, masked to 0..7, chooses the mapping used for every record.
        sub_00215868(ctx, ram);
        // noParts holds only when the head pointer is zero, which needs both root+0x140 and the
        // root to be zero.
        bool noParts = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        if (!noParts)
        {
            ctx->SetU64(17, ctx->GetU64(2) & 7ul);
            // The constants 2, 4 and 6 are held in registers 30, 23 and 22 for the case tests, and
            // register 18 flags values below 3.
            ctx->SetS32(30, 2);
            ctx->SetU64(18, (ulong)(ctx->GetS64(17) < 3L ? 1 : 0));
            ctx->SetS32(23, 4);
            ctx->SetS32(22, 6);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0144u));
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(16) + 132);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0148u));
                ctx->SetS32(5, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x014cu));
                // Each record's +0x150, +0x154 and +0x158 get its +0x144, +0x148 and +0x14c minus
                // the head's values. The head is visited first, so its own offsets are always
                // zero.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(6));
                ctx->SetU64(31, 0x001ffd2cul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0158u, ctx->GetU32(3));
                // The result of this call is not read. Afterwards the first two offsets are
                // cleared and rewritten according to the head's value, while +0x158 keeps its
                // difference.
                sub_00215868(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0150u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0154u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(0));
                bool isTurn2 = ctx->GetU64(17) == ctx->GetU64(30);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(0));
                // A value of 2 maps (dx, dy) to (-dy, dx), 0 keeps (dx, dy), 4 gives (-dx, -dy)
                // and 6 gives (dy, -dx). Values 1, 3, 5 and 7 leave both offsets zero. Example:
                // (3, 1) with value 2 becomes (-1, 3).
                if (isTurn2)
                {
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(2));
                }
                else if (ctx->GetU64(18) != ctx->GetU64(0))
                {
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(3));
                    }
                }
                else
                {
                    bool isTurn4 = ctx->GetU64(17) == ctx->GetU64(23);
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(4));
                    if (isTurn4)
                    {
                        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(3));
                    }
                    else if (ctx->GetU64(17) == ctx->GetU64(22))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0150u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0154u, ctx->GetU32(2));
                    }
                }
                // The walk follows +0x13c and ends on a zero link. Otherwise the next record's
                // +0x144 is loaded for the next subtraction.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x013cu));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0144u));
            }
        }

        // The epilogue restores every saved register, frees the 160-byte frame and returns through
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0090u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0080u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0070u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0020u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0010u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
