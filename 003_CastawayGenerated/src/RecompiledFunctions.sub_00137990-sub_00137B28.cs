/*
 * Two routines take an object pointer in register 4, a flag in register 5 and a value in register
 * 6, and check byte indices stored in the object against counts kept in guest memory. sub_00137990
 * checks one index and sub_00137B28 checks two nested indices. When a check fails, a message may
 * be formatted into a stack buffer, AppendNames may extend it, and two call targets read from a
 * table that a word in the object points to may be invoked. Both routines build the same 1616-byte
 * frame, so AppendNames depends on their layout: the text sits at the stack pointer and a
 * 1024-byte buffer at stack pointer plus 512.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00137990.
    /// </summary>
    public static void sub_00137990(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, so no frame
        // is built and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x00137990, ctx, ram)) return;
        // Register 29 is the stack pointer. The 1616 bytes reserved here hold the text at offset
        // 0, the 1024-byte buffer at offset 512 and the saved registers from offset 1536 up.
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-1616L));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1600u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1552u), ctx->GetVec(19));
        // Registers 16 and 19 are saved first and then keep the object pointer and the flag,
        // because the calls below overwrite registers 4 and 5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1584u), ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1568u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 1536u), ctx->GetU64(31));
        // Two loads follow a pointer chain: the word at object+12 points to a record whose word at
        // +8 is a table pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
        bool tableIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 25u)));
        // The count is stored in the word just before the table (offset -4). A null table counts
        // as 0, so any index fails the check.
        if (!tableIsNull)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
        else
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Signed compare of the zero-extended byte index against the count. For example, count 3
        // and index 2 give 1, so the body is skipped and register 2 is left at 1. Index 5 gives 0,
        // so the body runs.
        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul));
        bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(1L));
        if (!inRange)
        {
            // The message is only formatted when register 6, the third argument, is nonzero.
            bool noText = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 0x004B0000);
            if (!noText)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 25u)));
                ctx->SetS32(5, ctx->GetS32(5) + (-22584));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                ctx->SetU64(31, 0x001379f8u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Called with the text buffer at the stack pointer in register 4, a fixed address
                // in register 5, the failing index byte in register 6 and the first word of the
                // record in register 7.
                sub_003D6990(ctx, ram);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                bool nameIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                // Registers 17 and 18 are callee-saved, so AppendNames can read the name block
                // pointer and the buffer address from them after its own calls.
                ctx->SetS32(18, ctx->GetS32(29) + 512);
                if (!nameIsNull)
                {
                    AppendNames(ctx, ram, 0x00137a14u, 0x00137a20u);
                }
            }
            // The second argument, kept in register 19, decides whether the two table calls run.
            // Without them, register 2 leaves as 0.
            bool noHandlers = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noHandlers)
            {
                // Each table entry pairs a signed 16-bit offset with a 32-bit target. The offset
                // is added to the object pointer to form the first argument. Here the entry is at
                // +448/+452.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 448u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 452u)));
                uint firstTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x00137ae8u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The return address in register 31 is set before each call so the callee's return
                // goes through the dispatcher back to this point.
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                // The table pointer is reloaded from object+32 because the first call may have
                // changed registers 2 and 3. Registers 5 and 6 are cleared as arguments for the
                // second call.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 56u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 60u)));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x00137b04u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            }
        }
        // Restores happen in reverse order of the prologue saves, then the frame is released. A
        // change to the frame size must keep 1616 equal in both places.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1600u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1584u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1568u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1552u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 1536u)));
        ctx->SetS32(29, ctx->GetS32(29) + 1616);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x00137b28.
    /// </summary>
    public static void sub_00137B28(CpuContext* ctx, byte* ram)
    {
        // Uses the same prologue and first-index check as sub_00137990. Only the second index
        // check, the format address, the index byte and the table offsets differ.
        if (RuntimeDispatcher.CheckEntry(0x00137b28, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-1616L));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1600u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1552u), ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1584u), ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1568u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 1536u), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
        bool tableIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 25u)));
        if (!tableIsNull)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
        else
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul));
        // The body runs unless both the index at object+25 and the index at object+27 are within
        // their counts.
        bool skipBody = false;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 25u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
            // Table entries are 8 bytes wide, so the index is shifted left by 3. For example,
            // index 1 selects table+8, and its inner table pointer is the word at table+12.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 27u)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
            // A null inner table counts as 0, so the second index always fails against it.
            bool entryIsNull = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!entryIsNull)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
            // Second signed compare, this time of the byte at object+27 against the inner count
            // stored just before the inner table.
            ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0ul));
            skipBody = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is set to 1 here regardless of the outcome. It is the value left behind
            // when both checks pass.
            ctx->SetS32(2, (int)(1L));
        }
        if (!skipBody)
        {
            bool noText = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 0x004B0000);
            if (!noText)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                // The failing second index is passed to the formatter instead of the first.
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 27u)));
                ctx->SetS32(5, ctx->GetS32(5) + (-22536));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                ctx->SetU64(31, 0x00137bc4u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                bool nameIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(29) + 512);
                if (!nameIsNull)
                {
                    AppendNames(ctx, ram, 0x00137be0u, 0x00137becu);
                }
            }
            bool noHandlers = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noHandlers)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 448u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 452u)));
                uint firstTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x00137cb8u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // The second table call uses the entry at +64/+68, whereas sub_00137990 uses
                // +56/+60.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 64u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 68u)));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x00137cd4u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1600u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1584u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1568u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1552u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 1536u)));
        ctx->SetS32(29, ctx->GetS32(29) + 1616);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the formatted text and appends the two stored names, each padded by a space and
    /// limited to 32 characters, followed by a line break.
    /// </summary>
    private static void AppendNames(CpuContext* ctx, byte* ram, uint copyReturn, uint terminateReturn)
    {
        // Copies up to 1024 bytes from the text at the stack pointer into the buffer at register
        // 18.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(1024L));
        ctx->SetU64(31, copyReturn);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CD78(ctx, ram);
        // Writes a zero into the buffer's last byte: 512 + 1024 - 1 = 1535.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1535u), (byte)(ctx->GetU32(0)));
        ctx->SetU64(31, terminateReturn);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The value this returns in register 2 is used as the byte offset into the buffer where
        // appending starts, replacing the existing terminator.
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(17) + 64);
        ctx->SetS32(2, (int)(32L));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Writes a space (32) before the first name.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(2)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))));
        bool firstIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
        // Names are stored as 16-bit units, and only the first byte of each unit is copied.
        // Register 6 counts the units copied.
        if (!firstIsEmpty)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4))));
            // The next unit is read before the limit check, so copying stops either at a zero unit
            // or after 32 units. For example, "AB" then zero copies A, sees B, copies B, sees zero
            // and stops after two.
            while (true)
            {
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 2));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(2)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4))));
                bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                if (reachedEnd) break;
                ctx->SetU64(2, ((ctx->GetU64(6) < 32ul) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4))));
            }
        }
        ctx->SetS32(2, (int)(32L));
        // The second name starts 64 bytes (32 units) after the first and is read through register
        // 7 as its base.
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(2)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 64u)));
        bool secondIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
        if (!secondIsEmpty)
        {
            // Each unit's address is base plus twice the count. For example, with count 3 the read
            // is at base+6.
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
            bool continueCopy;
            do
            {
                ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2))));
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 1));
                ctx->SetS32(3, (int)(ctx->GetS32(7) + ctx->GetS32(3)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(4)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
                bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                if (reachedEnd) break;
                // Same 32-unit limit as the first name.
                ctx->SetU64(2, ((ctx->GetU64(6) < 32ul) ? 1ul : 0ul));
                continueCopy = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 1));
            } while (continueCopy);
        }
        // Ends the text with a line feed (10) followed by a zero terminator.
        ctx->SetS32(2, (int)(10L));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 1u), (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(2)));
    }
}
