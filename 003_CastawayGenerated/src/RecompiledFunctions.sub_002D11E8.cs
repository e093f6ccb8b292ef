/*
 * Fills a guest-memory structure whose address arrives in register 4, then returns that address in
 * register 2. It clears the structure's fields and builds five 16-byte records at offsets 40
 * through 104. It links in nine shared pointers held in 32-bit global slots based at 4784128,
 * creating each one on first use. It then makes a long run of calls that pass those pointers and
 * records. All state lives in the guest registers in ctx and the guest memory in ram: register 29
 * is the stack pointer and register 31 the return address. Register 18 holds the structure address
 * throughout and is never reloaded after a call, so every callee must leave it intact.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes all input through ctx and ram. Arguments and results travel in guest registers, with
    /// register 4 carrying the structure address in and register 2 carrying it back out.
    /// </summary>
    public static unsafe void sub_002D11E8(CpuContext* ctx, byte* ram)
{
    // 2953704 is the hexadecimal value 2D11E8 from this method's name. When CheckEntry returns
    // true the whole body is skipped, including the frame setup below.
    if (RuntimeDispatcher.CheckEntry(2953704U, ctx, ram)) return;
    // Opens a 640-byte frame, and the same amount is added back just before returning. Offsets 0
    // to 63 hold scratch records and buffers, and 576 to 639 hold the saved registers.
    ctx->SetS32(29, ctx->GetS32(29) + ((int)-640));
    ctx->SetS32(3, 5046272);
    // Registers 16, 17 and 18 are saved as full 128-bit values and register 31 as 64 bits, because
    // the body uses all four as scratch. The epilogue reads them back from these same offsets.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)592), ctx->GetVec(18));
    ctx->SetS32(3, ctx->GetS32(3) + ((int)13664));
    // Register 18 now keeps the incoming structure address. Adding register 0, which is always
    // zero, is a plain copy. Every structure offset written below is relative to this value.
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)624), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)608), ctx->GetVec(17));
    // Argument for sub_0027CA40. The stores in between don't touch register 4, so it still holds
    // address+136 when the call runs.
    ctx->SetS32(4, ctx->GetS32(18) + ((int)136));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)((int)576), ctx->GetU64(31));
    // Clears the 32-bit fields at offsets 0 through 24 and at every multiple of 8 from 40 to 128.
    // The zeros at 40 to 112 are overwritten later by the record copies.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)4), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)8), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)12), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)16), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)20), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)24), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)48), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)40), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)64), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)56), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)80), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)72), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)96), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)88), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)112), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)104), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)120), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)128), ctx->GetU32(0));
    // Register 31 is reloaded before each call. That overwrite is why the caller's register 31 was
    // saved at entry, since OnReturn needs it.
    ctx->SetU64(31, 2953824UL);
    // Offset 132 receives 5046272+13664, the value built in register 3 at the start.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)132), ctx->GetU32(3));
    sub_0027CA40(ctx, ram);
    // Clears offsets 160 to 184 in 4-byte steps. sub_002E9378 then receives address+192 in
    // register 4.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)160), ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(18) + ((int)192));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)164), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)168), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)172), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)176), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)180), ctx->GetU32(0));
    ctx->SetU64(31, 2953860UL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)184), ctx->GetU32(0));
    sub_002E9378(ctx, ram);
    // Prepares the head of the first of five records. Each LoadDoubleLeft/LoadDoubleRight pair
    // reads 8 bytes into one register without needing 8-byte alignment, and the matching store
    // pair writes them out. Together these four lines copy 8 bytes from 5046272+5392 to stack+16.
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, 3014656);
    ctx->SetS32(7, ctx->GetS32(2) + ((int)5392));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)16));
    // Register 16 keeps stack+16 as the source argument for the copy call in records 1, 3, 4 and
    // 5. Record 2 uses stack+32 from register 5 instead.
    ctx->SetS32(16, ctx->GetS32(29) + ((int)16));
    // Register 17 holds the word that ends up at offset 12 of each record. It is 3014656+22544
    // here and grows by 120 for each later record: 22664, 22784, 22904 and 23024.
    ctx->SetS32(17, ctx->GetS32(3) + ((int)22544));
    // This pattern repeats five times. The stack word at 8 always gets the structure address, and
    // the word at 12 always gets register 17. If the address is nonzero, sub_00463750 is called
    // with stack+0, the source address and 8 to fill the first 8 bytes. If the address is zero,
    // only the word at stack+0 is cleared.
    bool cond0 = ctx->GetU64(18) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)8), ctx->GetU32(18));
    if (!cond0)
    {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2953920UL);
        ctx->SetS32(6, ((int)8));
        sub_00463750(ctx, ram);
        // delaySlot0 is always 1, so cond0 becomes false and the zero-address block below is
        // skipped after the call. That block runs only when register 18 was zero to begin with.
        int delaySlot0 = ((int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
        cond0 = delaySlot0 == 0;
    }
    if (cond0)
    {
        // On the zero-address path only the low 4 bytes of the 8-byte head are written. Stack
        // bytes 4 to 7 are left as they were.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
    }
    ctx->SetS32(2, 3014656);
    ctx->SetS32(3, 5046272);
    // Register 17 is advanced for the next record before this one is copied out. This is harmless
    // because its value for the current record already sits at stack+12.
    ctx->SetS32(17, ctx->GetS32(2) + ((int)22664));
    // Copies the 16-byte stack record (head at 0..7, address at 8, register 17 value at 12) into
    // the structure at offsets 40 to 55.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)15));
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + (uint)((int)47));
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + (uint)((int)40));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)55));
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)48));
    // Register 5 becomes stack+32 and is not reset inside the second block. That block's call
    // therefore reads its source bytes from stack+32, not stack+16.
    ctx->SetS32(5, ctx->GetS32(29) + ((int)32));
    // The second record's head is 8 bytes from 5046272+5400, copied to stack+32.
    ctx->SetS32(6, ctx->GetS32(3) + ((int)5400));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)39));
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)32));
    bool cond1 = ctx->GetU64(18) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)8), ctx->GetU32(18));
    if (!cond1)
    {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2954024UL);
        ctx->SetS32(6, ((int)8));
        sub_00463750(ctx, ram);
        int delaySlot1 = ((int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
        cond1 = delaySlot1 == 0;
    }
    if (cond1)
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
    }
    // The second record lands at structure offsets 56 to 71, and register 17 moves to
    // 3014656+22784 for the third.
    ctx->SetS32(2, 3014656);
    ctx->SetS32(3, 5046272);
    ctx->SetS32(17, ctx->GetS32(2) + ((int)22784));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)15));
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + (uint)((int)63));
    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + (uint)((int)56));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + (uint)((int)71));
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + (uint)((int)64));
    // The third record's head comes from 5046272+5408 and goes back to stack+16, which register 16
    // still points at.
    ctx->SetS32(2, ctx->GetS32(3) + ((int)5408));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)((int)23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)((int)16));
    bool cond2 = ctx->GetU64(18) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)8), ctx->GetU32(18));
    if (!cond2)
    {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2954128UL);
        ctx->SetS32(6, ((int)8));
        sub_00463750(ctx, ram);
        int delaySlot2 = ((int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
        cond2 = delaySlot2 == 0;
    }
    if (cond2)
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
    }
    // The third record lands at offsets 72 to 87. The fourth head comes from 5046272+5416, and
    // register 17 becomes 3014656+22904.
    ctx->SetS32(2, 3014656);
    ctx->SetS32(3, 5046272);
    ctx->SetS32(17, ctx->GetS32(2) + ((int)22904));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)((int)15));
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)((int)8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)79));
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)72));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + (uint)((int)87));
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + (uint)((int)80));
    ctx->SetS32(5, ctx->GetS32(3) + ((int)5416));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)((int)16));
    bool cond3 = ctx->GetU64(18) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)8), ctx->GetU32(18));
    if (!cond3)
    {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2954232UL);
        ctx->SetS32(6, ((int)8));
        sub_00463750(ctx, ram);
        int delaySlot3 = ((int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
        cond3 = delaySlot3 == 0;
    }
    if (cond3)
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
    }
    // The fourth record lands at offsets 88 to 103. The fifth head is read from 5046272-1416 into
    // register 5 and staged at stack+16.
    ctx->SetS32(3, 5046272);
    ctx->SetS32(2, 3014656);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)((int)15));
    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + (uint)((int)8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + (uint)((int)95));
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + (uint)((int)88));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + (uint)((int)103));
    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + (uint)((int)96));
    ctx->SetS32(17, ctx->GetS32(2) + ((int)23024));
    ctx->SetS32(8, ctx->GetS32(3) + ((int)-1416));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)((int)23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)((int)16));
    bool cond4 = ctx->GetU64(18) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)8), ctx->GetU32(18));
    if (!cond4)
    {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2954336UL);
        ctx->SetS32(6, ((int)8));
        sub_00463750(ctx, ram);
        int delaySlot4 = ((int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
        cond4 = delaySlot4 == 0;
    }
    if (cond4)
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)12), ctx->GetU32(17));
    }
    // The fifth record lands at offsets 104 to 119. Offset 124 then receives 5046272+5424, and
    // register 16 switches to the slot base 4784128.
    ctx->SetS32(2, 5046272);
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, ctx->GetS32(2) + ((int)5424));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)((int)7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)15));
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)((int)8));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + (uint)((int)111));
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + (uint)((int)104));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)119));
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + (uint)((int)112));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)124), ctx->GetU32(2));
    // A zero slot is filled on first use. sub_003C03B0 is called with a count in register 4 (16
    // here), its register 2 result is passed to a second routine, and that routine's result is
    // stored into the slot. Later runs find the slot nonzero and reuse its value.
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10544)));
    // When the slot is already set, register 3 already holds the value that goes to offset 4.
    if (ctx->GetU64(3) != ctx->GetU64(0))
    {
        ctx->SetS32(16, 4784128);
    }
    else
    {
        ctx->SetU64(31, 2954420UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954428UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B220(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10544), ctx->GetU32(2));
        ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10544)));
        // Register 16 is set to 4784128 on both paths, so the base is in place for the next
        // lookup.
        ctx->SetS32(16, 4784128);
    }
    // Each slot value lands in the structure one step later. Slot 10544 goes to offset 4, 10548 to
    // 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to 24, 10520 to 28, 10524 to 32 and 10540 to
    // 36.
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10548)));
    bool cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
    // cond5 is true when slot 10548 is already set, and only a zero slot enters the block. The
    // store to offset 4 sits between the test and the branch but runs on both paths.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)4), ctx->GetU32(3));
    if (!cond5)
    {
        ctx->SetU64(31, 2954460UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954468UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B500(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10548), ctx->GetU32(2));
    }
    // The slot is reread after the optional fill, so register 3 carries the stored value either
    // way.
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10548)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10552)));
    bool cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)8), ctx->GetU32(3));
    if (!cond6)
    {
        ctx->SetU64(31, 2954500UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954508UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B8D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10552), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10552)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)12096)));
    bool cond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)12), ctx->GetU32(3));
    if (!cond7)
    {
        ctx->SetU64(31, 2954540UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954548UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280568(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)12096), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)12096)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10560)));
    bool cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)16), ctx->GetU32(3));
    if (!cond8)
    {
        ctx->SetU64(31, 2954580UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954588UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027C2A8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10560), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10560)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)12100)));
    bool cond9 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)20), ctx->GetU32(3));
    if (!cond9)
    {
        ctx->SetU64(31, 2954620UL);
        ctx->SetS32(4, ((int)16));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954628UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280950(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)12100), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)12100)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10520)));
    bool cond10 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)24), ctx->GetU32(3));
    // Slot 10520 passes 20 in register 4 instead of 16. Slot 10524 below passes 32 and slot 10540
    // passes 140, each paired with its own second routine.
    if (!cond10)
    {
        ctx->SetU64(31, 2954660UL);
        ctx->SetS32(4, ((int)20));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954668UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027A020(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10520), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10520)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10524)));
    bool cond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)28), ctx->GetU32(3));
    if (!cond11)
    {
        ctx->SetU64(31, 2954700UL);
        ctx->SetS32(4, ((int)32));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954708UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00272B68(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10524), ctx->GetU32(2));
    }
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10524)));
    ctx->SetS32(16, 4784128);
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10540)));
    bool cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)32), ctx->GetU32(3));
    if (!cond12)
    {
        ctx->SetU64(31, 2954740UL);
        ctx->SetS32(4, ((int)140));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2954748UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)((int)10540), ctx->GetU32(2));
    }
    // Slot 10540's value goes into register 4 and lands at offset 36. Offset 0 is then set to 1,
    // and the later blocks test that word before each call.
    ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)((int)10540)));
    ctx->SetS32(2, ((int)1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
    // Register 4 becomes 1 when either the word at offset 96 or the word at offset 88 is nonzero,
    // with 96 checked first. For example, 0 at 96 and 7 at 88 gives 1, while zeros at both give 0.
    // Register 6 keeps address+88 for the call below.
    ctx->SetS32(3, ctx->GetS32(18) + ((int)88));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)((int)36), ctx->GetU32(4));
    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)((int)8)));
    bool cond13 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    if (!cond13)
    {
        ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)88)));
        cond13 = ctx->GetU64(2) != ctx->GetU64(0);
    }
    if (cond13)
    {
        ctx->SetS32(4, ((int)1));
    }
    bool cond14 = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetS32(2, 5046272);
    // When the flag is set, sub_002806D8 gets the offset-16 pointer in register 4, 75 in register
    // 5, address+88 in register 6 and the offset-124 value in register 7.
    if (!cond14)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)16)));
        ctx->SetS32(5, ((int)75));
        ctx->SetU64(31, 2954828UL);
        ctx->SetS32(7, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)124)));
        sub_002806D8(ctx, ram);
        ctx->SetS32(2, 5046272);
    }
    // Each block below rereads the word at offset 0 and skips its call when it is zero, so a
    // callee that clears that word stops the rest of the run. Register 2 is reset to 5046272
    // before each block, since the previous call may have left a result there. Register 5 then
    // points at a different entry each time: 5440, 5456, 5480 and so on.
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond15 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5440));
    if (!cond15)
    {
        // Six calls to sub_0027B380 share the offset-4 pointer and the record at offset 40. They
        // differ only in the entry passed in register 5.
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954856UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond16 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5456));
    if (!cond16)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954884UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond17 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5480));
    if (!cond17)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954912UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond18 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5496));
    if (!cond18)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954940UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond19 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5520));
    if (!cond19)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954968UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond20 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5544));
    if (!cond20)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)4)));
        ctx->SetU64(31, 2954996UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)40));
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond21 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5568));
    if (!cond21)
    {
        // The next ten calls go to sub_0027B660 and pair the offset-8 pointer with the record at
        // offset 56.
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955024UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond22 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5584));
    if (!cond22)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955052UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond23 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5600));
    if (!cond23)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955080UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond24 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5624));
    if (!cond24)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955108UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond25 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5648));
    if (!cond25)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955136UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond26 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5664));
    if (!cond26)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955164UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond27 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5680));
    if (!cond27)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955192UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond28 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5696));
    if (!cond28)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955220UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond29 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5712));
    if (!cond29)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955248UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond30 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5720));
    if (!cond30)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)8)));
        ctx->SetU64(31, 2955276UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)56));
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond31 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5736));
    if (!cond31)
    {
        // Two calls to sub_0027BA38 pair the offset-12 pointer with the record at offset 72.
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)12)));
        ctx->SetU64(31, 2955304UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)72));
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond32 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5752));
    if (!cond32)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)12)));
        ctx->SetU64(31, 2955332UL);
        ctx->SetS32(6, ctx->GetS32(18) + ((int)72));
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond33 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5768));
    if (!cond33)
    {
        // The three blocks starting here also require the offset-28 pointer to be nonzero. When it
        // is, sub_0027A1D0 gets that pointer, the current entry in register 5, a 32-bit constant
        // in register 6, the offset-124 value in register 7 and zero in register 8.
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)28)));
        bool cond34 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 1464729600);
        if (!cond34)
        {
            ctx->SetS32(7, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)124)));
            // Register 6's constant is built in two steps: the upper part is set on the line
            // above, then the low 16 bits are ORed in.
            ctx->SetU64(6, ctx->GetU64(6) | ((int)40170));
            ctx->SetU64(31, 2955376UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
    }
    ctx->SetS32(2, 5046272);
    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    bool cond35 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5784));
    // cond36 starts false, so the reload block below runs both when offset 0 was zero and when the
    // call was made. It is skipped only when offset 0 is nonzero and offset 28 is zero. In that
    // case register 3 still holds the offset-0 word read just above, so the next test sees the
    // same value either way.
    bool cond36 = false;
    if (!cond35)
    {
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)28)));
        cond36 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!cond36)
        {
            ctx->SetS32(6, -1306918912);
            ctx->SetS32(7, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)124)));
            ctx->SetU64(6, ctx->GetU64(6) | ((int)42924));
            ctx->SetU64(31, 2955424UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
    }
    if (!cond36)
    {
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
    }
    bool cond37 = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(5, ctx->GetS32(2) + ((int)5808));
    bool cond38 = false;
    if (!cond37)
    {
        // This block has the same shape as the one before, but register 2 is set to 5308416 on
        // every path, giving the base for the global read that follows.
        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)28)));
        cond38 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!cond38)
        {
            ctx->SetS32(6, -1393950720);
            ctx->SetS32(7, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)124)));
            ctx->SetU64(6, ctx->GetU64(6) | ((int)9240));
            ctx->SetU64(31, 2955472UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
    }
    if (!cond38)
    {
        ctx->SetS32(2, 5308416);
    }
    // sub_00277070 gets the word at 5308416+20256 in register 4 and 69 in register 5.
    ctx->SetS32(5, ((int)69));
    ctx->SetU64(31, 2955488UL);
    ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)20256)));
    sub_00277070(ctx, ram);
    ctx->SetU64(31, 2955496UL);
    // The structure is then passed to sub_002E5F00, and to sub_002D2210 with zero as its second
    // argument.
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_002E5F00(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2955508UL);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_002D2210(ctx, ram);
    // sub_002631B0 receives stack+48, stack+56 and 256. Stack+56 plus 256 is 312, still below the
    // save area at 576.
    ctx->SetS32(4, ctx->GetS32(29) + ((int)48));
    ctx->SetS32(5, ctx->GetS32(29) + ((int)56));
    ctx->SetU64(31, 2955524UL);
    ctx->SetS32(6, ((int)256));
    sub_002631B0(ctx, ram);
    ctx->SetU64(31, 2955532UL);
    // Register 16 is loaded with the shared base for use after the call. The call's result in
    // register 2 becomes the first argument of sub_0033EE38, alongside stack+48 and 1.
    ctx->SetS32(16, 5046272);
    sub_0034B3F8(ctx, ram);
    ctx->SetS32(17, ctx->GetS32(29) + ((int)48));
    ctx->SetS32(6, ((int)1));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2955552UL);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_0033EE38(ctx, ram);
    // sub_00263310 receives stack+48 again, kept in register 17 across the previous call. Its
    // result feeds sub_0027BDE0 together with 5046272+5832.
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2955564UL);
    ctx->SetS32(16, ctx->GetS32(16) + ((int)5832));
    sub_00263310(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2955576UL);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    sub_0027BDE0(ctx, ram);
    ctx->SetU64(31, 2955584UL);
    // sub_002800F0's result in register 2 becomes the first argument of sub_00280418, which also
    // gets address+128 and 5046272+5848.
    sub_002800F0(ctx, ram);
    ctx->SetS32(6, 5046272);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(18) + ((int)128));
    ctx->SetU64(31, 2955604UL);
    ctx->SetS32(6, ctx->GetS32(6) + ((int)5848));
    sub_00280418(ctx, ram);
    // The structure address is returned in register 2. The saved registers are restored from their
    // entry offsets, the frame is released, and control passes to OnReturn with the caller's
    // register 31.
    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)624)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)608)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)592)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)((int)576)));
    ctx->SetS32(29, ctx->GetS32(29) + ((int)640));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
