/*
 * Helpers over one object whose address arrives in register 4 (with further arguments in registers
 * 5–7), each leaving any result in register 2. Several share a 1-based index into two structures:
 * a pointer table bounded by words at +8328 and +8332, and a word array based at the pointer
 * stored at +24, whose slots keep 16 flag bits in the upper half and a signed 16-bit value in the
 * lower half. sub_00255588 ties them together: it looks up an entry, calls through a target taken
 * from that entry, may copy a value into the entry's slot, and then resets the slot's low half to
 * -2. The remaining functions read or write a 64×64 grid of 16-bit cells, count occupied slots,
 * search a second pointer list by a key at +192, or zero or pass along a word.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and a 1-based index in register 5, and returns nothing the
    /// caller is shown to use.
    /// </summary>
    public static unsafe void sub_00255588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255588u, ctx, ram))
            return;

        // Opens a 112-byte frame. Registers 16–19 are saved as 128-bit values and register 31 as
        // 64-bit, and all are restored at the end. Bytes 0–31 of the frame serve as scratch space
        // for an output word and a 12-byte copy.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Adding register 0, which reads as zero, is how the code copies one register to another.
        // Register 18 now keeps the object across the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 31 is set to the resume address before every call, because each callee passes
        // register 31 to OnReturn. That is why the caller's value was saved to the frame first.
        ctx->SetU64(31, 0x002555ACUL);
        // Register 19 keeps the index, since the argument registers are overwritten by the calls.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

        // Returns the pointer at index-1 in the +8328/+8332 table, or 0 when the index is out of
        // range.
        sub_00255750(ctx, ram);

        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // A missing entry skips all the work and goes straight to the final slot reset, with
        // register 4 restored to the object.
        if ((ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            // The word at +80 of the entry points to a record. The signed halfword at +120 of that
            // record is added to the entry address to form the first argument, and the word at
            // +124 is the call target. For example, an entry at 0x400000 with an offset of -8
            // passes 0x3FFFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            var indirectTarget_002555CC = ctx->GetU32(2);
            ctx->SetU64(31, 0x002555CCUL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(indirectTarget_002555CC, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            var resultIsZero = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 4 is reloaded with the object before the test, so a zero result reaches the
            // tail with the right argument.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!resultIsZero)
            {
                ctx->SetU64(31, 0x002555E0UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                // The call result goes in as register 4, and the value this returns becomes
                // register 5 for the next call.
                sub_001E3AA0(ctx, ram);

                // Arguments for sub_001E85F8: register 4 takes the word at +16 of the call result,
                // register 5 takes the previous return value, register 6 takes the signed halfword
                // at +2, and register 7 points at frame offset 16. That word is cleared before the
                // call.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetS32(7, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 0x002555F8UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));

                sub_001E85F8(ctx, ram);

                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                var lookupFailed = ctx->GetU64(3) == ctx->GetU64(0);
                // The word at frame+16 is read back whether or not the call succeeded, but it is
                // only dereferenced when the return value was nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                if (!lookupFailed)
                {
                    // Paired left/right loads read 8 and then 4 bytes from an address that need
                    // not be aligned. The matching stores place those 12 bytes at frame offsets
                    // 0–11.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    Ps2Memory.LoadWordLeft(ctx, ram, 5, ctx->GetU32(2) + 11u);
                    Ps2Memory.LoadWordRight(ctx, ram, 5, ctx->GetU32(2) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                    Ps2Memory.StoreWordLeft(ctx, ram, 5, ctx->GetU32(29) + 11u);
                    var entryMissing = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.StoreWordRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
                    if (!entryMissing)
                    {
                        // Only the low 15 bits of the copied first halfword are tested. When they
                        // are zero, the slot value is propagated; when any is set, nothing is
                        // written.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x7FFF);
                        var hasFlags = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!hasFlags)
                        {
                            ctx->SetU64(31, 0x00255640UL);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));

                            // Reads the signed low half of slot index-1. The shift pair below
                            // sign-extends it into register 16, so for example 0xFFF0 becomes -16
                            // and is skipped, while 5 is kept.
                            sub_002556F8(ctx, ram);

                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            ctx->SetS32(16, ctx->GetS32(2) >> 16);
                            var isNegative = ctx->GetS64(16) < 0L;
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!isNegative)
                            {
                                ctx->SetU64(31, 0x00255658UL);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                                // The call result goes in again, and the returned address receives
                                // the 16-bit slot value.
                                sub_001E38C8(ctx, ram);

                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(16));
                            }
                        }
                    }
                }
                // Register 4 is reloaded because the nested calls may have replaced it.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
        }

        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025566CUL);
        // Register 6 is set to -2, so sub_00255710 writes 0xFFFE into the slot's low half. This
        // happens on every path, including a missing entry.
        ctx->SetS32(6, -2);

        sub_00255710(ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the flag bits given by register 6 (shifted into the upper half) in slot index-1. When
    /// register 7 is nonzero, it then sets those bits again.
    /// </summary>
    public static unsafe void sub_00255688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255688u, ctx, ram))
            return;

        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // The 1-based index becomes a byte offset: index 3 gives (3-1)*4 = 8 bytes past the array
        // base at +24.
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 24u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        // Builds the inverse mask. For example, flags 0x0004 shift to 0x00040000, and the AND
        // clears only bit 18 while leaving the low half intact.
        ctx->SetU64(4, ~(ctx->GetU64(0) | ctx->GetU64(6)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        var clearOnly = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        if (!clearOnly)
        {
            // The base is re-read and the address recomputed rather than reused, and the same mask
            // is ORed back in.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 24u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if any of the flag bits in register 6 (shifted into the upper half) are set in
    /// slot index-1, and 0 otherwise. The unsigned test 0 &lt; value is a nonzero check.
    /// </summary>
    public static unsafe void sub_002556D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002556D0u, ctx, ram))
            return;

        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed halfword at the start of slot index-1. This is the 16-bit value that
    /// sub_00255710 rewrites, with the upper-half flags left out.
    /// </summary>
    public static unsafe void sub_002556F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002556F8u, ctx, ram))
            return;

        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces the low 16 bits of slot index-1 with register 6 and keeps the upper half. For
    /// example, slot 0x00030005 with -2 becomes 0x0003FFFE.
    /// </summary>
    public static unsafe void sub_00255710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255710u, ctx, ram))
            return;

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        // 0xFFFF0000 masks the slot down to its flags before the new value is ORed in, and
        // register 6 is cut to 16 bits so a negative value cannot spill into the flags.
        ctx->SetS32(3, -65536);
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(5));
        ctx->SetU64(6, ctx->GetU64(6) & 0xFFFF);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the pointer at 1-based index register 5 in the word table that runs from the address
    /// at +8328 up to the address at +8332, or 0.
    /// </summary>
    public static unsafe void sub_00255750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255750u, ctx, ram))
            return;

        // Zero and negative indexes fail at once.
        if ((ctx->GetS64(5) > 0L))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8328u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8332u));
            // The entry count is the byte span divided by 4. With a start of 0x1000 and an end of
            // 0x1010 the count is 4, so index 4 reads 0x100C and index 5 returns 0.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
            var inRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            if (inRange)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a 16-bit cell from a 64×64 grid that starts at +48 of the object in register 4.
    /// Register 5 points at two signed bytes, the column followed by the row. Out-of-range
    /// coordinates return 0.
    /// </summary>
    public static unsafe void sub_00255790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255790u, ctx, ram))
            return;

        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 64L ? 1 : 0));
        var columnOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
        if (!columnOutOfRange)
        {
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 64L ? 1 : 0));
            // Both coordinates must lie in 0–63. A negative byte fails the signed checks.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetS64(3) < 0L))
            {
                var rowValid = ctx->GetS64(6) >= 0L;
                ctx->SetS32(2, (int)ctx->GetU32(6) << 7);
                if (rowValid)
                {
                    // The offset is column*2 + row*128, since each row holds 64 halfwords. Column
                    // 3, row 2 reads at +48+6+256 = +310.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the low 16 bits of register 6 into the same 64×64 grid cell at +48 + column*2 +
    /// row*128. Out-of-range coordinates write nothing.
    /// </summary>
    public static unsafe void sub_002557D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002557D8u, ctx, ram))
            return;

        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        // The comparison is unsigned, so a negative byte, once sign-extended, becomes a huge value
        // and fails the single "< 64" test.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 64ul ? 1 : 0));
        var columnOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        if (!columnOutOfRange)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 64ul ? 1 : 0));
            var rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(5) << 1);
            if (!rowOutOfRange)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 7);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 48u, (ushort)ctx->GetU32(6));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps the word at +12 of register 5 to an index through sub_002215D0, looks the index up in
    /// the +8328/+8332 table, and calls through the entry. The indirect call's return value is left
    /// in register 2.
    /// </summary>
    public static unsafe void sub_00255818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255818u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 is zeroed as the third argument, and register 16 keeps the object across the
        // call.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00255834UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));

        sub_002215D0(ctx, ram);

        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        var noIndex = ctx->GetS64(3) <= 0L;
        // Register 5 defaults to 0 and is replaced only when the index is positive and within the
        // table count. This is the same check as sub_00255750.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noIndex)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8328u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            var outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            if (!outOfRange)
            {
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        // Uses the same dispatch pattern as sub_00255588 but with the pair at +16/+20 of the
        // record at entry+80. The signed offset is added to the entry to form register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var indirectTarget_0025587C = ctx->GetU32(2);
        ctx->SetU64(31, 0x0025587CUL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(indirectTarget_0025587C, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the number of entries in the +8328/+8332 table plus the number of nonzero words
    /// among the 16 words starting at +8344.
    /// </summary>
    public static unsafe void sub_00255890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255890u, ctx, ram))
            return;

        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(4) + 8344);
        // Register 6 counts down from 15, and the loop continues while it stays at or above 0
        // after the decrement, which gives exactly 16 passes. For example, 5 table entries with 3
        // nonzero words return 8.
        ctx->SetS32(6, 15);
        bool hasMore;
        do
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            hasMore = ctx->GetS64(6) >= 0L;
            if (ctx->GetU64(3) != 0ul)
            {
                // Register 2 always holds count+1, but it is only committed when the word read was
                // nonzero.
                ctx->SetU64(7, ctx->GetU64(2));
            }
        } while (hasMore);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8328u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8332u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches a pointer list whose begin and end addresses sit at +8272 and +8276, using the
    /// 16-bit key in register 5. A key of 0 returns the first element. Otherwise the function
    /// returns the element after the first one whose signed halfword at +192 equals the key, or 0
    /// when no element matches, the match is the last one, or the list is empty.
    /// </summary>
    public static unsafe void sub_002558D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002558D0u, ctx, ram))
            return;

        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8272u));
        ctx->SetS32(4, ctx->GetS32(4) + 8272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        var hasEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFFF);
        if (hasEntries)
        {
            if ((ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Register 7 keeps the end address so the loop can stop after the last element without
            // re-reading it.
            var atEnd = ctx->GetU64(6) == ctx->GetU64(3);
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            if (!atEnd)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                while (true)
                {
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                    var mismatch = !(ctx->GetU64(3) == ctx->GetU64(5));
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                    if (!mismatch)
                    {
                        // After a match, the end is re-read from the object and compared with the
                        // advanced cursor. For example, with keys 3, 7 and 9, key 7 returns the
                        // third element and key 9 returns 0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        if ((ctx->GetU64(6) == ctx->GetU64(2)))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    if ((ctx->GetU64(6) == ctx->GetU64(7)))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002100E0 with registers 4 and 5 swapped, then returns the original register-4
    /// value. Register 16 carries that value across the call.
    /// </summary>
    public static unsafe void sub_00255938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255938u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00255954UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

        sub_002100E0(ctx, ram);

        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a zero word at the address in register 4 and returns that same address.
    /// </summary>
    public static unsafe void sub_00255968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255968u, ctx, ram))
            return;

        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
