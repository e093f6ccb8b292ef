/*
 * Manages a growable array of 32-bit slots inside an object whose address arrives in register 4,
 * with the array pointer at offset 36, the capacity at offset 40 and the used length at offset 44.
 * sub_0037F698 stores an item at an index: it first calls sub_0037F5A8 to grow the array to a
 * power-of-two capacity, then calls through the tables of the new and the replaced item, then
 * raises the length. sub_0037F780 reads a slot and falls back to a word at a fixed address.
 * sub_0037F7D0 walks the used slots and hands each non-empty one, with the location passed in
 * register 5, to further calls. Every method starts with RuntimeDispatcher.CheckEntry, and most
 * save registers below register 29 and end with RuntimeDispatcher.OnReturn on register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Ensures the array can hold at least the count in register 5, which is compared signed
    /// against the capacity; an array that is already large enough is left untouched.
    /// </summary>
    public static unsafe void sub_0037F5A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37F5A8u, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16 to 20 are saved as 128-bit values and register 31 at
        // the frame base, and all are restored in the same slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // Register 17 keeps the object pointer through the calls below, because register 4 is
        // reused for their arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // When the capacity is not below the request, the branch is skipped and only the epilogue
        // runs.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1u : 0u);
        var _cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 starts at zero and counts how many halvings it takes to bring the request
        // minus one down to zero, which is its bit length.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond) {
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        var _cond_0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(20, 5439488);
        if (!_cond_0) {
            bool _cond2_0;
            do {
            // Worked example: a request of 20 gives 19, then 9, 4, 2, 1, 0, which is five
            // halvings, so register 18 becomes 5.
            ctx->SetS32(5, ctx->GetS32(5) >> 1);
            _cond2_0 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            } while (_cond2_0);
        }
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 7);
        // Shifting 1 by the bit length gives the smallest power of two at least as large as the
        // request; for the example above, 1 << 5 = 32.
        ctx->SetS32(18, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(18) & 31)));
        ctx->SetS32(5, 8);
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(18) ? 1u : 0u);
        // The large unsigned addend wraps in 32-bit arithmetic, so it acts as a negative offset
        // from the base in register 20. The word read there is the first argument of both the call
        // that obtains the new block and the call that releases the old one.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940952u));
        // Capacities up to 7 are raised to 8. A request of 1 leaves register 5 at zero, so the
        // loop is skipped, 1 << 0 = 1 and the result becomes 8.
        if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(18, ctx->GetU64(5));
        }
        // The byte size is four bytes per slot, so 32 slots give 128 bytes.
        ctx->SetS32(16, (int)(ctx->GetU32(18) << 2));
        ctx->SetU64(31, 3667500ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_003AD6B8(ctx, ram);
        // The value sub_003AD6B8 leaves in register 2 is kept in register 19 as the new block,
        // because register 2 is reused by later calls.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3667520ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0047C480 gets the new block, zero and the byte size, before any old contents are
        // copied in.
        RecompiledFunctions.sub_0047C480(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        var _cond_1 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // An object with no block at offset 36 skips both the copy and the release.
        if (!_cond_1) {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetU64(31, 3667544ul);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        // sub_00463750 gets the new block, the old block and the old byte size. Offset 40 still
        // holds the old capacity here because it is only updated afterwards.
        RecompiledFunctions.sub_00463750(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // The arguments are read again from the object and the fixed address instead of being kept
        // in argument registers across the previous call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940952u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetU64(31, 3667564ul);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        RecompiledFunctions.sub_003AD7F8(ctx, ram);
        }
        // Both fields are written only after the old block has been handled; writing them earlier
        // would lose the old pointer and size that the copy and release need.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(19));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Stores the item in register 6 into slot number register 5 of the object in register 4,
    /// calling through the tables of both the incoming and the replaced item on the way.
    /// </summary>
    public static unsafe void sub_0037F698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37F698u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // A negative index skips everything, so there is no growth, no call and no store.
        var _cond = ctx->GetS64(16) < 0l;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_cond) {
        ctx->SetS32(19, ctx->GetS32(16) + 1);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3667676ul);
        ctx->SetS32(21, (int)(ctx->GetU32(16) << 2));
        // Growing to index + 1 makes the slot addressable; register 4 still holds the object for
        // this call.
        RecompiledFunctions.sub_0037F5A8(ctx, ram);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(22, ctx->GetS32(2) + 3896);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(2, 5111808);
        // The item's table is the word at item + 8. It supplies a signed 16-bit adjustment at +8,
        // which is added to the item pointer to form the first argument, and a call target at +12.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(20, ctx->GetS32(2) + 3936);
        ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The old slot value is read before the slot is overwritten, so the replaced item can be
        // handled next.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        {
            var __t = ctx->GetU32(2);
            ctx->SetU64(31, 3667736ul);
            ctx->SetS32(7, 284);
            RuntimeDispatcher.CallIndirect(__t, ctx, ram);
        }
        var _cond_0 = ctx->GetU64(16) == ctx->GetU64(0);
        // The second and third arguments are taken again from registers 22 and 20, which this
        // method saves and restores, rather than relying on argument registers after the first
        // call.
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // A zero in the replaced slot skips the second call. Otherwise the old item's table
        // supplies an adjustment at +16 and a target at +20.
        if (!_cond_0) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(7, 285);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        {
            var __t_0 = ctx->GetU32(3);
            ctx->SetU64(31, 3667772ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__t_0, ctx, ram);
        }
        }
        // The array pointer is read again after the indirect calls instead of reusing the earlier
        // value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        // The length becomes the larger of its old value and index + 1. With a length of 3,
        // storing at index 5 gives 6, while storing at index 1 keeps 3.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(19) ? 1u : 0u);
        if (ctx->GetU64(2) != 0ul) {
        ctx->SetU64(3, ctx->GetU64(19));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns in register 2 the slot at index register 5 of the object in register 4, or the word
    /// at a fixed address when the index is negative, not below the length, or the slot is zero.
    /// </summary>
    public static unsafe void sub_0037F780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37F780u, ctx, ram)) return;
        var _cond = ctx->GetS64(5) < 0l;
        ctx->SetS32(3, 5439488);
        if (!_cond) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        // This is a signed comparison, so an index equal to the length falls through to the
        // fallback read.
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // A zero slot returns the same fallback word as an index that is out of range.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, 5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(3, 5439488);
        }
        // This fallback read is used for both a negative index and an index that is not below the
        // length.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Releases 48 bytes of stack and then runs sub_0037F7D0 with the same registers. There is no
    /// OnReturn here, because sub_0037F7D0 ends with its own.
    /// </summary>
    public static unsafe void sub_0037F7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37F7C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RecompiledFunctions.sub_0037F7D0(ctx, ram);
        return;
    }
    /// <summary>
    /// Updates the record pointer stored at the location in register 5, then passes each non-zero
    /// slot of the object in register 4 through sub_003A8AC8 and sub_003B37D8. sub_003B38C0
    /// receives register 6 between consecutive slots.
    /// </summary>
    public static unsafe void sub_0037F7D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37F7D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + 4136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 3667984ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_003B5168 receives the frame base and a fixed address, and the record pointer it
        // leaves at the frame base is used next.
        RecompiledFunctions.sub_003B5168(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The 16-bit counter at offset 0 of the new record is raised before the old record's
        // counter is lowered, so if both are the same record it cannot reach zero and be released
        // early.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), ((ushort)(ctx->GetU32(2))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Only the low 16 bits are tested, so a counter of 1 reaching 0 triggers the release,
        // while 0 wraps to 65535 and does not.
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        var _cond = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), ((ushort)(ctx->GetU32(2))));
        if (!_cond) {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3668044ul);
        // The release call gets the global word, the record and the 16-bit value at record + 4
        // plus 9.
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        RecompiledFunctions.sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The new record pointer replaces the old one at the location given in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(5));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        var _cond_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // This drops the count taken earlier, so the counter returns to the value it had when
        // sub_003B5168 returned.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), ((ushort)(ctx->GetU32(2))));
        if (!_cond_0) {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3668092ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        RecompiledFunctions.sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        // A length of zero or less skips the loop; register 16 is the slot index and starts at 0.
        var _cond_1 = ctx->GetS64(2) <= 0l;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond_1) {
        ctx->SetS32(19, 4849664);
        ctx->SetS32(22, 5439488);
        // Register 21 is register 19 minus 2520, and the wrapped addend used with register 19
        // below reaches the same address, so the counter read and raised belongs to the record
        // placed at the frame base.
        ctx->SetS32(21, ctx->GetS32(19) + -2520);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        while (true) {
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // An empty slot skips the handling but can still lead to the sub_003B38C0 call below.
        var _cond_2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294964776u));
        if (!_cond_2) {
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(21));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3668160ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 4294964776u, ((ushort)(ctx->GetU32(2))));
        // sub_003A8AC8 gets the slot value and the frame base, which holds the record whose
        // counter was just raised.
        RecompiledFunctions.sub_003A8AC8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3668172ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_003B37D8 gets the location from register 5 and the frame base.
        RecompiledFunctions.sub_003B37D8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        var _cond_3 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), ((ushort)(ctx->GetU32(2))));
        // The record now at the frame base has its counter lowered and is released at zero, using
        // the same 16-bit test and size rule as before.
        if (!_cond_3) {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940952u));
        ctx->SetU64(31, 3668212ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        RecompiledFunctions.sub_003AD7F8(ctx, ram);
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
        var _cond_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_003B38C0 runs only while the index is below length − 1. With a length of 3 it runs
        // after slots 0 and 1 but not after slot 2.
        if (!_cond_4) {
        ctx->SetU64(31, 3668240ul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        RecompiledFunctions.sub_003B38C0(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        // The length and the array pointer are read again on each pass, so changes made by the
        // calls are seen by the next step.
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        break;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        }
        }
        // Restores the registers saved by the prologue, closes the 144-byte frame and returns
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
