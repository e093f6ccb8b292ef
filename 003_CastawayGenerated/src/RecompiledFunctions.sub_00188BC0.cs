/*
 * Returns 0 or 1 in register 2 after checking up to two table entries. Two function pointers in
 * the structure passed in register 5 each report a 16-bit index into stack slots. Each index picks
 * a pointer from a table reached through register 4. For each non-null entry, a getter taken from
 * the structure at offset 0x18 returns a pointer to two 12-byte records. The result becomes 1 if a
 * float in them is below the entry's float at 0x12C. A negative first status returns 1 at once.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x188BC0</summary>
    public static unsafe void sub_00188BC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // entirely and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x188BC0, ctx, ram)) return;
        // Builds a 0xA0-byte frame. Registers 16 to 21 are saved as 128-bit values and the return
        // address as 64 bits. They are restored from the same offsets at the end, so these offsets
        // must stay in step with the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) - 0xa0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
        // Keeps both arguments in saved registers across the indirect calls: register 16 holds the
        // base used to find the table, and register 17 holds the structure.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
        // Register 21 is the 0/1 result flag that the loop may set; it starts at 0.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU64(31));
        // A zero pointer at structure offset 0x34 means there is no first callback; both output
        // halfwords are then zeroed instead.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
        var bVal = ctx->GetU64(2) == ctx->GetU64(0);
        // Clears the second output halfword at sp+4 before any callback can fill it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x4, (ushort)ctx->GetU32(0));
        if (!bVal)
        {
            // Calls the first callback with the word at offset 0x40, zero, and the stack addresses
            // sp and sp+2 as its two 16-bit outputs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            var target = ctx->GetU32(2);
            ctx->SetU64(31, 0x188C0CUL);
            ctx->SetS32(7, ctx->GetS32(29) + 0x2);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The signed status at sp decides the next branch, and the halfword at sp+2 becomes
            // the first index.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x2, (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        }
        // The sign is tested on the sign-extended status before register 2 is reloaded with the
        // index, so a negative status returns 1 without touching the table.
        var notNegative = ctx->GetS64(2) >= 0L;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2));
        if (!notNegative)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            // Shifting the 16-bit index into the upper half makes the signed test accept only 1 to
            // 0x7FFF. For example, 5 gives 0x50000 and goes on. Both 0 and 0x8000 (which becomes
            // 0x80000000, negative) return 0.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            var notPositive = ctx->GetS64(2) <= 0L;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notPositive)
            {
                // A zero word at structure offset 0x20 skips the second lookup, so the loop runs
                // once. The preset 0x20000 is the value the loop later ORs with 0x8000.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20));
                var enterLoop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x20000);
                if (!enterLoop)
                {
                    // The second callback at offset 0x38 is called with the word at offset 0x3C
                    // and writes its index to sp+4. Register 7 is set before the branch, but only
                    // the call uses it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38));
                    var noCallback = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(7, ctx->GetS32(29) + 0x4);
                    if (!noCallback)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x3c));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        var callback = ctx->GetU32(2);
                        ctx->SetU64(31, 0x188C64UL);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x4));
                    }
                    else
                    {
                        // Without a second callback, both slots get 0xFFFF. That shifts to a
                        // negative value, so the function returns 0.
                        ctx->SetS32(2, -1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x4, (ushort)ctx->GetU32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x4));
                    }
                    // The same 1 to 0x7FFF rule as the first index decides whether the loop runs;
                    // otherwise the result is 0.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    enterLoop = ctx->GetS64(2) > 0L;
                    ctx->SetS32(2, 0x20000);
                    if (!enterLoop)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                if (enterLoop)
                {
                    // Register 18 counts iterations, and register 20 is the structure address plus
                    // 4, the base for the getter argument.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) | 0x8000UL);
                    ctx->SetS32(20, ctx->GetS32(17) + 0x4);
                    // Register 19 is the base plus 0x28000, so the table pointer is read from
                    // base+0x2B64C.
                    ctx->SetS32(19, ctx->GetS32(16) + ctx->GetS32(2));
                    bool again;
                    do
                    {
                        // The first pass uses the index at sp+2. The second pass uses sp+4 only
                        // while structure offset 0x20 is still nonzero; otherwise it returns the
                        // flag gathered so far.
                        if (ctx->GetU64(18) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20));
                            var stop = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x4));
                            if (stop)
                            {
                                ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                                break;
                            }
                        }
                        else
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x2));
                        }
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        // Each table slot is 4 bytes, so index 3 reads the pointer at table+12.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x364c));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // A null entry returns 0, even if the first pass had already set the flag.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        var isNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (isNull) break;
                        // The getter and its argument offset both come from the object pointed to
                        // at structure offset 0x18. The argument is the structure address plus 4
                        // plus the signed halfword at object offset 0x20.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x18));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
                        var getter = ctx->GetU32(2);
                        ctx->SetU64(31, 0x188CF4UL);
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(getter, ctx, ram);
                        // Each left/right pair copies 8 bytes that need not be 8-byte aligned.
                        // Together with the following word, this copies 12-byte records from the
                        // returned pointer, offsets 0 and 0xC, to sp+0x10 and sp+0x1C.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x17);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x10);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x13);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0xc);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x1c);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetU32(4));
                        // The comparison uses the entry's float at 0x12C and the last word of the
                        // second record (returned offset 0x14).
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x12c));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
                        // The flag is only ever set, never cleared. So if the record value is
                        // below the entry's value in either pass, the result is 1.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(21, 1);
                        }
                        // The loop stops after at most two passes; register 2 always carries the
                        // current flag as the return value.
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
                        again = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    } while (again);
                }
            }
        }
        // Restores the saved registers in the reverse of the prologue layout, then pops the frame
        // before returning through the saved address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetS32(29, ctx->GetS32(29) + 0xa0);
        // The dispatcher receives the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
