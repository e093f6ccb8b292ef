/*
 * Routines that run against a shared CpuContext register file and the ram buffer, with register 29
 * as the stack pointer, 31 as the return address, 4 to 7 as arguments, 2 as the result and
 * register 0 read as zero. Each routine first asks RuntimeDispatcher.CheckEntry whether the entry
 * is handled elsewhere and returns at once if so, and finishes through RuntimeDispatcher.OnReturn
 * with the return address. A routine that calls others saves register 31 and any of registers 16
 * to 18 it uses in its own stack frame and restores them before returning. Before each call,
 * register 31 is loaded with the guest address just past the call site; indirect calls fetch a
 * function pointer and a signed this-adjustment from a table reached through the object's first
 * word. Two increment/decrement pairs keep a counter at a fixed offset, and when the counter
 * reaches zero they call a table slot with argument 3.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Looks up a 16-byte entry by the 1-based index in argument 6 within an array found through a
    /// global object. It records the entry at argument 4 plus 24 and a count at plus 4, then feeds
    /// the sub-object at plus 8 to two follow-up calls. It returns 1 in register 2 on success and 0
    /// after clearing both fields.
    /// </summary>
    public static unsafe void sub_0025BAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BAA8, ctx, ram)) return;
        // The 64-byte frame holds the return address at offset 0 and registers 18, 17 and 16 at
        // offsets 16, 32 and 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, unchecked((int)0x00510000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Arguments 4, 5 and 6 move into registers 17, 18 and 16, so they survive the call to
        // sub_0021D8E8.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at a fixed global address is passed to sub_0021D8E8, and the field at plus 8 of
        // its result is the object whose array is searched.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-22884))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025BAD4UL);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        sub_0021D8E8(ctx, ram);
        // The index test is taken before register 2 is reused. An index of zero or below goes
        // straight to the clearing path.
        bool _cond12 = ctx->GetS64(16) <= 0L;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        bool _useEntry = false;
        if (!_cond12)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u)));
            { bool _cond14 = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); if (!_cond14){ ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-4)))); } }
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1UL : 0UL);
            // The entry is used only if the count is not less than the index. For example, a count
            // of 5 with index 3 passes, while index 6 falls through to the clearing path.
            _useEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + -1);
        }
        if (!_useEntry)
        {
            // Clearing path: the halfword at plus 4 and the word at plus 24 are zeroed and 0 is
            // returned.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4u, unchecked((ushort)ctx->GetU32(0)));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        }
        else
        {
            // Entries are 16 bytes, so the 1-based index 3 becomes index 2 and byte offset 32 from
            // the array base.
            ctx->SetS32(2, unchecked((int)(uint)(int)ctx->GetU32(2)<<4));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));
            // The entry's plus-4 field points to another array whose count sits at minus 4. A zero
            // pointer gives 0, and the count is stored truncated to 16 bits.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
            if (ctx->GetU64(2) == ctx->GetU64(0)){ ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else { ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-4)))); }
            // Register 16 now holds argument 4 plus 8, the sub-object given to both calls. The
            // first call also receives the original argument 5.
            ctx->SetS32(16, ctx->GetS32(17) + 8);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4u, unchecked((ushort)ctx->GetU32(2)));
            ctx->SetU64(31, 0x0025BB38UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0025C630(ctx, ram);
            // The entry address is read back from plus 24, because register 2 does not survive the
            // call. Its first halfword becomes the second argument to sub_0025C638.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025BB48UL);
            ctx->SetZ32(5, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            sub_0025C638(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Prepares the sub-object at argument 4 plus 8, then searches the same global array for a key
    /// taken from the record at argument 5. Like sub_0025BAA8, it stores the match at plus 24 and
    /// its nested count at plus 4, returning 1 if found and 0 if not.
    /// </summary>
    public static unsafe void sub_0025BB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BB68, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025BB88UL);
        ctx->SetS32(4, ctx->GetS32(17) + 8);
        sub_0025C5E0(ctx, ram);
        ctx->SetS32(3, unchecked((int)0x00510000));
        // The record's first word is passed as the second argument to sub_0021D8E8, along with the
        // global word.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetU64(31, 0x0025BB98UL);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-22884))));
        sub_0021D8E8(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u)));
        ctx->SetS32(2, ctx->GetS32(3) + 32);
        { bool _cond1 = ctx->GetU64(4) == ctx->GetU64(0); ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); if (!_cond1){ ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)-4)))); } }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // Count times 16 is the array's length in bytes, so register 5 becomes its end address.
        // For example, 3 entries starting at base B give B plus 48.
        ctx->SetS32(5, unchecked((int)(uint)(int)ctx->GetU32(5)<<4));
        ctx->SetZ32(6, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(31, 0x0025BBC4UL);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        // sub_0025DBB0 receives the array base, the end address, and the 16-bit key from the
        // record's plus-4 halfword; a zero result means no entry matched.
        sub_0025DBB0(ctx, ram);
        { bool _cond2 = ctx->GetU64(2) == ctx->GetU64(0); Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2)); if (!_cond2){ ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))); if (ctx->GetU64(2) == ctx->GetU64(0)){ ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else { ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-4)))); } Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4u, unchecked((ushort)ctx->GetU32(2))); ctx->SetS32(2, 1); } else { Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4u, unchecked((ushort)ctx->GetU32(0))); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns immediately without changing any register.
    /// </summary>
    public static unsafe void sub_0025BC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BC08, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// If argument 6 is a non-zero out-pointer and argument 5 equals either 1 or a fixed constant,
    /// calls the object's table slot at plus 20 and stores the object address through the
    /// out-pointer. It returns 1 in that case and 0 otherwise.
    /// </summary>
    public static unsafe void sub_0025BC10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BC10, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        { bool _cond5 = ctx->GetU64(17) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); if (!_cond5){ ctx->SetS32(2, 1); bool _found = true; if (ctx->GetU64(5) == ctx->GetU64(2)){ ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); } else { ctx->SetS32(2, unchecked((int)0xEBD80000u)); ctx->SetU64(2, ctx->GetU64(2) | 51892); if (ctx->GetU64(5) == ctx->GetU64(2)) { ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); } else { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); _found = false; } } if (_found){ ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u))); var calleeVA11 = ctx->GetU32(2); ctx->SetU64(31, 0x0025BC60UL); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(calleeVA11, ctx, ram); Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16)); ctx->SetS32(2, 1); } } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Adds one to the counter at argument plus 28 and leaves the new count in register 2.
    /// </summary>
    public static unsafe void sub_0025BC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BC80, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Counterpart of sub_0025BC80: it decrements the counter at plus 28 and writes it back.
    /// </summary>
    public static unsafe void sub_0025BC90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BC90, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        { bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, ctx->GetU32(2)); if (!_cond2){ { bool _cond3 = ctx->GetU64(6) == ctx->GetU64(0); ctx->SetS32(5, 3); if (!_cond3){ ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))); ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u))); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u))); var calleeVA4 = ctx->GetU32(3); ctx->SetU64(31, 0x0025BCC8UL); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(calleeVA4, ctx, ram); } } ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises the stack pointer by 128, then continues in sub_0025BCE0, which returns through
    /// whatever register 31 holds.
    /// </summary>
    public static unsafe void sub_0025BCD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BCD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        sub_0025BCE0(ctx, ram);
    }
    /// <summary>
    /// Calls the table slot at plus 52 of the object in argument 4, with this adjusted by the
    /// signed halfword at plus 48. Arguments 5 to 7 pass through unchanged.
    /// </summary>
    public static unsafe void sub_0025BCE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BCE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
        var calleeVA6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0025BCFCUL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(calleeVA6, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes argument 4 plus 24 to sub_00262BB0. If that returns non-zero, it calls sub_00262D98
    /// and returns 1; otherwise it returns 0 without the second call.
    /// </summary>
    public static unsafe void sub_0025BD08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BD08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(4) + 24);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025BD28UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00262BB0(ctx, ram);
        { bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); if (!_cond1){ ctx->SetU64(31, 0x0025BD38UL); ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); sub_00262D98(ctx, ram); ctx->SetS32(2, 1); } else { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00262D98 with argument 4 plus 24 first and argument 5 unchanged, then returns 1
    /// regardless of the callee's result.
    /// </summary>
    public static unsafe void sub_0025BD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BD58, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025BD68UL);
        ctx->SetS32(4, ctx->GetS32(4) + 24);
        sub_00262D98(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same logic as sub_0025BC10, differing only in the return address loaded before the indirect
    /// call.
    /// </summary>
    public static unsafe void sub_0025BD78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BD78, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        { bool _cond5 = ctx->GetU64(17) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); if (!_cond5){ ctx->SetS32(2, 1); bool _found = true; if (ctx->GetU64(5) == ctx->GetU64(2)){ ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); } else { ctx->SetS32(2, unchecked((int)0xEBD80000u)); ctx->SetU64(2, ctx->GetU64(2) | 51892); if (ctx->GetU64(5) == ctx->GetU64(2)) { ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); } else { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); _found = false; } } if (_found){ ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u))); var calleeVA10 = ctx->GetU32(2); ctx->SetU64(31, 0x0025BDC8UL); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(calleeVA10, ctx, ram); Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16)); ctx->SetS32(2, 1); } } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Adds one to the counter at argument plus 96 and leaves the new count in register 2.
    /// </summary>
    public static unsafe void sub_0025BDE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BDE8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96u)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Decrement counterpart for the plus-96 counter, using the same plus-112 and plus-116 table
    /// slot as sub_0025BC90 when it reaches zero.
    /// </summary>
    public static unsafe void sub_0025BDF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BDF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        { bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 96u, ctx->GetU32(2)); if (!_cond2){ { bool _cond3 = ctx->GetU64(6) == ctx->GetU64(0); ctx->SetS32(5, 3); if (!_cond3){ ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))); ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u))); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u))); var calleeVA4 = ctx->GetU32(3); ctx->SetU64(31, 0x0025BE30UL); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(calleeVA4, ctx, ram); } } ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0025C5C8 with argument 4 and argument 5 advanced by 88, then returns argument 4 in
    /// register 2. Register 16 keeps argument 4 across the call.
    /// </summary>
    public static unsafe void sub_0025BE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BE40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, ctx->GetS32(5) + 88);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025BE58UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0025C5C8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the constant 8 in register 2.
    /// </summary>
    public static unsafe void sub_0025BE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BE70, ctx, ram)) return;
        ctx->SetS32(2, 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the constant 2 in register 2.
    /// </summary>
    public static unsafe void sub_0025BE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025BE78, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
