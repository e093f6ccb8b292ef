/*
 * Three routines work on guest state held in a CpuContext and a byte array of guest memory, and
 * use register numbers in the MIPS manner: 29 is the stack pointer, 31 the return address, 4 to 8
 * the arguments and 2 the result. sub_001FC380 calls sub_00455030 three times on an object reached
 * through a global pointer, and stores the words at +12 of the second and third results into a
 * two-word output. sub_001FC400 builds a four-halfword key from its arguments, then scans the
 * 72-byte records of a table found the same way and returns the first record whose own key
 * matches. sub_001FC618 adds a pending count to a stored count and then insertion-sorts two
 * parallel word arrays by the first. Each routine saves the callee-saved registers it uses in its
 * own stack frame, restores them before OnReturn, and sets register 31 to a guest address before
 * each nested call.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an output address in register 4. When it is nonzero, the +12 word of the second
    /// sub_00455030 result goes to output+0 and that of the third goes to output+4. The output
    /// address is returned in register 2, so a zero input returns zero and nothing is written.
    /// </summary>
    public static unsafe void sub_001FC380(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and no
        // registers change here.
        if (CheckEntry(0x001FC380, ctx, ram)) return;
        // Opens a 48-byte frame: the return address goes at +0, and registers 17 and 16 are saved
        // as full 128-bit values at +16 and +32, the same slots the epilogue reads back.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
        // 5308416 is 0x510000. Adding 4294944412U below wraps in 32-bit unsigned arithmetic, so in
        // effect it subtracts 22884 before the word load.
        ctx->SetS32(17, 5308416);
        Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
        Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        // Register 0 always reads as zero, so adding it is a plain copy. The output address is
        // kept in 16 because the nested calls may change the argument registers.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294944412U)));
        // Each call gets register 4 as the word at +1736 of the object the global points to, and
        // register 5 as a constant address made from 0x4C0000 plus a negative offset.
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 1736U)));
        ctx->SetS32(5, 4980736);
        // A zero output address skips all three calls and both stores.
        if ((ctx->GetU64(4) != ctx->GetU64(0)))
        {
            // Set before each call to the guest address that follows the call site, as a MIPS
            // jump-and-link would set it.
            ctx->SetU64(31, 2081712U);
            ctx->SetS32(5, (ctx->GetS32(5) + -27784));
            sub_00455030(ctx, ram);
            // The global and its +1736 field are reloaded after each call rather than reused, so
            // the next call sees any change the callee made to them.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294944412U)));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -27768));
            ctx->SetU64(31, 2081732U);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 1736U)));
            sub_00455030(ctx, ram);
            // Register 2 still holds the second call's result here, and its +12 word becomes
            // output+0. Register 2 is reloaded with the global only after that word has been read.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 12U)));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 4294944412U)));
            ctx->SetS32(5, (ctx->GetS32(5) + -27752));
            Write32(ctx, ram, (ctx->GetU32(16) + 0U), ctx->GetU32(3));
            ctx->SetU64(31, 2081760U);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 1736U)));
            sub_00455030(ctx, ram);
            // Register 2 now holds the third result, and its +12 word goes to output+4.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 12U)));
            Write32(ctx, ram, (ctx->GetU32(16) + 4U), ctx->GetU32(3));
        }
        // Returns the output address. On the zero path register 2 held the global pointer, and
        // this step replaces it with zero.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes four 16-bit values in registers 5 to 8 and builds an 8-byte key at sp+0. It then walks
    /// the records of the table returned by sub_00455030, builds each record's key the same way,
    /// and returns in register 2 the first record that matches on all four halfwords, or zero if
    /// none does.
    /// </summary>
    public static unsafe void sub_001FC400(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x001FC400, ctx, ram)) return;
        // The 144-byte frame holds the key at sp+0..7, the per-record key at sp+16..23, the return
        // address at +32, and registers 16 to 21 saved as 128-bit values from +48 to +128.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword, so only the
        // low 16 bits of each argument count. For example, 0x1FFFF becomes -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Write128(ctx, ram, (ctx->GetU32(29) + 128U), ctx->GetVec(16));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Write128(ctx, ram, (ctx->GetU32(29) + 80U), ctx->GetVec(19));
        ctx->SetS32(16, (int)ctx->GetU32(5) << 16);
        Write128(ctx, ram, (ctx->GetU32(29) + 112U), ctx->GetVec(17));
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
        Write128(ctx, ram, (ctx->GetU32(29) + 96U), ctx->GetVec(18));
        ctx->SetS32(19, (ctx->GetS32(6) >> 16));
        ctx->SetS32(16, (ctx->GetS32(16) >> 16));
        // sub_0047C480 is called with sp, 0 and 8, which covers the 8-byte key buffer, before the
        // halfwords below are written.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 64U), ctx->GetVec(20));
        ctx->SetS32(17, (ctx->GetS32(7) >> 16));
        Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(21));
        ctx->SetS32(18, (ctx->GetS32(8) >> 16));
        Write64(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetU64(31));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2081872U);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Slots 2, 4 and 6 are zeroed here, so a slot skipped for a duplicate value stays zero.
        Write16(ctx, ram, (ctx->GetU32(29) + 6U), (ushort)ctx->GetU32(0));
        Write16(ctx, ram, (ctx->GetU32(29) + 4U), (ushort)ctx->GetU32(0));
        Write16(ctx, ram, (ctx->GetU32(29) + 2U), (ushort)ctx->GetU32(0));
        // A value is stored only if it differs from every earlier slot as that slot stands now;
        // otherwise its slot stays zero. Example with arguments 5, 5, 7, 5: slot 2 stays 0 because
        // 5 equals slot 0, slot 4 gets 7, and slot 6 stays 0, giving 5, 0, 7, 0.
        if ((ctx->GetU64(2) != ctx->GetU64(19)))
        {
            Write16(ctx, ram, (ctx->GetU32(29) + 2U), (ushort)ctx->GetU32(19));
        }
        Write16(ctx, ram, (ctx->GetU32(29) + 0U), (ushort)ctx->GetU32(16));
        // The third value is compared with the first argument, then with whatever slot 2 now
        // holds.
        if ((ctx->GetU64(2) != ctx->GetU64(17)))
        {
        ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(29) + 2U)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(2, (ctx->GetS32(2) >> 16));
        if ((ctx->GetU64(2) != ctx->GetU64(17)))
        {
            Write16(ctx, ram, (ctx->GetU32(29) + 4U), (ushort)ctx->GetU32(17));
        }
        }
        // The fourth value is checked against slots 0, 2 and 4 in turn. Any match ends the chain
        // and leaves slot 6 zero.
        ctx->SetS32(2, (int)(short)Read16(ctx, ram, (ctx->GetU32(4) + 0U)));
        ctx->SetS32(7, 2424832);
        if ((ctx->GetU64(2) != ctx->GetU64(18)))
        {
        ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(4) + 2U)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(2, (ctx->GetS32(2) >> 16));
        if ((ctx->GetU64(2) != ctx->GetU64(18)))
        {
            ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(4) + 4U)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetS32(2, (ctx->GetS32(2) >> 16));
            if ((ctx->GetU64(2) != ctx->GetU64(18)))
            {
                Write16(ctx, ram, (ctx->GetU32(4) + 6U), (ushort)ctx->GetU32(18));
            }
        }
        }
        // Calls sub_0047D228 with the key at sp, 4, 2 and the address 0x250000 - 1944. Register 21
        // keeps 0x250000 so the same address can be rebuilt for every record.
        ctx->SetS32(5, 4);
        ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(6, 2);
        ctx->SetU64(31, 2082004U);
        ctx->SetS32(7, (ctx->GetS32(7) + -1944));
        sub_0047D228(ctx, ram);
        // Uses the same global object and the same constant address as the third lookup in
        // sub_001FC380.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294944412U)));
        ctx->SetS32(5, (ctx->GetS32(5) + -27752));
        ctx->SetU64(31, 2082028U);
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 1736U)));
        sub_00455030(ctx, ram);
        // Both branches leave register 18 equal to the lookup result, zero included.
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The word at +12 is the record count, and register 17 counts the records visited. A zero
        // count skips the scan, and the routine returns zero.
        ctx->SetS32(19, (int)Read32(ctx, ram, (ctx->GetU32(18) + 12U)));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool found = false;
        if ((ctx->GetU64(19) != ctx->GetU64(0)))
        {
            // Register 20 is the byte offset of the current record; it grows by 72 each pass from
            // the array base at +4, which is read again on every pass.
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            do
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(18) + 4U)));
                // The per-record key is cleared on every pass, so a null field, or a null record
                // address, leaves zero in the matching slot.
                Write16(ctx, ram, (ctx->GetU32(29) + 22U), (ushort)ctx->GetU32(0));
                ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
                Write16(ctx, ram, (ctx->GetU32(29) + 20U), (ushort)ctx->GetU32(0));
                Write16(ctx, ram, (ctx->GetU32(29) + 18U), (ushort)ctx->GetU32(0));
                Write16(ctx, ram, (ctx->GetU32(29) + 16U), (ushort)ctx->GetU32(0));
                // A zero record address skips both the filling and the second sub_0047D228 call,
                // so four zero halfwords are compared instead.
                if ((ctx->GetU64(16) != ctx->GetU64(0)))
                {
                // Fields +4, +8, +12 and +16 are pointers. For each nonzero one, its first
                // halfword fills slot 16, 18, 20 or 22, in that order.
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 4U)));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 8U)));
                }
                else
                {
                ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(2) + 0U)));
                Write16(ctx, ram, (ctx->GetU32(29) + 16U), (ushort)ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 8U)));
                }
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12U)));
                }
                else
                {
                ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(2) + 0U)));
                Write16(ctx, ram, (ctx->GetU32(29) + 18U), (ushort)ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 12U)));
                }
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16U)));
                }
                else
                {
                ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(2) + 0U)));
                Write16(ctx, ram, (ctx->GetU32(29) + 20U), (ushort)ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16U)));
                }
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(2) + 0U)));
                Write16(ctx, ram, (ctx->GetU32(29) + 22U), (ushort)ctx->GetU32(2));
                }
                ctx->SetS32(5, 4);
                ctx->SetS32(6, 2);
                ctx->SetU64(31, 2082188U);
                // The function address is rebuilt from register 21, so the record key gets the
                // same call as the argument key before they are compared.
                ctx->SetS32(7, (ctx->GetS32(21) + -1944));
                sub_0047D228(ctx, ram);
                }
                // Compares the two keys one halfword at a time as sign-extended values and stops
                // at the first difference. The visited count goes up on every path.
                ctx->SetS32(3, (int)(short)Read16(ctx, ram, (ctx->GetU32(29) + 0U)));
                ctx->SetS32(2, (int)(short)Read16(ctx, ram, (ctx->GetU32(29) + 16U)));
                if ((ctx->GetU64(3) != ctx->GetU64(2)))
                {
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                }
                else
                {
                ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(29) + 2U)));
                ctx->SetS32(3, (int)(short)Read16(ctx, ram, (ctx->GetU32(29) + 18U)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                ctx->SetS32(2, (ctx->GetS32(2) >> 16));
                ctx->SetS32(17, (ctx->GetS32(17) + 1));
                if ((ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(29) + 4U)));
                    ctx->SetS32(3, (int)(short)Read16(ctx, ram, (ctx->GetU32(29) + 20U)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    ctx->SetS32(2, (ctx->GetS32(2) >> 16));
                    if ((ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(29) + 6U)));
                        ctx->SetS32(3, (int)(short)Read16(ctx, ram, (ctx->GetU32(29) + 22U)));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        ctx->SetS32(2, (ctx->GetS32(2) >> 16));
                        if ((ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            // All four halfwords match, so the record address becomes the result
                            // and the scan ends.
                            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                            found = true;
                            break;
                        }
                    }
                }
                }
                // The scan continues while the visited count is below the record count, compared
                // as unsigned values.
                ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(19)) ? 1UL : 0UL));
                ctx->SetS32(20, (ctx->GetS32(20) + 72));
            }
            while ((ctx->GetU64(2) != ctx->GetU64(0)));
        }
        // Covers both an empty table and a scan that ran out of records without a match.
        if (!found)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 128U)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 112U)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 96U)));
        ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 80U)));
        ctx->SetVec(20, Read128(ctx, ram, (ctx->GetU32(29) + 64U)));
        ctx->SetVec(21, Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 points to a structure with a 16-bit count at +0, a word array A at +4, a parallel
    /// word array B at +4100 (4096 bytes after A) and a signed 16-bit pending amount at +8196. When
    /// the pending amount is positive, it is added to the count, and entries 0 to count-1 are
    /// sorted by A as unsigned values, with each B entry moving along with its A entry.
    /// </summary>
    public static unsafe void sub_001FC618(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x001FC618, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetU64(12, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetVec(16));
        // The same halfword is read twice: sign-extended for the positive test and zero-extended
        // for the addition. A zero or negative pending value leaves the whole structure unchanged,
        // the pending field included.
        ctx->SetS32(2, (int)(short)Read16(ctx, ram, (ctx->GetU32(12) + 8196U)));
        ctx->SetZ32(3, Read16(ctx, ram, (ctx->GetU32(12) + 8196U)));
        if ((ctx->GetS64(2) > 0L))
        {
            ctx->SetZ32(2, Read16(ctx, ram, (ctx->GetU32(12) + 0U)));
            ctx->SetS32(6, 1);
            // The sum is stored back as 16 bits and read again as a signed value in register 25,
            // which bounds the loop. Example: a count of 32767 plus 1 gives 0x8000, read as
            // -32768, so no sorting happens and only the pending field is cleared.
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(3, (int)ctx->GetU32(2) << 16);
            Write16(ctx, ram, (ctx->GetU32(12) + 0U), (ushort)ctx->GetU32(2));
            ctx->SetS32(25, (ctx->GetS32(3) >> 16));
            // With a new count of 1 or less there is nothing to order, so only the pending field
            // is cleared.
            ctx->SetU64(2, ((ctx->GetS64(6) < ctx->GetS64(25)) ? 1UL : 0UL));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Write16(ctx, ram, (ctx->GetU32(12) + 8196U), (ushort)ctx->GetU32(0));
            }
            else
            {
                // Registers 11 and 16 hold A's base, and registers 14 and 15 hold B's base. The
                // outer index in register 6 starts at 1.
                ctx->SetS32(11, (ctx->GetS32(12) + 4));
                ctx->SetS32(14, (ctx->GetS32(12) + 4100));
                ctx->SetU64(16, (ctx->GetU64(11) + ctx->GetU64(0)));
                ctx->SetU64(15, (ctx->GetU64(14) + ctx->GetU64(0)));
                do
                {
                // Reads A[i] as the key and B[i] as its partner before any shifting overwrites
                // slot i. Register 9 tracks the insertion slot j and starts at i.
                ctx->SetS32(5, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(9, (ctx->GetU64(6) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(11) + ctx->GetS32(5)));
                ctx->SetS32(3, (ctx->GetS32(14) + ctx->GetS32(5)));
                ctx->SetS32(10, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0U)));
                ctx->SetS32(13, (ctx->GetS32(6) + 1));
                ctx->SetS32(2, (ctx->GetS32(6) + -1));
                ctx->SetS32(24, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0U)));
                if ((ctx->GetS64(6) > 0L))
                {
                    ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, (ctx->GetS32(11) + ctx->GetS32(4)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0U)));
                    // Shifting starts only if the key is strictly less than A[i-1] as an unsigned
                    // word, so equal keys keep their original order.
                    ctx->SetU64(2, ((ctx->GetU64(10) < ctx->GetU64(2)) ? 1UL : 0UL));
                    ctx->SetS32(6, (ctx->GetS32(4) + ctx->GetS32(15)));
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(7, (ctx->GetS32(5) + ctx->GetS32(8)));
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(15)));
                        ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(4)));
                        // Each pass moves A[j-1] to A[j] and B[j-1] to B[j], decreases j, and
                        // steps four pointers down both arrays. It stops at j = 0 or once A[j-1]
                        // is no longer greater than the key.
                        do
                        {
                            ctx->SetS32(9, (ctx->GetS32(9) + -1));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0U)));
                            ctx->SetS32(4, (ctx->GetS32(4) + -4));
                            Write32(ctx, ram, (ctx->GetU32(7) + 0U), (uint)ctx->GetU32(3));
                            ctx->SetS32(7, (ctx->GetS32(7) + -4));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(6) + 0U)));
                            ctx->SetS32(6, (ctx->GetS32(6) + -4));
                            Write32(ctx, ram, (ctx->GetU32(5) + 0U), (uint)ctx->GetU32(2));
                            ctx->SetS32(5, (ctx->GetS32(5) + -4));
                            if ((ctx->GetS64(9) <= 0L)) break;
                            ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(4)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0U)));
                            ctx->SetU64(2, ((ctx->GetU64(10) < ctx->GetU64(2)) ? 1UL : 0UL));
                            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(4)));
                        }
                        while ((ctx->GetU64(2) != ctx->GetU64(0)));
                    }
                }
                // Writes the saved key and partner into slot j, then moves on to i+1 while i+1 is
                // below the count. Example: A = 5, 3, 4 becomes 3, 5, 4 after i = 1 and 3, 4, 5
                // after i = 2.
                ctx->SetS32(2, (int)ctx->GetU32(9) << 2);
                ctx->SetU64(6, (ctx->GetU64(13) + ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(11) + ctx->GetS32(2)));
                ctx->SetU64(4, ((ctx->GetS64(6) < ctx->GetS64(25)) ? 1UL : 0UL));
                ctx->SetS32(2, (ctx->GetS32(14) + ctx->GetS32(2)));
                Write32(ctx, ram, (ctx->GetU32(3) + 0U), (uint)ctx->GetU32(10));
                Write32(ctx, ram, (ctx->GetU32(2) + 0U), (uint)ctx->GetU32(24));
                }
                while ((ctx->GetU64(4) != ctx->GetU64(0)));
                // The pending field is cleared only after the sort finishes.
                Write16(ctx, ram, (ctx->GetU32(12) + 8196U), (ushort)ctx->GetU32(0));
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        OnReturn(ctx, ctx->GetU32(31));
    }

}
