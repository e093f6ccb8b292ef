/*
 * Five routines run on a register context (`ctx`) and a byte array of emulated memory (`ram`),
 * taking their arguments in slots 4–6. Each routine first lets `RuntimeDispatcher.CheckEntry` cut
 * it short. Otherwise it builds a frame by lowering slot 29 and storing slot 31 there, then ends
 * by restoring both and passing slot 31 to `RuntimeDispatcher.OnReturn`. Three routines walk a
 * table of at most eight 24-byte entries that starts at offset 16 of the object in slot 4, making
 * one indirect call per entry. One routine calls only the first entry, and the last routine
 * forwards its object to `sub_001DFA00` with -95.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the entry table of the object in slot 4, calling through each entry at offsets 184/188
    /// and passing the caller's slots 5 and 6 along. After each call it runs `sub_001DF9F8` and
    /// `sub_001DFA00`, and it stops at a null entry, after eight entries, or when the second
    /// `sub_001DF9F8` call returns zero.
    /// </summary>
    public static void sub_002481B8(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry, so the routine returns before
        // touching the stack.
        if (RuntimeDispatcher.CheckEntry(0x002481B8, ctx, ram)) return;
        // The 128-byte frame holds slot 31 at offset 0 and slots 16–22 as 128-bit values at
        // offsets 16–112; the restore block at the end must read back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // Adding slot 0 (the zero register) makes a plain copy; the arguments are kept in slots
        // 17, 22 and 21 because slots 4–6 are reused as call arguments below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // The first `sub_001DFA00` call gets the untouched object in slot 4 and zero in slot 5.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002481F4);
        // Slot 20 counts the entries processed and drives the limit of eight.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00248200);
        // The second call passes the object again, with -99 in slot 5.
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        // The first entry's pointer sits at object+16; if it is zero, the loop is skipped
        // entirely.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 16));
        var __cond__0_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(17) + 16);
        if (!__cond__0_0)
        {
            // Slot 18 is the table base, slot 19 the byte offset and slot 16 the cursor; both
            // advance by 24, so slot 18 + slot 19 always equals slot 16.
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                // The entry's word at +12 points to a record whose signed halfword at +184 is
                // added to the entry pointer to form slot 4, and whose word at +188 is the call
                // target; e.g. entry 1000 with halfword 8 gives slot 4 = 1008.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 12));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 184));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 188));
                var __v = ctx->GetU32(3);
                ctx->SetU64(31, 0x0024823C);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__v, ctx, ram);
                ctx->SetU64(31, 0x00248244);
                // The entry pointer is reread from the table; `sub_001DF9F8`'s slot 2 result
                // becomes slot 5 for the `sub_001DFA00` call on the object.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00248250);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001DFA00(ctx, ram);
                ctx->SetU64(31, 0x00248258);
                // A zero result here ends the loop, but the counter in slot 20 is incremented
                // first, so that entry still counts.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DF9F8(ctx, ram);
                var __cond__1_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                if (__cond__1_0) break;
                // Example: after the first entry, the count is 1, the offset is 24 and the cursor
                // is base+24.
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                // Once the count reaches 8, the loop exits without reading a ninth entry.
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 8 ? 1 : 0));
                var __cond__1_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                if (__cond__1_1) break;
                // This computes the same address as the cursor in slot 16, and a null word there
                // marks the end of the table.
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(19));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // Restores the saved slots in the order they were saved, then releases the frame before
        // returning through slot 31.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls `sub_001DFA00` on the object with zero, then ensures the third argument passes
    /// `sub_00262BB0` (calling `sub_00262BE0` if it returns zero). It then calls every table entry
    /// through offsets 200/204 with the caller's slots 5 and 6, stopping at a null entry or after
    /// eight entries.
    /// </summary>
    public static void sub_002482A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002482A8, ctx, ram)) return;
        // 112-byte frame: slot 31 at offset 0, slots 16–21 at offsets 16–96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002482DC);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(31, 0x002482E4);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // `sub_00262BB0` receives the third argument; its slot 2 result chooses the branch below.
        sub_00262BB0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 16));
        }
        else
        {
            // Slot 5 is built in two steps: 4980736 + -28496 = 4952240, which goes to
            // `sub_00262BE0` with -1 in slot 6.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -28496);
            ctx->SetU64(31, 0x00248300);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            // Both branches end by loading the first entry pointer, so the loop test below sees
            // the same value either way.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 16));
        }
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        var __cond__2_0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Slot 4 = object+16, the table base, which moves into slot 16 when the table is not
        // empty.
        ctx->SetS32(4, ctx->GetS32(16) + 16);
        if (!__cond__2_0)
        {
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Slots 18 and 17 both start at 0 and grow by 24 together; slot 18 addresses the
            // termination check and slot 17 the next entry load.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                // Count and offsets are bumped before the call, so the limit test after the call
                // already includes this entry.
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 12));
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                // Same dispatch form as the first routine, but the halfword adjustment and target
                // come from +200 and +204.
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 200));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 204));
                var __v = ctx->GetU32(3);
                ctx->SetU64(31, 0x0024834C);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__v, ctx, ram);
                // After the eighth call, the count is 8 and the loop ends even if a ninth entry is
                // non-null.
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8 ? 1 : 0));
                var __cond__3_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(18));
                if (__cond__3_0) break;
                // A zero word at the next 24-byte entry ends the walk.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                var __cond__3_1 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
                if (__cond__3_1) break;
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls `sub_001DFA00` on the object with zero, then makes a single indirect call on the first
    /// table entry through offsets 208/212 with the caller's slot 5. It returns zero in slot 2 when
    /// that entry is null.
    /// </summary>
    public static void sub_00248388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248388, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002483A8);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // Slot 6 holds the first entry and is still that pointer when the indirect call runs.
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 16));
        var __cond__4_0 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!__cond__4_0)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 12));
            // The target comes from +212, and slot 4 becomes the entry pointer plus the signed
            // halfword at +208.
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 208));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 212));
            var __v = ctx->GetU32(2);
            ctx->SetU64(31, 0x002483C8);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // The callee's slot 2 is left in place as this routine's result.
            RuntimeDispatcher.CallIndirect(__v, ctx, ram);
        }
        else
        {
            // With an empty table, slot 2 is explicitly cleared so the caller sees zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Performs the same walk as `sub_002481B8` (start calls with zero and -99, per-entry
    /// `sub_001DF9F8`/`sub_001DFA00`, the same three exits). The differences: the dispatch uses
    /// offsets 216/220, the entry pointer lives in slot 6, and only the caller's slot 5 is
    /// forwarded.
    /// </summary>
    public static void sub_002483E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002483E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0024841C);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00248428);
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 16));
        var __cond__6_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(17) + 16);
        if (!__cond__6_0)
        {
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            // Slot 6 carries the current entry, so each indirect call also sees it in slot 6
            // rather than a caller argument.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 12));
                // The entry record's halfword at +216 adjusts slot 4, and its word at +220 is the
                // call target.
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 216));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 220));
                var __v = ctx->GetU32(3);
                ctx->SetU64(31, 0x00248460);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__v, ctx, ram);
                ctx->SetU64(31, 0x00248468);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00248474);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001DFA00(ctx, ram);
                ctx->SetU64(31, 0x0024847C);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DF9F8(ctx, ram);
                var __cond__7_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                // The same rule as above applies: the counter is bumped even when the second
                // `sub_001DF9F8` result ends the loop.
                if (__cond__7_0) break;
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 8 ? 1 : 0));
                var __cond__7_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                if (__cond__7_1) break;
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(19));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls `sub_001DFA00` with slot 4 exactly as received and -95 in slot 5. Slot 2 is not
    /// touched afterwards, so the callee's result passes straight through. The 16-byte frame only
    /// holds slot 31 across the call.
    /// </summary>
    public static void sub_002484C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002484C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002484D8);
        ctx->SetS32(5, -95);
        sub_001DFA00(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
