/*
 * Two guest routines that each apply a binary operation to the top two entries of an operand
 * stack, held in the record passed in register 4 with the entry count at +0 and an entry array at
 * +8. Each reads both operands and asks sub_003636D0 for a code; when the code is 7 and a bit-4
 * test on the operands' first words allows it, a prebuilt result is taken from a global word.
 * Otherwise both operands go through sub_003A8700, and the two values are combined (XOR in
 * sub_00375788, left shift in sub_003759A8) into an entry popped from a global free list or built
 * by sub_003AD6B8 and sub_003ACB48. With at least two entries on the stack, calls go through the
 * result's and each operand's table, and the result then replaces the two operands. Guest
 * registers follow the MIPS convention: 4-7 carry arguments, 2 carries results, 16-21 are saved,
 * 29 is the stack pointer and 31 the return address.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS 0x00375788</summary>
    public static void sub_00375788(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped, so no register or stack slot below is touched.
        if (RuntimeDispatcher.CheckEntry(0x00375788, ctx, ram)) return;
        // Opens a 112-byte frame by lowering register 29; the matching +112 at the end must stay
        // in step with every frame offset used in between.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Registers 16 through 21 are saved as full 128-bit values at offsets 96 down to 16, and
        // register 31 as 64 bits at offset 0, because the body reuses them and restores them from
        // the same slots before returning.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(18));
        // Register 17 keeps the incoming record pointer for the whole routine, and register 18
        // starts at zero as the not-yet-found result entry.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Word index count-1 is the top entry and count-2 the one beneath it: with count 5 and the
        // array at A, register 16 gets the word at A+16 and register 19 the word at A+12.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -4))));
        // Register 31 is set to the guest address after the call, so the callee returns here
        // through RuntimeDispatcher.OnReturn; each direct and indirect call below sets it the same
        // way.
        ctx->SetU64(31, 0x003757D8);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -4))));
        // Register 4 still holds the array pointer at this call, and only a result of 7 in
        // register 2 enables the shared-result lookup.
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // ((word >> 4) & 1) ^ 1 is 1 when bit 4 is clear, so a clear bit 4 in the top entry's
            // first word goes straight to the load, and otherwise the lower entry's word decides.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool firstFlagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)5439488));
            bool skipLoad = false;
            if (!firstFlagSet)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 0))));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                skipLoad = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)5439488));
            }
            // skipLoad becomes true only when both first words have bit 4 set, for example 0x10
            // and 0x30.
            if (!skipLoad)
            {
                // Register 2 holds 0x530000 here, so the word at 0x530000-21524 is read; if that
                // word is zero, register 18 stays zero and a new result is built below.
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -21524))));
            }
        }
        // A non-zero register 18 is used as the result without any conversion, and only the count
        // is reloaded for the size check.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        }
        else
        {
            // Each operand goes through sub_003A8700 with the entry in register 4 and the value
            // back in register 2; register 16 keeps the top operand's value across the second
            // call.
            ctx->SetU64(31, 0x00375828);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00375834);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            // The combined value is the XOR of the two converted values, e.g. 6 ^ 3 = 5, so
            // operand order does not change it.
            ctx->SetU64(19, ctx->GetU64(16) ^ ctx->GetU64(2));
            ctx->SetS32(7, unchecked((int)4849664));
            // The word at 0x4A0000-2524 heads a list of reusable entries linked through their +12
            // word; a zero head means a fresh entry is built instead.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2524))));
            bool freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)4849664));
            if (!freeListEmpty)
            {
                // Popping the head replaces it with the entry's +12 link, and bit 2 (value 4) is
                // set in the entry's first word before the registration attempt.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12))));
                // The word at 0x4A0000-8332 points to a record with capacity at +0, count at +4
                // and an array at +8.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332))));
                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2524), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                // When count is below capacity, the entry is stored at array[count] and count is
                // raised; e.g. count 3, capacity 8 writes at array+12 and stores 4.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8))));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // With that record full, bit 2 is cleared again (-5 has every bit set but
                    // value 4), so the flag stays only on entries that were appended.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // The +12 word served as the list link while the entry was free, and now it
                // receives the combined value; register 18 becomes the result entry.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // With no reusable entry, sub_003AD6B8 is called with the word at 0x530000-26344
                // and 16 in register 5, and its register 2 result becomes the entry that
                // sub_003ACB48 then receives together with 7.
                ctx->SetS32(2, unchecked((int)5439488));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x003758B4);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344))));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003758C8);
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                // The new entry gets the combined value at +12 and the address 0x500000-27280 at
                // +8, the word later read as its call table.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -27280));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
            // The count is read again from the record after the calls above, not reused from
            // before them.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        }
        // With fewer than 2 entries, nothing is called or stored: the result entry stays out of
        // the array and the count is unchanged, while register 21 is set to 2 as the loop bound
        // either way.
        ctx->SetU64(2, (ulong)((((long)ctx->GetS64(2) < 2L)) ? 1 : 0));
        bool tooFewEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, 2);
        if (!tooFewEntries)
        {
            // Through the result entry's +8 table, the signed 16-bit value at +8 is added to the
            // entry address to form register 4 and the word at +12 is the call target; registers 5
            // and 6 get 0x4E0000-6328 and 0x4E0000-6424, and register 7 gets 211.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8))));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            // Registers 20 and 19 keep 0x4E0000 so the loop can rebuild the same two argument
            // addresses after each call, since argument registers are not preserved across calls.
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)))));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 12))));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -6328));
            ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + -6424));
            ctx->SetS32(7, 211);
            uint firstTarget = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 0x0037591C);
            // Register 16 becomes the loop index, starting at 1.
            ctx->SetS32(16, 1);
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            bool continueLoop;
            // Each pass reads count and array from the record again, takes array[count - index],
            // and calls through that entry's table slot at +16 (signed offset) and +20 (target)
            // with 220 in register 7; with a callee that preserves registers 16 and 21, passes run
            // for index 1 and 2, the top entry and then the one beneath it.
            do
            {
                ctx->SetS32(5, (int)((int)ctx->GetS32(20) + -6328));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
                ctx->SetS32(6, (int)((int)ctx->GetS32(19) + -6424));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) - (uint)ctx->GetU32(16)));
                ctx->SetS32(7, 220);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(3)));
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(9) + 8))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)))));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20))));
                uint loopTarget = (uint)(ctx->GetU32(8));
                ctx->SetU64(31, 0x00375958);
                ctx->SetS32(4, (int)((uint)ctx->GetU32(9) + (uint)ctx->GetU32(4)));
                RuntimeDispatcher.CallIndirect(loopTarget, ctx, ram);
                // The loop ends once 2 < index, that is, after the second pass raises the index to
                // 3.
                ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(16)) ? 1 : 0));
                continueLoop = ctx->GetU64(2) == ctx->GetU64(0);
                // This count read also feeds the store after the loop, so the store uses the count
                // as it stands after both calls.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            } while (continueLoop);
            // The result entry overwrites slot count-2 and the count drops by one, turning two
            // operands into one: with count 5, array+12 gets register 18 and the count becomes 4.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0), ctx->GetU32(18));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            // Adding 4294967295 as unsigned wraps around to subtracting 1.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) + 4294967295));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(3));
        }
        // Saved registers come back from the same frame slots before the frame is released and the
        // restored return address is passed to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x003759A8</summary>
    public static void sub_003759A8(CpuContext* ctx, byte* ram)
    {
        // The entry check, frame layout, saved registers and operand reads match sub_00375788;
        // only the combining step differs.
        if (RuntimeDispatcher.CheckEntry(0x003759A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // As before, register 19 gets array[count-2] and register 16 gets array[count-1].
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -4))));
        ctx->SetU64(31, 0x003759F8);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -4))));
        // The shared-result lookup again depends on this call returning 7 in register 2.
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // Here the lower entry's first word is tested before the top entry's, and the load is
            // still skipped only when both have bit 4 set, which gives the same outcome as the
            // other order.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 0))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool firstFlagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)5439488));
            bool skipLoad = false;
            if (!firstFlagSet)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0))));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                skipLoad = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)5439488));
            }
            if (!skipLoad)
            {
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -21524))));
            }
        }
        // A non-zero register 18 is used directly as the result, with no conversion or shifting.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        }
        else
        {
            ctx->SetU64(31, 0x00375A48);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 16 keeps the converted top operand across the second sub_003A8700 call,
            // which converts the lower operand.
            sub_003A8700(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00375A54);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            // The lower operand's value is shifted left by the top value masked to 5 bits: 3 with
            // top value 4 gives 48, top value 33 shifts by 1 giving 6, and bits pushed past bit 31
            // are lost.
            ctx->SetS32(19, (int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31)));
            ctx->SetS32(7, unchecked((int)4849664));
            // The free-list pop, registration and fresh-entry paths follow the same layout and
            // globals as in sub_00375788.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2524))));
            bool freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)4849664));
            if (!freeListEmpty)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332))));
                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2524), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8))));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5439488));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x00375AD4);
                // As in the other routine, a fresh entry comes from sub_003AD6B8 and is then
                // passed to sub_003ACB48 with 7.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26344))));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00375AE8);
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -27280));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
            // The count is read again after the calls above.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
        }
        // Fewer than 2 entries skips every call below and leaves the count and array untouched.
        ctx->SetU64(2, (ulong)((((long)ctx->GetS64(2) < 2L)) ? 1 : 0));
        bool tooFewEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, 2);
        if (!tooFewEntries)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8))));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)))));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 12))));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -6328));
            ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + -6424));
            ctx->SetS32(7, 211);
            uint firstTarget = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 0x00375B3C);
            ctx->SetS32(16, 1);
            // The first indirect call goes through the result entry's +8 table slot with 211 in
            // register 7.
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            bool continueLoop;
            do
            {
                ctx->SetS32(5, (int)((int)ctx->GetS32(20) + -6328));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
                ctx->SetS32(6, (int)((int)ctx->GetS32(19) + -6424));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) - (uint)ctx->GetU32(16)));
                ctx->SetS32(7, 220);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(3)));
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(9) + 8))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)))));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20))));
                uint loopTarget = (uint)(ctx->GetU32(8));
                ctx->SetU64(31, 0x00375B78);
                ctx->SetS32(4, (int)((uint)ctx->GetU32(9) + (uint)ctx->GetU32(4)));
                // Each pass calls through an operand's +16/+20 table slot with 220, visiting the
                // top entry and then the one beneath it.
                RuntimeDispatcher.CallIndirect(loopTarget, ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(16)) ? 1 : 0));
                continueLoop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            } while (continueLoop);
            // The result entry replaces slot count-2, and the count then drops by one.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8))));
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) + (uint)ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 0), ctx->GetU32(18));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0))));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) + 4294967295));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
