/*
 * Splits a byte string into fields at each 0x3A byte, copying the bytes after the first separator
 * into one 0x80-byte stack buffer and those after the second into another. It then branches on the
 * first byte of the first buffer, which must be 0x69, 0x66 or 0x73. sub_00274770 turns its second
 * argument into a value and stores it at offset 8 of a record that sub_0027BE78 finds from the
 * second buffer and the selector byte. sub_00274980 reads that record word instead and returns a
 * pointer built from it, or 0. In both, the lookup runs only while the word at 0x00490000 + 0x293C
 * is nonzero. Each method first asks RuntimeDispatcher.CheckEntry; the two larger ones save
 * registers, restore them from the same slots and leave through OnReturn with register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a byte string pointer in register 5 and a second argument in register 6, and writes
    /// into a looked-up record; it sets no return value of its own.
    /// </summary>
    public static unsafe void sub_00274770(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before touching the stack, so there is
        // no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(0x00274770, ctx, ram)) return;
        // Reserves 0x170 bytes, since adding 0xFFFFFE90 wraps to a subtraction of 0x170, and the
        // epilogue adds 0x170 back. Offsets 0x00 and 0x80 are the two field buffers, 0x100
        // receives an output word and 0x110 to 0x16F hold saved registers.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0xFFFFFE90u));
        // Registers 16 to 19, 31 and FPU register 20 are saved because the body reuses them across
        // calls; each is read back from its own slot before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(19));
        // Register 17 keeps the input pointer and register 19 the second argument, so both survive
        // the calls; adding register 0, used as zero throughout, is the move idiom.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetU64(31));
        // Before every call register 31 is set to a constant return address, following the same
        // convention as the OnReturn at the end of this method.
        ctx->SetU64(31, 0x0027479Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetFpuBits(20));
        sub_0047CA6C(ctx, ram);
        // The sub_0047CA6C result on the input is kept in register 8 as the scan count; a result
        // of zero ends the method with nothing written.
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        bool r1 = ctx->GetU64(8) == ctx->GetU64(0);
        // Register 16 is restored here already because the early exits do not otherwise reload it;
        // paths that reuse it reload it from the same slot.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
        // A nonzero count with a null input pointer exits immediately after reloading register 17.
        if (!r1 && ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
        }
        else
        {
            if (!r1)
            {
                // A zero second argument skips all parsing; register 7 is the scan index, starting
                // at 0.
                bool r2 = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!r2)
                {
                    // Both buffers start as empty terminated strings, so a field that never
                    // appears is read later as empty rather than as leftover stack bytes.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x80u, (byte)ctx->GetU32(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // A count of zero or below, compared signed, skips the loop, leaving both
                    // buffers empty and the separator counter at 0.
                    bool r4 = ctx->GetS64(8) <= 0L;
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(29) + 0x80u));
                    if (!r4)
                    {
                        // Loop constants: 0x3A is the separator byte, and counter values 1 and 2
                        // choose which buffer receives a byte. Register 5 is the write cursor into
                        // the buffer at offset 0 and register 6 into the buffer at offset 0x80.
                        ctx->SetS32(11, 0x0000003A);
                        ctx->SetS32(10, 0x00000001);
                        ctx->SetS32(9, 0x00000002);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(7)));
                        bool r9;
                        do
                        {
                            // The byte is loaded twice, sign-extended for the compare with 0x3A
                            // and zero-extended for the copy; 0x3A is below 0x80, so both views
                            // agree when it matches.
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            bool r7 = ctx->GetU64(2) == ctx->GetU64(11);
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            // Worked example for bytes P, 0x3A, Q, R, 0x3A, S with count 6: P is
                            // dropped at counter 0, Q and R go to the first buffer, S to the
                            // second, and the counter ends at 2. Bytes after a third separator are
                            // dropped.
                            if (r7)
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + 0x00000001);
                            }
                            else if (ctx->GetU64(16) == ctx->GetU64(10))
                            {
                                // Each copied byte is followed by a zero, and the cursor advances
                                // only past the copied byte, so the next byte overwrites that zero
                                // and the buffer stays terminated after every step.
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                                ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0x00000001u));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
                            }
                            else if (ctx->GetU64(16) == ctx->GetU64(9))
                            {
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 0x00000001u));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(0));
                            }
                            ctx->SetS32(7, (int)((uint)ctx->GetS32(7) + 0x00000001u));
                            // The loop continues while index < count as signed 64-bit values;
                            // register 3 is recomputed as input pointer plus index for the next
                            // read.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(8) ? 1L : 0L));
                            r9 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(7)));
                        } while (r9);
                    }
                    ctx->SetU64(31, 0x00274840u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(31, 0x00274848u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(3, 0x00000002);
                    // Only input with exactly two separators continues; any other count exits with
                    // no writes.
                    bool r16 = ctx->GetU64(16) == ctx->GetU64(3);
                    if (!r16)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0027485Cu);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // Each buffer must give a nonzero sub_0047CA6C result; a zero for the
                        // first buffer or for the second ends the method.
                        sub_0047CA6C(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x0027486Cu);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0047CA6C(ctx, ram);
                            bool r20 = ctx->GetU64(2) == ctx->GetU64(0);
                            // The first byte of the first buffer, read sign-extended, selects the
                            // branch. Register 2 is loaded with the next comparison constant right
                            // after each test, so the else branch compares against that new value.
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                            if (r20)
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                            }
                            else
                            {
                                ctx->SetS32(2, 0x00000069);
                                bool r23 = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetS32(2, 0x00000066);
                                if (!r23)
                                {
                                    // 0x004C0000 plus 0xFFFFF980 wraps to 0x004BF980 and goes in
                                    // register 5, with the second argument in register 4 and the
                                    // address of stack offset 0x100 in register 6, from which a
                                    // word is read back after the call.
                                    ctx->SetS32(5, 0x004C0000);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0xFFFFF980u));
                                    ctx->SetU64(31, 0x00274894u);
                                    ctx->SetS32(6, (int)((uint)ctx->GetS32(29) + 0x100u));
                                    sub_003D6C98(ctx, ram);
                                    ctx->SetS32(2, 0x00490000);
                                    // The word at 0x00490000 + 0x293C gates the lookup: when it is
                                    // zero, sub_0027BE78 is not called and nothing is stored, and
                                    // the method returns normally.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                                    bool r26 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x100u));
                                    if (!r26)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x002748B0u);
                                        ctx->SetS32(5, 0x00000069);
                                        // sub_0027BE78 gets the second buffer and the same
                                        // selector byte; a nonzero result is used as a record
                                        // pointer, and the word from stack offset 0x100 goes to
                                        // its offset 8.
                                        sub_0027BE78(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetU32(16));
                                        }
                                    }
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                                }
                                else
                                {
                                    bool r31 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, 0x00000073);
                                    if (!r31)
                                    {
                                        ctx->SetU64(31, 0x002748D0u);
                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                        // sub_003E0168 leaves its result in FPU register 0; it is
                                        // copied to FPU register 20, which was saved in the
                                        // prologue, so it outlives the lookup call and is stored
                                        // as raw bits at record offset 8.
                                        sub_003E0168(ctx, ram);
                                        ctx->SetS32(2, 0x00490000);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                                        bool r33 = ctx->GetU64(3) == ctx->GetU64(0);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                        if (!r33)
                                        {
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002748ECu);
                                            ctx->SetS32(5, 0x00000066);
                                            sub_0027BE78(ctx, ram);
                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008u, ctx->GetFpuBits(20));
                                            }
                                        }
                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                                    }
                                    else
                                    {
                                        bool r38 = ctx->GetU64(3) != ctx->GetU64(2);
                                        // Register 16 is restored before the 0x73 test because
                                        // this branch both exits on a mismatch and reuses register
                                        // 16 below.
                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                                        if (!r38)
                                        {
                                            ctx->SetS32(2, 0x00490000);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                                            bool r40 = ctx->GetU64(3) == ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            if (!r40)
                                            {
                                                ctx->SetU64(31, 0x0027491Cu);
                                                ctx->SetS32(5, 0x00000073);
                                                sub_0027BE78(ctx, ram);
                                                // Register 17 no longer needs the input pointer, so
                                                // it holds the record pointer; the saved copy is
                                                // reloaded at exit.
                                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                                bool r43 = ctx->GetU64(17) == ctx->GetU64(0);
                                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                if (!r43)
                                                {
                                                    ctx->SetU64(31, 0x00274930u);
                                                    // Register 16 starts at 0x3F and takes the
                                                    // sub_003DFC40 result only when that result is below
                                                    // 64 as a signed value, so 10 stays 10, 200 becomes
                                                    // 63, and a negative result passes through.
                                                    ctx->SetS32(16, 0x0000003F);
                                                    sub_003DFC40(ctx, ram);
                                                    ctx->SetU64(3, (ulong)(ctx->GetS64(2) < 0x0000000000000040L ? 1L : 0L));
                                                    // The word at record offset 8 is loaded into
                                                    // register 4 for sub_003DFCD0, with the second
                                                    // argument in register 5 and the clamped count in
                                                    // register 6.
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u));
                                                    if (ctx->GetU64(3) != 0ul)
                                                    {
                                                        ctx->SetU64(16, ctx->GetU64(2));
                                                    }
                                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x00274948u);
                                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                                    sub_003DFCD0(ctx, ram);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u));
                                                    // The offset-8 word is read again after the call and
                                                    // advanced by twice the count. For a count of 10,
                                                    // sub_003DFCA0 receives that word plus 20, with
                                                    // 0x004BF988 (0x004C0000 plus 0xFFFFF988) in
                                                    // register 5.
                                                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) << 0x00000001));
                                                    ctx->SetS32(5, 0x004C0000);
                                                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(16)));
                                                    ctx->SetU64(31, 0x00274960u);
                                                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0xFFFFF988u));
                                                    sub_003DFCA0(ctx, ram);
                                                }
                                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every path except the first early exit reaches here to reload register 17, since the
            // 0x73 branch may have replaced it.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
        }
        // In the epilogue the remaining saved registers are reloaded, the 0x170 bytes are released
        // and control leaves through OnReturn with the restored register 31.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x110u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x160u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0x00000170u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Splits the byte string in register 5 into the same two stack buffers, takes a pointer from
    /// sub_00344028 called with 0x20, and returns in register 2 either a pointer built from the
    /// selector byte or 0.
    /// </summary>
    public static unsafe void sub_00274980(CpuContext* ctx, byte* ram)
    {
        // As above, a true CheckEntry returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00274980, ctx, ram)) return;
        // Reserves 0x150 bytes, since 0xFFFFFEB0 wraps to minus 0x150. Offsets 0x100 to 0x14F hold
        // saved registers, and 0x00 and 0x80 are the two field buffers.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0xFFFFFEB0u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002749A4u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // Register 16 holds the sub_0047CA6C result used as the scan count; register 2 is set to 0
        // as the return value for both early exits.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool r1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // A nonzero count with a null input returns 0, as does a zero count through the else
        // branch below.
        if (!r1 && ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
        }
        else
        {
            if (!r1)
            {
                ctx->SetU64(31, 0x002749C0u);
                ctx->SetS32(4, 0x00000020);
                // The sub_00344028 result, kept in register 17, gets a zero first byte so that it
                // is an empty terminated string before any branch writes into it.
                sub_00344028(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(19, (int)((uint)ctx->GetS32(29) + 0x00000080u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
                // Register 8 is the separator counter and register 6 the index, with the first
                // buffer's cursor in register 5 and the second's in register 7; the loop otherwise
                // matches the one in sub_00274770.
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // The count test is signed, so a count of zero or below leaves both buffers empty.
                bool r4 = ctx->GetS64(16) <= 0L;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x80u, (byte)ctx->GetU32(0));
                if (!r4)
                {
                    ctx->SetS32(11, 0x0000003A);
                    ctx->SetS32(10, 0x00000001);
                    ctx->SetS32(9, 0x00000002);
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(6)));
                    bool r9;
                    do
                    {
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        bool r7 = ctx->GetU64(2) == ctx->GetU64(11);
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        if (r7)
                        {
                            ctx->SetS32(8, ctx->GetS32(8) + 0x00000001);
                        }
                        else if (ctx->GetU64(8) == ctx->GetU64(10))
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0x00000001u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
                        }
                        else if (ctx->GetU64(8) == ctx->GetU64(9))
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(4));
                            ctx->SetS32(7, (int)((uint)ctx->GetS32(7) + 0x00000001u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(0));
                        }
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 0x00000001u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(16) ? 1L : 0L));
                        r9 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(6)));
                    } while (r9);
                }
                ctx->SetU64(31, 0x00274A50u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(31, 0x00274A58u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // The selector is the first buffer's first byte, read sign-extended. No separator
                // count is checked here, so with fewer than two separators the second buffer is
                // simply empty.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 0x00000069);
                bool r18 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 0x00000066);
                // formatted stays true for the 0x69 and 0x66 branches, which write into the
                // register 17 result and return it; the remaining branch sets it to false and
                // chooses its own return value.
                bool formatted = true;
                if (!r18)
                {
                    ctx->SetS32(2, 0x00490000);
                    // The word at 0x00490000 + 0x293C gates the lookup as in sub_00274770; when it
                    // is zero, or sub_0027BE78 returns null, the value passed on is 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                    bool r20 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (r20)
                    {
                        ctx->SetU64(31, 0x00274A88u);
                        ctx->SetS32(5, 0x00000069);
                        sub_0027BE78(ctx, ram);
                        bool r24 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!r24)
                        {
                            // The integer at record offset 8 goes in register 6 to sub_003D6990,
                            // which also receives the register 17 result and 0x004BF980
                            // (0x004C0000 plus 0xFFFFF980).
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
                        }
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(5, 0x004C0000);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00274AA4u);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0xFFFFF980u));
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    bool r28 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 0x00000073);
                    if (!r28)
                    {
                        ctx->SetS32(2, 0x00490000);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                        bool r30 = ctx->GetU64(3) == ctx->GetU64(0);
                        if (!r30)
                        {
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00274AD8u);
                            ctx->SetS32(5, 0x00000066);
                            sub_0027BE78(ctx, ram);
                            // For 0x66 the record word goes into FPU register 12 as raw bits, or
                            // zero bits when the gate word or the record is zero, and register 5
                            // becomes 0x004BFFE0 (0x004C0000 plus 0xFFFFFFE0).
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
                            }
                            ctx->SetS32(5, 0x004C0000);
                        }
                        else
                        {
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetS32(5, 0x004C0000);
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00274AF4u);
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 0xFFFFFFE0u));
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        // Any selector other than 0x69 and 0x66 lands here; only 0x73 with a
                        // nonzero record word can set copied.
                        formatted = false;
                        bool r32 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, 0x00490000);
                        bool copied = false;
                        if (!r32)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000293Cu));
                            bool r34 = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            if (r34)
                            {
                                ctx->SetU64(31, 0x00274B28u);
                                ctx->SetS32(5, 0x00000073);
                                sub_0027BE78(ctx, ram);
                                bool r38 = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 18 is reused for the record word because the input
                                // pointer is no longer needed; a 0 from any failed step skips the
                                // copy.
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!r38)
                                {
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
                                }
                            }
                            else
                            {
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            bool r40 = ctx->GetU64(18) == ctx->GetU64(0);
                            if (!r40)
                            {
                                ctx->SetU64(31, 0x00274B44u);
                                // A second pointer comes from sub_00344028 called with 0x2000.
                                // sub_00302AF0 then gets the record word, the sub_003DFC40 result
                                // plus one and that pointer in registers 4, 5 and 6.
                                ctx->SetS32(4, 0x00002000);
                                sub_00344028(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00274B50u);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_003DFC40(ctx, ram);
                                ctx->SetS32(5, (int)((uint)ctx->GetS32(2) + 0x00000001u));
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00274B60u);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_00302AF0(ctx, ram);
                                ctx->SetU64(31, 0x00274B68u);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // The 0x20 result in register 17 is handed to sub_00344060, and
                                // the 0x2000 result in register 16 is returned instead.
                                sub_00344060(ctx, ram);
                                ctx->SetU64(31, 0x00274B70u);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0047CA6C(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                copied = true;
                            }
                        }
                        // With no copy, the register 17 result is still handed to sub_00344060 and
                        // 0 is returned, so every path past the scan either returns that result or
                        // passes it to sub_00344060.
                        if (!copied)
                        {
                            ctx->SetU64(31, 0x00274B80u);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00344060(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
                if (formatted)
                {
                    // The written result is passed to sub_0047CA6C, and the pointer itself, not
                    // the call's result, is returned in register 2.
                    ctx->SetU64(31, 0x00274AFCu);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Register 16 is reloaded here for every path past the early exits, since the scan and
            // the 0x73 branch overwrite it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
        }
        // The epilogue releases 0x150 bytes; register 2 keeps the return value through the
        // restores because none of them touch it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x100u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0x00000150u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 0x1F0 and continues in sub_00274BA8; it saves no registers and
    /// makes no OnReturn call of its own.
    /// </summary>
    public static unsafe void sub_00274BA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00274BA0, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0x000001F0u));
        sub_00274BA8(ctx, ram);
    }
}
