/*
 * Routines that work on guest memory through a CpuContext register file and a byte RAM image. Each
 * takes its first argument in register 4 and its second in register 5, returns results in register
 * 2, uses register 29 as the stack pointer, and hands register 31 to RuntimeDispatcher.OnReturn as
 * the return address. Two of them search a range of 32-bit words for a value, two copy a 24-byte
 * record between offset 60 of an object and a word list kept at offset 84, and one replaces the
 * object held in a slot. Several call through a table whose address sits at offset 24 of an
 * object: each entry is a signed 16-bit adjustment added to the object pointer, followed by a
 * 32-bit function address for RuntimeDispatcher.CallIndirect. The others zero fields or add
 * register F12 to floats, and each routine returns at once when RuntimeDispatcher.CheckEntry
 * reports true for its address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Searches the words from the address at offset 44 of the object in register 4 up to, but not
/// including, the address at offset 48 for the value in register 5. It returns that value in
/// register 2 when found and 0 otherwise, so searching for 0 gives 0 either way.
/// </summary>
public static unsafe void sub_0026EEB8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026EEB8, ctx, ram)) return;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
    // An empty range, where begin equals end, skips the loop and falls through to the zero result.
    var t0 = (ctx->GetU64(3) == ctx->GetU64(2)); // xor
    // Adding register 0 copies the end address into register 4, which the loop compares against
    // after each step.
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    if (!t0)
    {
        // The first word is read before the loop, so the loop only runs when the range holds at
        // least one word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        while (true)
        {
            var t1 = (ctx->GetU64(2) == ctx->GetU64(5)); // xor
            // The cursor advances before the match is acted on. Example: words 7 and 9 at 0x100
            // and 0x104, searching for 9: 7 misses, the cursor moves to 0x104, 9 is loaded and
            // matches on the second pass.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            if (t1)
            {
                // On a match, register 2 already holds the found value, so jumping past the
                // zeroing returns it.
                goto L0;
            }
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
    }
    // Reached only when the cursor hits the end without a match.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
L0:
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Saves registers 16 and 31 in a 32-byte frame, calls sub_0026F060 with the address of offset 60
/// of the object (register 5 is passed through unchanged), and then clears the word at offset 112.
/// </summary>
public static unsafe void sub_0026EEF8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026EEF8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 31 is set to the address after the call site before each call, in the same way
    // throughout these routines.
    ctx->SetU64(31, 0x0026EF10); // jal
    ctx->SetS32(4, ctx->GetS32(16) + 60);
    sub_0026F060(ctx, ram);
    // Register 16 still holds the original object pointer here, because the callee saves and
    // restores it.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Calls sub_003C03B0 with 24 and treats the pointer it returns in register 2 as a 24-byte block.
/// It zeroes the block, copies the 24 bytes at offsets 60 to 83 of the object into it, then appends
/// the pointer to the word list at offset 84.
/// </summary>
public static unsafe void sub_0026EF28(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026EF28, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetU64(31, 0x0026EF40); // jal
    ctx->SetS32(4, 24);
    sub_003C03B0(ctx, ram);
    // The block pointer moves to register 6 so that register 2 is free for the copy.
    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(4, ctx->GetS32(16) + 84);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(0));
    // Each left/right pair assembles one 64-bit value from an address that need not be 8-aligned.
    // Three pairs move bytes 60–67, 68–75 and 76–83.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 67);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 60);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 75);
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 68);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 83);
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 76);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 15);
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 8);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 23);
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 16);
    // The pointer is also kept at the bottom of the frame so that sub_0026E6C0 can receive its
    // address.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
    // Register 5 is the word at offset 88 and register 2 the word at offset 92 (register 4 is
    // object+84). Space remains when the first is below the second, compared unsigned.
    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); // sltu
    if (!(ctx->GetU64(2) == ctx->GetU64(0))) // bnez
    {
        // With room left, the pointer is stored at the current end and the end word at offset 88
        // advances by 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(2));
        const int t = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
        // This branch always continues at L0, skipping the call to sub_0026E6C0.
        if (t == 1) goto L0;
    }
    ctx->SetU64(31, 0x0026EFC8); // jal
    // Without room, sub_0026E6C0 receives object+84 in register 4, the end word in register 5, and
    // in register 6 the stack address holding the block pointer.
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    sub_0026E6C0(ctx, ram);
L0:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Takes the last pointer from the word list at offset 84 of the object in register 4. It copies
/// the 24 bytes it points to into offsets 60 to 83, shrinks the list by one word, and then passes
/// that pointer to sub_003C0480 unless it is null.
/// </summary>
public static unsafe void sub_0026EFD8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026EFD8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(3, ctx->GetS32(4) + 84);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
    // The unsigned constant wraps to -4, so this reads the word just before the end address, the
    // last entry. The list must not be empty, because nothing here checks for that.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 23);
    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 16);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 67);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 60);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 75);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 68);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 83);
    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 76);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
    ctx->SetS32(2, ctx->GetS32(2) + -4);
    // The copy above has already read through the pointer, so the null test only guards the
    // sub_003C0480 call.
    var t0 = (ctx->GetU64(5) == ctx->GetU64(0)); // xor
    // The end word is lowered by 4 whether or not the pointer is null.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
    if (!t0)
    {
        ctx->SetU64(31, 0x0026F034); // jal
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Zeroes the six 32-bit words at offsets 0 to 20 of the address in register 4.
/// </summary>
public static unsafe void sub_0026F040(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F040, ctx, ram)) return;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Stores the object in register 5 into the slot whose address is in register 4, and runs table
/// entries on the old and new objects. Registers 16 and 17 hold the new object and the slot for the
/// whole routine.
/// </summary>
public static unsafe void sub_0026F060(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F060, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    // When the slot already holds the same object, only the entry at table offsets 32/36 runs on
    // it, and nothing is written. When both are null, nothing happens at all.
    if (ctx->GetU64(16) == ctx->GetU64(5)) // beq
    {
        if (ctx->GetU64(16) == ctx->GetU64(0)) // beq
        {
            // Register 16 is restored on each path before L0, because L0 only restores register 17
            // and register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            goto L0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
        var t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F0A0); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        const int t1 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Control always continues at L0 after this call.
        if (t1 == 1) goto L0;
    }
    // A null current object skips the entry at table offsets 24/28 and just rereads the slot.
    if (ctx->GetU64(5) == ctx->GetU64(0)) // beq
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    }
    else
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F0C4); // jal
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The slot is reread after the call, so what is saved at offset 8 is its value just before
        // the overwrite.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    }
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
    var t3 = (ctx->GetU64(16) == ctx->GetU64(0)); // xor
    // The previous value goes to slot+8 after the new object is stored at slot+0.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
    // A non-null new object gets the entry at table offsets 16/20, and after that the word at
    // slot+20 is cleared.
    if (!t3)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        var t4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F0E8); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
L0:
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Adds register F12 to the float at offset 16 of the object in register 4, but only while that
/// value is above 0, and clamps the result at 0. Example: 0.5 with F12 = -0.75 gives -0.25, so 0 is
/// stored. A value of 0 or below is left as it is.
/// </summary>
public static unsafe void sub_0026F100(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F100, ctx, ram)) return;
    // Loading the bits of register 0 makes F1 the constant 0.0 used by both comparisons.
    ctx->SetFpuBits(1, ctx->GetU32(0));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
    if (ctx->Cop1Condition) // bc1t
    {
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        var t = !ctx->Cop1Condition; // bc1f
        // The sum is stored first and is overwritten with 0.0 only when it fell below zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetFpuBits(0));
        if (!t) Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetFpuBits(1));
    }
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Adds register F12 to the float at offset 20 of the object in register 4, with no bound.
/// </summary>
public static unsafe void sub_0026F138(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F138, ctx, ram)) return;
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// When the slot at register 4 holds a non-null object, runs its entry at table offsets 24/28 and
/// then clears the slot. A null slot is left untouched.
/// </summary>
public static unsafe void sub_0026F148(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F148, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    if (ctx->GetU64(5) == ctx->GetU64(0)) // beq
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    }
    else
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
        var t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F178); // jal
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Runs the entry at table offsets 40/44 on the object held in the slot at register 4, if that
/// object is non-null. Register 5 is replaced by the object pointer.
/// </summary>
public static unsafe void sub_0026F190(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F190, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    var t0 = (ctx->GetU64(5) == ctx->GetU64(0)); // xor
    // Register 31 is reloaded before the branch for the null path and again after the call,
    // because the call overwrites it.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    if (!t0)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        var t1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F1B8); // jal
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    }
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Like sub_0026F190 but with table offsets 48/52. The object is read into register 6, so register
/// 5 reaches the callee unchanged as its second argument.
/// </summary>
public static unsafe void sub_0026F1C8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F1C8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    var t0 = (ctx->GetU64(6) == ctx->GetU64(0)); // xor
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    if (!t0)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        var t1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F1F0); // jal
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    }
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Like sub_0026F1C8 but with table offsets 56/60, again leaving register 5 as the callee's second
/// argument.
/// </summary>
public static unsafe void sub_0026F200(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F200, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    var t0 = (ctx->GetU64(6) == ctx->GetU64(0)); // xor
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    if (!t0)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        var t1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0026F228); // jal
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    }
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Searches the words from the address at offset 0 of the object in register 4 up to the address at
/// offset 4 for the value in register 5. Register 4 is the cursor and register 3 the end. It
/// returns the value in register 2 when found and 0 otherwise.
/// </summary>
public static unsafe void sub_0026F240(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0026F240, ctx, ram)) return;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    var t0 = (ctx->GetU64(4) == ctx->GetU64(2)); // xor
    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    if (!t0)
    {
        // As in sub_0026EEB8, the first word is read ahead of the loop and the cursor advances
        // before the match test takes effect, so a hit returns the loaded word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        while (true)
        {
            var t1 = (ctx->GetU64(2) == ctx->GetU64(5)); // xor
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (t1)
            {
                goto L0;
            }
            if (ctx->GetU64(4) == ctx->GetU64(3))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
    }
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
L0:
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
