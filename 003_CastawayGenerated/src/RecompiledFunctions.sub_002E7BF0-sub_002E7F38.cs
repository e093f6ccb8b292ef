/*
 * Each method runs one guest routine against a CpuContext register file and a guest RAM block.
 * Register 29 serves as the stack pointer, register 31 as the return address and register 0 as the
 * zero source for copies, and results travel back in register 2. Every method first lets
 * RuntimeDispatcher.CheckEntry skip its body, and at the end restores what its frame saved and
 * passes register 31 to RuntimeDispatcher.OnReturn. sub_002E7BF0 hands a nonzero field to two
 * calls and then clears it, and sub_002E7C48 scans a counted index range for an element whose word
 * at +48 matches a key. Five methods from sub_002E7CD8 to sub_002E7EB8 share one body that picks a
 * target from a record and calls it indirectly. sub_002E7F38 threads one returned pointer through
 * a chain of calls and returns a second pointer requested with a size derived from their result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4. If the word at object+148 is nonzero, that word goes
    /// to sub_003078A8 as the second argument, alongside a word from a fixed table. The field is
    /// then zeroed and sub_002776C8 is called with another table word, 76 and 0. A zero field skips
    /// both calls, so nothing outside the frame changes.
    /// </summary>
    public static unsafe void sub_002E7BF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry the method returns before any stack or register
        // change, so the frame setup must stay after this check.
        if (RuntimeDispatcher.CheckEntry(0x002e7bf0, ctx, ram))
        {
            return;
        }

        // Reserves 48 bytes. Registers 17 and 16 go in 16-byte slots at +16 and +32 and register
        // 31 in the 8 bytes at +0, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 keeps the incoming object pointer because register 4 is reused for call
        // arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
        var cond0 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 16 gets the fixed base on both paths; it is restored from the frame before
        // returning, so on the zero path this load has no lasting effect.
        ctx->SetS32(16, 5308416);
        if (!cond0)
        {
            // Base plus 19760 addresses a table whose words at +364 and +496 become the first
            // arguments of the two calls.
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            // Register 31 is set before each call so the callee's OnReturn has an address; this
            // method itself returns with the copy saved at entry.
            ctx->SetU64(31, 3046428u);
            // Register 5 still holds the nonzero field value, so it reaches sub_003078A8 as the
            // second argument.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u)));
            sub_003078A8(ctx, ram);
            // The field is cleared only after the first call, so sub_003078A8 still finds it set
            // in memory, and a later invocation with the same object skips the block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
            ctx->SetS32(5, 76);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3046448u);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u)));
            sub_002776C8(ctx, ram);
        }

        // Restores in reverse of the prologue and pops the 48 bytes before returning through the
        // saved register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the object in register 5 for an element whose word at +48 equals the key in
    /// register 6. The count is the word at object+1312 minus the word at object+1308 (540 plus 772
    /// and 768). For each index from 0 to count-1 it calls sub_001DCB40(object, index, 1) and tests
    /// the returned pointer. Register 2 ends as the first matching pointer, or 0 when none match or
    /// the count is zero or negative.
    /// </summary>
    public static unsafe void sub_002E7C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7c48, ctx, ram))
        {
            return;
        }

        // Frame of 80 bytes saving registers 16 to 19 and 31, because the loop keeps its state in
        // registers 16 to 19 across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(18) + 540);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 16 is the loop index and starts at 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772u)));
        ctx->SetS32(17, ctx->GetS32(3) - ctx->GetS32(4));
        // A count of zero or less skips the loop; for example words 10 and 13 give count 3 and
        // indices 0, 1 and 2.
        var cond0 = ctx->GetS64(17) <= 0;
        // The key moves to register 19, which the prologue saved, so it survives the calls inside
        // the loop.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        var found = false;
        if (!cond0)
        {
            // Register 4 is reloaded with the object before every call because the callee may
            // overwrite it.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3046548u);
                ctx->SetS32(6, 1);
                sub_001DCB40(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u)));
                var cond1 = !(ctx->GetU64(2) == ctx->GetU64(19));
                // The index advances before the match test resolves; on a match the incremented
                // value is dropped when register 16 is restored.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if (!cond1)
                {
                    // On a match register 2 is replaced by the element pointer, which becomes the
                    // return value.
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    found = true;
                    break;
                }
                // Signed compare of the next index with the count ends the loop once index count-1
                // has been tested.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1u : 0u);
                var cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!cond3)
                {
                    break;
                }
            }
        }

        // Both the empty-range path and the exhausted loop reach here and return 0.
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a record from register 4: a signed 16-bit value at +0, a signed 16-bit index at +2, a
    /// word at +4 and a base word at +8. With a negative index the target is the word at +4 and the
    /// adjustment is the short at +0. Otherwise the word at base plus the short at +4 is a table
    /// address, and an eight-byte entry ending at table + index*8 supplies a short added to the
    /// record's short at +0 and the target word at its offset 4. The target is then called with
    /// register 4 set to base plus the adjustment.
    /// </summary>
    public static unsafe void sub_002E7CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7cd8, ctx, ram))
        {
            return;
        }

        // The 32-byte frame holds register 31 at +16; offsets 0 to 7 receive the copied table
        // entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
        var cond0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        if (!cond0)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
            // Index times 8 marks the end of the entry; for example index 3 with table 0x1000
            // gives 0x1018, so the bytes 0x1010 to 0x1017 are used and index 1 names the first
            // entry.
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The load pair addresses bytes addr-1 and addr-8 of one eight-byte span and the store
            // pair writes it to the frame at offsets 7 and 0; the two fields are then read back
            // from that frame copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        }

        // The sign test is repeated with register 7 unchanged, so it always takes the same branch
        // as the first one.
        var cond2 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!cond2)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Negative index: the adjustment is only the record's short at +0.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        // The target is captured before registers 31 and 4 are overwritten; register 2 as the
        // callee leaves it is what this method returns.
        var target0 = ctx->GetU32(3);
        ctx->SetU64(31, 3046720u);
        // Example: base 0x2000 with adjustment -16 passes 0x1FF0 in register 4.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and indirect call as sub_002E7CD8, with registers 7, 8 and 9 holding the record,
    /// index and base, and its own value for register 31.
    /// </summary>
    public static unsafe void sub_002E7D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7d50, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u)));
        var cond0 = ctx->GetS64(8) < 0;
        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
        if (!cond0)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u)));
            // Shifting by 3 scales the index by the eight-byte entry size.
            ctx->SetS32(3, unchecked((int)ctx->GetU32(8) << 3));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
        }

        var cond2 = ctx->GetS64(8) < 0;
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
        if (!cond2)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        var target0 = ctx->GetU32(3);
        ctx->SetU64(31, 3046840u);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and indirect call as sub_002E7CD8, with the same registers and its own value for
    /// register 31.
    /// </summary>
    public static unsafe void sub_002E7DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7dc8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
        var cond0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        if (!cond0)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        }

        var cond2 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!cond2)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        var target0 = ctx->GetU32(3);
        ctx->SetU64(31, 3046960u);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and indirect call as sub_002E7CD8, with registers 5, 6 and 7 holding the record,
    /// index and base.
    /// </summary>
    public static unsafe void sub_002E7E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7e40, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)));
        var cond0 = ctx->GetS64(6) < 0;
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
        if (!cond0)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(6) << 3));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
        }

        var cond2 = ctx->GetS64(6) < 0;
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        if (!cond2)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        var target0 = ctx->GetU32(3);
        ctx->SetU64(31, 3047080u);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and indirect call as sub_002E7CD8, using registers 6, 7 and 8 and its own value
    /// for register 31.
    /// </summary>
    public static unsafe void sub_002E7EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7eb8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
        var cond0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        if (!cond0)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        }

        var cond2 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!cond2)
        {
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        var target0 = ctx->GetU32(3);
        ctx->SetU64(31, 3047200u);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Apart from the dispatcher check it returns at once to register 31, leaving registers and
    /// memory as the caller had them.
    /// </summary>
    public static unsafe void sub_002E7F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7f30, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047CD78 with the frame base in register 4, 8 in register 6 and register 5 as the
    /// caller left it, then stores a zero byte at frame+8. It passes 8192 to sub_00344028, keeps
    /// the returned pointer p and writes a 16-bit zero at p. Next p goes to sub_003DFC40,
    /// sub_002753B8 and twice more to sub_003DFC40. The last result n gives (n+1)*2 for a second
    /// sub_00344028 call, so n = 5 gives 12. That pointer and p go to sub_003DFCA0, p goes to
    /// sub_00344060, and the second pointer is returned.
    /// </summary>
    public static unsafe void sub_002E7F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002e7f38, ctx, ram))
        {
            return;
        }

        // A 304-byte frame with register 16 at +288, register 17 at +272 and register 31 at +256;
        // the bytes below +256 serve as scratch for the first call.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        ctx->SetS32(6, 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        ctx->SetU64(31, 3047252u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047CD78(ctx, ram);
        // The zero byte lands just past the eight bytes given by register 6.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 8u, unchecked((byte)ctx->GetU32(0)));
        ctx->SetU64(31, 3047264u);
        ctx->SetS32(4, 8192);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 16 keeps p across the calls because the prologue saved it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), unchecked((ushort)ctx->GetU32(0)));
        ctx->SetU64(31, 3047280u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3047288u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3047296u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3047304u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // Only the final sub_003DFC40 result feeds the size; earlier register 2 values are
        // overwritten by later calls.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3047316u);
        ctx->SetS32(4, unchecked((int)ctx->GetU32(2)) << 1);
        sub_00344028(ctx, ram);
        // Register 17 holds the second pointer so it survives the two calls below and becomes the
        // return value.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3047332u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Argument order: second pointer in register 4, p in register 5.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3047340u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
