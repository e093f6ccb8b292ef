/*
 * Each method stands for the routine at the address in its name and works only on the register
 * file in ctx and on the memory block ram. Arguments arrive in registers 4 to 7 and results leave
 * in register 2. Register 29 serves as the stack pointer and register 31 as the return address.
 * Register 0 is used as zero, so adding it is a plain copy. The routines keep a list of 32-bit
 * words at object offsets 40, 44 and 48, enumerate items through a table reached from an object's
 * first word, return zero from small stubs, and fill the fixed fields of 20-byte objects.
 */
#pragma warning disable CS0219, CS0164
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a value in register 5, and passes the value to
    /// sub_00263310. It then passes that call's result, as register 5, together with object+4, as
    /// register 4, to sub_00261A70. Register 16 keeps object+4 across the first call, which is why
    /// its old 128-bit value is saved in the 32-byte frame. Register 2 from sub_00261A70 is left
    /// untouched, so it becomes this method's result.
    /// </summary>
    public static void sub_002497E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped; every method
        // here opens with the same guard.
        if (CheckEntry(0x002497E8u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -32))));
    Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    ctx->SetS32(16, unchecked((int)((ctx->GetS32(4) + 4))));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 31 is loaded with the resume address before each call because each shown method
    // ends by handing register 31 to OnReturn; the caller's own value was saved at the stack top
    // just before.
    ctx->SetU64(31, 0x00249800);
    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00263310(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 0x0024980C);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    sub_00261A70(ctx, ram);
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 32))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2 and touches nothing else.
    /// </summary>
    public static void sub_00249820(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249820u, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Appends the word in register 5 to the list whose start, end and limit pointers sit at
    /// offsets 40, 44 and 48 of the object in register 4, but only if the word is not already
    /// present.
    /// </summary>
    public static void sub_00249828(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249828u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -32))));
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(6) + 44))));
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(6) + 40))));
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    bool found = false;
    // When start equals end the list is empty, the scan is skipped and found stays false, so the
    // value is always appended.
    if (!((ctx->GetU64(3) == ctx->GetU64(2))))
    {
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3)))));
    do
    {
    // The pointer is advanced before the match test takes effect, so a match just ends the method;
    // for the list [5, 9] and value 9, the second pass matches and nothing is written.
    bool taken = ((ctx->GetU64(2) == ctx->GetU64(5)));
    ctx->SetS32(3, unchecked((int)((ctx->GetS32(3) + 4))));
    if (taken)
    {
    found = true;
    break;
    }
    if ((ctx->GetU64(3) == ctx->GetU64(4))) break;
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3)))));
    } while (true);
    }
    if (!found)
    {
    // The value is parked at the stack top so that its address can be handed to sub_0023EC70 in
    // register 6.
    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
    ctx->SetS32(4, unchecked((int)((ctx->GetS32(6) + 40))));
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(4) + 4))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(4) + 8))));
    // Unsigned test of end below limit; with end = limit, register 2 becomes 0 and the slow path
    // through sub_0023EC70 is taken instead of writing in place.
    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1u : 0u);
    if ((ctx->GetU64(2) == ctx->GetU64(0)))
    {
    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
    ctx->SetU64(31, 0x0024989C);
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    // Receives the address of the list header (object+40) in register 4, the current end in
    // register 5 and a pointer to the value in register 6.
    sub_0023EC70(ctx, ram);
    }
    else
    {
    // Space remains: end is advanced by 4 first, then the value is stored at the old end.
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(6) + 44))));
    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2) + 4))));
    Write32(ctx, ram, ctx->GetU32(6) + 44, ctx->GetU32(2));
    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
    }
    }
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 32))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Removes the first occurrence of the word in register 5 from the same list at offsets 40 and
    /// 44 of the object in register 4. It shifts the later words down one slot and moves end back
    /// by 4. When the word is absent, nothing changes.
    /// </summary>
    public static void sub_002498A8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x002498A8u, ctx, ram)) return;
    ctx->SetS32(3, unchecked((int)((ctx->GetS32(4) + 40))));
    ctx->SetS32(6, unchecked((int)(Read32(ctx, ram, ctx->GetU32(4) + 40))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 4))));
    if (!((ctx->GetU64(6) == ctx->GetU64(2))))
    {
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(6)))));
    do
    {
    // On a mismatch register 2 is reloaded with the end pointer, because the loop-end test below
    // compares the advanced cursor with register 2.
    if (!((ctx->GetU64(2) == ctx->GetU64(5))))
    {
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 4))));
    }
    else
    {
    ctx->SetS32(4, unchecked((int)((ctx->GetS32(4) + 40))));
    // Shift example: list [A, B, C] and value B; the cursor sits on B and the source starts at C;
    // C is copied into B's slot; the source reaches end, and end shrinks, giving [A, C].
    ctx->SetS32(3, unchecked((int)((ctx->GetS32(6) + 4))));
    ctx->SetS32(7, unchecked((int)(Read32(ctx, ram, ctx->GetU32(4) + 4))));
    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(7)) ? 1u : 0u);
    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
    // When the match is the last word, the source already equals end and the copy loop is skipped;
    // only end moves back.
    if (!((ctx->GetU64(2) == ctx->GetU64(0))))
    {
    do
    {
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3)))));
    ctx->SetS32(3, unchecked((int)((ctx->GetS32(3) + 4))));
    Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
    ctx->SetS32(5, unchecked((int)((ctx->GetS32(5) + 4))));
    } while (!((ctx->GetU64(3) == ctx->GetU64(7))));
    }
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(4) + 4))));
    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2) + -4))));
    Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
    OnReturn(ctx, ctx->GetU32(31));
    return;
    }
    ctx->SetS32(6, unchecked((int)((ctx->GetS32(6) + 4))));
    if ((ctx->GetU64(6) == ctx->GetU64(2))) break;
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(6)))));
    } while (true);
    }
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the items of the object in register 4 by index, using the count and item entries of
    /// the table its first word points to. When an item is non-null, its first word goes to the
    /// table's handler entry, and the whole walk starts again at index 0 with a fresh count. It
    /// stops when the count is not positive or a full pass finds only null items.
    /// </summary>
    public static void sub_00249920(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249920u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -64))));
    Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Table entries are pairs: a signed 16-bit offset added to the object pointer to form register
    // 4, and a 32-bit call target 4 bytes later. Offsets 64/68 give the count, 72/76 the item by
    // index and 40/44 the handler.
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    while (true)
    {
    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(3) + 64)))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 68))));
    uint countTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00249950);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
    CallIndirect(countTarget, ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    // Signed 64-bit test, so a count of 0 or a negative count ends the walk at once.
    if (!((ctx->GetS64(18) > 0)))
    {
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
    break;
    }
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    bool restart = false;
    do
    {
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(3) + 72)))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 76))));
    uint itemTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00249974);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
    CallIndirect(itemTarget, ctx, ram);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    // Null items are skipped; the index is incremented either way and compared with the count in
    // register 18.
    bool isNull = ((ctx->GetU64(5) == ctx->GetU64(0)));
    ctx->SetS32(16, unchecked((int)((ctx->GetS32(16) + 1))));
    if (!isNull)
    {
    // The table pointer is read again from the object, and the item's first word becomes register
    // 5 for the handler.
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, ctx->GetU32(5)))));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(2) + 40)))));
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(2) + 44))));
    uint handlerTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x00249998);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
    CallIndirect(handlerTarget, ctx, ram);
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    // Example: count 3, items [null, X, null]; X's word is handled at index 1, then the outer loop
    // recounts and rescans from index 0.
    restart = true;
    break;
    }
    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1u : 0u);
    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    } while (true);
    if (restart) continue;
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
    break;
    }
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 64))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls the table entry at 144/148 on the object in register 4. It then calls sub_00263210
    /// with the second argument, a fixed address and -1. Last, it calls sub_00263578 with the
    /// second argument and the word at offset 8 of the object. Registers 16 and 17 keep both
    /// arguments across the calls.
    /// </summary>
    public static void sub_002499C8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x002499C8u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -48))));
    Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(16)))));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(2) + 144)))));
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(2) + 148))));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x002499F4);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
    CallIndirect(callTarget, ctx, ram);
    // The address is built as 4980736 plus -28296 in two steps, which is 0x4C0000 - 0x6E88 =
    // 0x4B9178.
    ctx->SetS32(5, unchecked((int)(4980736)));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetS32(6, unchecked((int)(-1)));
    ctx->SetU64(31, 0x00249A08);
    ctx->SetS32(5, unchecked((int)((ctx->GetS32(5) + -28296))));
    sub_00263210(ctx, ram);
    ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, ctx->GetU32(16) + 8))));
    ctx->SetU64(31, 0x00249A14);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_00263578(ctx, ram);
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 48))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Searches the items of the object in register 4, fetched by index through table entries 64/68
    /// and 72/76. For each item, its first word is passed together with a global word to
    /// sub_00221328. The first non-null result yields the signed 16-bit value at its offset 192.
    /// When there is no such result, the method returns 0.
    /// </summary>
    public static void sub_00249A28(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249A28u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -80))));
    Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
    Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(3) + 64)))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 68))));
    uint countTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00249A5C);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
    CallIndirect(countTarget, ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    bool isEmpty = ((ctx->GetS64(18) <= 0));
    // Register 19 holds a base for the global read; adding 4294944388 to a 32-bit value wraps, so
    // the read address is base - 22908.
    ctx->SetS32(19, unchecked((int)(5308416)));
    bool found = false;
    if (!isEmpty)
    {
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    do
    {
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(4, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(3) + 72)))));
    ctx->SetS32(2, unchecked((int)(Read32(ctx, ram, ctx->GetU32(3) + 76))));
    uint itemTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00249A84);
    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
    CallIndirect(itemTarget, ctx, ram);
    // The item pointer is dereferenced with no null test, so the item entry must return a readable
    // pointer for every index below the count.
    ctx->SetS32(5, unchecked((int)(Read32(ctx, ram, ctx->GetU32(2)))));
    ctx->SetU64(31, 0x00249A90);
    ctx->SetS32(4, unchecked((int)(Read32(ctx, ram, ctx->GetU32(19) + 4294944388))));
    sub_00221328(ctx, ram);
    bool isNull = ((ctx->GetU64(2) == ctx->GetU64(0)));
    ctx->SetS32(16, unchecked((int)((ctx->GetS32(16) + 1))));
    if (!isNull)
    {
    // The halfword is sign-extended, so 0xFFFF comes back as -1.
    ctx->SetS32(2, unchecked((int)((short)(Read16(ctx, ram, ctx->GetU32(2) + 192)))));
    found = true;
    break;
    }
    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1u : 0u);
    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
    ctx->SetS32(3, unchecked((int)(Read32(ctx, ram, ctx->GetU32(17)))));
    } while (true);
    }
    if (!found)
    {
    // Reached when the count is not positive or no item gave a non-null result.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 80))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2, like each of the three methods that follow it.
    /// </summary>
    public static void sub_00249AD0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249AD0u, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00249AD8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249AD8u, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00249AE0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249AE0u, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00249AE8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249AE8u, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003C03B0 with 20 in register 4, then passes the returned pointer to sub_00249B50,
    /// whose result (that same pointer) is left in register 2. The fields sub_00249B50 writes end
    /// at byte 19, within the 20.
    /// </summary>
    public static void sub_00249AF0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249AF0u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -16))));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x00249B00);
    ctx->SetS32(4, 20);
    sub_003C03B0(ctx, ram);
    ctx->SetU64(31, 0x00249B08);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_00249B50(ctx, ram);
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 16))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Has the same body as sub_00249AF0 apart from its resume addresses.
    /// </summary>
    public static void sub_00249B18(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249B18u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -16))));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x00249B28);
    ctx->SetS32(4, 20);
    sub_003C03B0(ctx, ram);
    ctx->SetU64(31, 0x00249B30);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_00249B50(ctx, ram);
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 16))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Fills the object in register 4. It stores a fixed address in word 0 and calls sub_0025C5B8
    /// with object+4, -1 and 0. Then it zeroes the words at offsets 12 and 16 and returns the
    /// object pointer in register 2.
    /// </summary>
    public static void sub_00249B50(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249B50u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -32))));
    ctx->SetS32(2, unchecked((int)(4980736)));
    Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2) + -18120))));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // -65536 is 0xFFFF0000; OR-ing 65535 gives 0xFFFFFFFF, so register 5 holds -1.
    ctx->SetS32(5, unchecked((int)(-65536)));
    ctx->SetS32(4, unchecked((int)((ctx->GetS32(16) + 4))));
    Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
    ctx->SetU64(5, ctx->GetU64(5) | 65535u);
    ctx->SetU64(31, 0x00249B80);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_0025C5B8(ctx, ram);
    // Register 2 is set only after the call, because the call may overwrite it.
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
    Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 32))));
    OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores a fixed address (0x4C0000 - 13264) in word 0 of the object in register 4 and zeroes
    /// its word at offset 12. Only when bit 0 of register 5 is set is the unchanged register 4
    /// passed to sub_003C0480. Example: register 5 = 3 masks to 1 and the call is made; register 5
    /// = 2 masks to 0 and it is skipped.
    /// </summary>
    public static void sub_00249BA0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00249BA0u, ctx, ram)) return;
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -16))));
    ctx->SetS32(2, unchecked((int)(4980736)));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2) + -13264))));
    ctx->SetU64(5, ctx->GetU64(5) & 1u);
    Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
    bool isClear = ((ctx->GetU64(5) == ctx->GetU64(0)));
    Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
    if (!(isClear))
    {
    ctx->SetU64(31, 0x00249BC8);
    sub_003C0480(ctx, ram);
    }
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 16))));
    OnReturn(ctx, ctx->GetU32(31));
    }
}
