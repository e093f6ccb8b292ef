/*
 * Nine routines that work on guest registers held in CpuContext and on guest memory reached
 * through Ps2Memory. Register 4 usually carries an object pointer, register 2 carries the result,
 * register 0 serves as zero, and register 31 holds the address handed to
 * RuntimeDispatcher.OnReturn. Three routines look up an index through a list header that the
 * object's word at offset 44 points to; the header's word at 24 is an entry count and its word at
 * 20 points to 192-byte entries. Others walk an array of 208-byte records at object offset 76, or
 * toggle bit 1 of the object's first word while calling other routines. Routines that call out
 * reserve a stack frame through register 29, save register 31 and the registers 16 to 18 they
 * reuse, and restore them before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_004041D8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped; every routine
        // here begins this way.
        if (RuntimeDispatcher.CheckEntry(0x004041D8, ctx, ram)) return;
        // Register 4 is the object, and its word at offset 44 is the list header pointer. Register
        // 5 holds the entry index, which is copied into register 3 on the next lines.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // A null header gives a count of 0, so the range test below fails for every index.
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The comparison is unsigned, so a negative index reads as a huge value and is rejected
        // just like an index at or past the count.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The header is read again because register 4 still holds the object here, and it now
        // becomes the header pointer.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
            bool noTable = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 12 * 16);
            if (!noTable)
            {
                ctx->SetS32(4, (int)ctx->GetU32(6) << 2);
                {
                    // The entry offset is index × 192, formed as a signed 32-bit product; only the
                    // low half in LO is used.
                    long product = (long)(int)ctx->GetS32(3) * (int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                }
                ctx->SetS32(6, (int)ctx->LO);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The result is word number register 6 of the array whose pointer sits at entry
                // offset 4. For example, index 2 and word 3 give the entry at table+384 and a read
                // at that array pointer plus 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // This path returns 0 when the header's table pointer at offset 20 is zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the first word of the 192-byte entry at the index in register 5, reached through the
    /// same header path as sub_004041D8. It returns -1 when the index is not below the count
    /// (unsigned test) or the table pointer is zero.
    /// </summary>
    public static void sub_00404240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404240, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        }
        // As in sub_004041D8, the test is unsigned, so a negative index also produces -1.
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
            bool noTable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 12 * 16);
            if (!noTable)
            {
                {
                    long product = (long)(int)ctx->GetS32(5) * (int)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                }
                ctx->SetS32(4, (int)ctx->LO);
                // The entry address is table + index × 192; for example, index 3 reads the word at
                // table+576.
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00404290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404290, ctx, ram)) return;
        // The 64-byte frame holds register 31 at +0 and the 128-bit registers 18, 17 and 16 at
        // +16, +32 and +48. This lets registers 16 to 18 keep the destination, object and index
        // across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Each call first loads register 31 with the address where this routine continues, the
        // value the callee would pass to OnReturn.
        ctx->SetU64(31, 0x004042B8UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003DB680 is called with the destination pointer from register 6 before any lookup,
        // so it runs even when the index turns out to be invalid.
        sub_003DB680(ctx, ram);
        // Unlike the two lookups above, this range check is signed: a negative index skips
        // everything, and the index must be strictly below the count.
        if (ctx->GetS64(17) >= 0L)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
            bool noList = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noList)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            }
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
            // Both the range result and the header pointer must be non-zero before the table is
            // read.
            if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                bool noTable = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 12 * 16);
                if (!noTable)
                {
                    {
                        long product = (long)(int)ctx->GetS32(17) * (int)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                    }
                    ctx->SetS32(3, (int)ctx->LO);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
                    // The entry's word at offset 176 chooses the path. When it is non-zero,
                    // sub_003DB6D0 receives the destination in register 4 and the entry address
                    // plus 16 in register 5.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 176u));
                    bool noHandler = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!noHandler)
                    {
                        ctx->SetU64(31, 0x0040430CUL);
                        ctx->SetS32(5, ctx->GetS32(2) + 16);
                        sub_003DB6D0(ctx, ram);
                    }
                    else
                    {
                        // With that word zero, 64 bytes are copied as four 128-bit moves from
                        // entry offsets 48, 64, 80 and 96 into destination offsets 0, 16, 32 and
                        // 48.
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 48u));
                        ctx->SetS32(6, ctx->GetS32(2) + 48);
                        ctx->SetS32(5, ctx->GetS32(2) + 16);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48u));
                        ctx->SetU64(31, 0x00404340UL);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(2));
                        // sub_003DBDE0 then gets the destination in register 4, entry+16 in
                        // register 5 and entry+48 in register 6.
                        sub_003DBDE0(ctx, ram);
                    }
                }
            }
        }
        // The saved registers are restored on every path, including the early exits for a bad
        // index or a missing table.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets or clears bit 1 of the object's first word to match register 5, doing extra work only
    /// when clearing a bit that was set.
    /// </summary>
    public static void sub_00404368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404368, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // This isolates bit 1 of the flags word. If it already equals register 5 (0 or 1), nothing
        // changes; any register 5 value other than 0 or 1 always differs and is handled as a set
        // request.
        ctx->SetS32(2, ctx->GetS32(3) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool sameState = ctx->GetU64(2) == ctx->GetU64(5);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        if (!sameState)
        {
            bool clearing = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            if (!clearing)
            {
                // Setting only stores the flags with bit 1 raised.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                bool noList = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noList)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                }
                ctx->SetS32(2, 0x004A0000);
                // Register 17 becomes count × 64 bytes; for example, 5 entries give 320. It is
                // kept across the calls that follow.
                ctx->SetS32(17, (int)ctx->GetU32(5) << 6);
                // The offset wraps in 32-bit addition, so this reads the word 584 bytes below
                // 0x004A0000.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004043C8UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003EED48 receives the object in register 4, the caller's register 6 in
                // register 5, and the word just read in register 6.
                sub_003EED48(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                // The object's word at offset 32 is reused when it is non-zero; otherwise one is
                // obtained from the two calls below.
                bool hasBuffer = ctx->GetU64(2) != ctx->GetU64(0);
                if (hasBuffer)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                }
                else
                {
                    ctx->SetU64(31, 0x004043DCUL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004043F4UL);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_003BFC60 gets sub_003BD250's result, the byte size, 16 and two zeros.
                    // Its return value is stored at offset 32 even when it is zero. In that case
                    // the rest is skipped, and bit 1 stays set.
                    sub_003BFC60(ctx, ram);
                    hasBuffer = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
                    if (hasBuffer)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                }
                if (hasBuffer)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040440CUL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    // sub_00463750 receives the offset-32 pointer, the object's current word at
                    // offset 24, and the byte size.
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    // 0xFFFF0000 OR 0xFFFD gives 0xFFFFFFFD, which clears only bit 1. The word at
                    // offset 32 is then also stored at offset 24.
                    ctx->SetU64(2, ctx->GetU64(2) | 65533UL);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(4));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares the float in F12 with 0.0 (from register 0's bits). Only when F12 is above zero and
    /// register 5 points to a record whose word at 196 equals 1 does it write F12's raw bits to
    /// that record's offset 204.
    /// </summary>
    public static void sub_00404448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404448, ctx, ram)) return;
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
            bool noTarget = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!noTarget)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 204u, ctx->GetFpuBits(12));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00404488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404488, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
        // The count at object offset 72 is signed, so zero or negative means no iterations.
        bool isEmpty = ctx->GetS64(2) <= 0L;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            bool more;
            do
            {
                // The base pointer at offset 76 and the count at 72 are both read again on each
                // pass. Register 7 steps through the records 208 bytes at a time.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                // Each record whose word at 64 shares any bit with the mask in register 5 has its
                // word at 48 zeroed; the others are left alone.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(7, ctx->GetS32(7) + 0xD0);
            } while (more);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 is non-zero, it stores register 8, 6 and 7 at offsets 64, 48 and 60 of the
    /// record it points to. Those are the mask and cleared fields that sub_00404488 tests and
    /// zeroes.
    /// </summary>
    public static void sub_004044D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004044D0, ctx, ram)) return;
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 64u, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 60u, ctx->GetU32(7));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Scans the 208-byte records at object offset 76 for the first one with a non-zero word at 196
    /// and bit 0x20000000 set in its word at 56. It returns 0 if none qualifies. Unlike
    /// sub_00404488, the count from offset 64 is read once into register 9.
    /// </summary>
    public static void sub_004044F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004044F0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        bool isEmpty = ctx->GetS64(2) <= 0L;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(8, 0xD0);
            ctx->SetS32(10, 0x20000000);
            ctx->SetS32(7, -1);
            ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                // Records failing either test only advance the counter in register 6; a record
                // passing both ends the loop with a return.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    else
                    {
                        // The object's word at offset 8 indexes the same record array; -1 stands
                        // for no index, and its flags are then taken as 0.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        bool noOwner = ctx->GetU64(4) == ctx->GetU64(7);
                        {
                            long product = (long)(int)ctx->GetS32(4) * (int)ctx->GetS32(8);
                            ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                        }
                        ctx->SetS32(3, (int)ctx->LO);
                        if (!noOwner)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(11));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, ctx->GetU64(2) & 0x30UL);
                        // If the indexed record's flags have neither 0x10 nor 0x20, the result is
                        // 1. If they have one of them, the result is 1 only when bit 0x20000000 is
                        // also set. For example, 0x10 gives 0, and 0x20000010 gives 1.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            noOwner = ctx->GetU64(4) == ctx->GetU64(7);
                            {
                                long product = (long)(int)ctx->GetS32(4) * (int)ctx->GetS32(8);
                                ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                            }
                            ctx->SetS32(3, (int)ctx->LO);
                            if (!noOwner)
                            {
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(11));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                            }
                            else
                            {
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(10));
                            bool ownerClear = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ownerClear)
                            {
                                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                                return;
                            }
                        }
                        ctx->SetS32(2, 1);
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(9) ? 1UL : 0UL);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 0xD0);
            } while (more);
        }
        // This is reached when no record qualifies, or when the count is zero or negative.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004045A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004045A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x004045B0UL);
        // Advances the pointer in register 4 by 144 and passes it, with the other argument
        // registers unchanged, to sub_003DD6B0. Register 31 is saved in a 16-byte frame across the
        // call and restored afterwards.
        ctx->SetS32(4, ctx->GetS32(4) + 144);
        sub_003DD6B0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
