/*
 * Walks a structure whose address arrives in register 4 and rebases the address fields it
 * dereferences against the value in register 5: a rebased field that is nonzero has that base
 * subtracted, and a zero field stays zero. A first pass goes over a pointer array (count at offset
 * 12, array at offset 16). For each slot that sub_0037BB28 answers with -1, it remaps fields by
 * entry type through sub_0037BAF0. A second pass over the same slots dispatches on each entry's
 * type word through a ten-word address table to handlers that rebase nested fields and sub-arrays.
 * Later passes clear the offset-12 word of each 16-byte record at offset 36 with the sub_00399Dxx
 * calls, stamp and rebase every slot, and rebase the record tables at offsets 36 and 44. The table
 * pointers themselves are rebased last, because every earlier pass still reads through them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its arguments in emulated registers: register 4 holds the structure address, kept in
    /// register 17 throughout, and register 5 holds the base that is subtracted, kept in register
    /// 21. Registers 16 to 23, 30 and 31 are saved on entry and restored before returning.
    /// </summary>
    public static unsafe void sub_0037BB68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that this entry was handled, the method returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(3652456u, ctx, ram))
            return;
        // Register 29 is the emulated stack pointer; a 176-byte frame is reserved, the saves below
        // fill offsets 16 to 175, and the word at offset 0 later serves as a scratch slot.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Saves are full 128-bit vectors, so the whole width of each saved register comes back on
        // return; register 31 is saved as 64 bits.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy: register 17 holds the structure
        // address for the whole method.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Register 18 is the slot index of the first pass and starts at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Clears the word at offset 48 before any callee runs; its address is later passed as the
        // third argument to sub_00364EF0 and sub_003A1A10.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
        // Offset 12 holds the number of slots in the pointer array at offset 16; a count of zero
        // or less skips the first pass entirely.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        int var_a0 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        // Register 21 keeps the base from register 5 for every rebase below.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (var_a0 == 0)
        {
        // Constants for the first pass: -1 is the answer from sub_0037BB28 that selects a slot for
        // processing, and 4 and 8 are the two entry type values it handles.
        ctx->SetS32(30, -1);
        ctx->SetS32(23, 4);
        ctx->SetS32(22, 8);
        // Register 20 is the byte offset of the current slot, i * 4, advanced alongside the index.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            int var_v0_3;
            do
            {
        // The array pointer is re-read from offset 16 each time, so the slot address is array + i
        // * 4; for i = 3 that is array + 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Only a nonzero slot value goes through the sub_0037BB28 check below.
        int var_v1 = unchecked((int)((ctx->GetU64(3)) != 0 ? 1 : 0));
        ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
        if (var_v1 != 0)
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 31 is loaded with the emulated address to continue at before each call; it is
        // the same register this method passes to OnReturn at its end.
        ctx->SetU64(31, 3652576ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Called with the structure in register 4 and the slot index in register 5; its result
        // comes back in register 2.
        sub_0037BB28(ctx, ram);
        // Any result other than -1 leaves the entry untouched and jumps to the index increment
        // with the count already reloaded.
        if (!(ctx->GetU64(2) == ctx->GetU64(30)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        goto L_3652596;
        }
        // Fetches the entry from its slot again and reads its first word, the type value compared
        // below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Type 4: the entry's offset-60 word is taken as a sub-record address in register 16, and
        // that sub-record's fields are remapped below.
        if (ctx->GetU64(3) == ctx->GetU64(23))
        {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        }
        else
        {
        // A type other than 4 or 8 is left as it is, and the loop moves to the next slot.
        if (!(ctx->GetU64(3) == ctx->GetU64(22)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        goto L_3652596;
        }
        // Type 8: the entry's words at offsets 8 and 12 are each passed to sub_0037BAF0 with the
        // structure as first argument, and each result replaces its field.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetU64(31, 3652628ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037BAF0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The entry is fetched from the slot again after the call, because the code keeps no copy
        // of it in a saved register.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 3652668ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        sub_0037BAF0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        int var_v0 = unchecked((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        // The condition is always 1, so type-8 entries jump straight to the count reload and skip
        // the offset-60 rebase below.
        if (var_v0 != 0) goto L_3652772;
        }
        // A zero sub-record address skips the remapping; otherwise the fields at offsets 4, 12, 0
        // and 8 are handled in that order.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        }
        else
        {
        // Each field is tested before the call, so a zero field is never passed to sub_0037BAF0
        // and stays zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        }
        else
        {
        ctx->SetU64(31, 3652716ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037BAF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        }
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
        ctx->SetU64(31, 3652740ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037BAF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        }
        else
        {
        ctx->SetU64(31, 3652764ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037BAF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        }
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        }
        else
        {
        ctx->SetU64(31, 3652788ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037BAF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        }
        }
        // Rebases the entry's offset-60 word, the sub-record address itself. If it is nonzero the
        // base is subtracted, so 5000 with base 1000 becomes 4000; a 0 stays 0.
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        // The zero test uses the value before the subtraction, so the difference is always
        // computed but stored only for nonzero fields.
        int var_v0_2 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_2 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 60, ctx->GetU32(2));
        }
        }

        // Shared end of an iteration: the count is re-read from offset 12, so the bound is
        // whatever that word holds after the calls.
        L_3652772:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));

        // Target of the early exits above, which load the count into register 2 themselves before
        // jumping here.
        L_3652596:
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        // Signed compare; the loop runs while i < count.
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        var_v0_3 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        ctx->SetS32(20, ctx->GetS32(20) + 4);
            } while (var_v0_3 != 0);
        // Count for the second pass; when the first pass was skipped, register 2 still holds the
        // count read at entry.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        }
        // Register 18 restarts at 0 for the second pass over the same slots.
        int var_v0_4 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v0_4 == 0)
        {
        // Register 3 holds i * 4, the byte offset of slot i, and is recomputed from the next index
        // at the bottom of each iteration.
        ctx->SetS32(3, (int)((ctx->GetU32(18))) << 2);
            int var_v0_35;
            do
            {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        // Register 19 keeps the slot offset for the whole iteration, because the handlers below
        // reuse register 18 as an inner counter.
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        int var_a2 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        // Register 22 remembers i + 1. Handlers overwrite register 18, so the iteration end takes
        // the next index from register 22, and every path into L_3654876 sets it first.
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        // An empty slot falls through to L_3653848 and on to the next index.
        if (var_a2 != 0)
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3652892ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Same gate as the first pass: only a result of -1 from sub_0037BB28 lets the entry be
        // processed.
        sub_0037BB28(ctx, ram);
        ctx->SetS32(3, -1);
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        goto L_3654876;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        // Register 5 keeps the array base here, and the handler at L_3653720 relies on it still
        // holding that value.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The type word minus one is the table index. The unsigned compare with 10 also rejects
        // type 0, whose index becomes a huge unsigned value, so only types 1 to 10 are dispatched
        // and the rest skip to the next slot.
        ctx->SetS32(3, ctx->GetS32(4) + -1);
        ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(3)) < (10) ? 1 : 0)));
        int var_v0_6 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        // The constant plus 448 forms a fixed memory location, and the word at index type - 1 is
        // read from it; type 3, for example, reads 8 bytes past that location.
        ctx->SetS32(2, 5111808);
        if (!(var_v0_6 == 0))
        {
        ctx->SetS32(3, (int)((ctx->GetU32(3))) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 448);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The word read is a code address and is matched against the handler labels in this
        // method.
        var label_0x001cccbc = ctx->GetU32(4);
        // The three switches only split the matching by value range; each matched address jumps to
        // the handler label of the same value.
        if (label_0x001cccbc <= 3653548u)
        {
            switch (label_0x001cccbc)
            {
                case 3652964u: goto L_3652964;
                case 3653016u: goto L_3653016;
                case 3653364u: goto L_3653364;
                case 3653548u: goto L_3653548;
                default: break;
            }
        }
        else
        {
            switch (label_0x001cccbc)
            {
                case 3653564u: goto L_3653564;
                case 3653628u: goto L_3653628;
                default: break;
            }
        }
        if (label_0x001cccbc > 3653628u)
        {
            switch (label_0x001cccbc)
            {
                case 3653680u: goto L_3653680;
                case 3653720u: goto L_3653720;
                case 3653848u: goto L_3653848;
                default: break;
            }
        }
        // A word matching none of the labels is handed to RuntimeDispatcher.JumpIndirect, after
        // which this method returns at once.
        RuntimeDispatcher.JumpIndirect(label_0x001cccbc, ctx, ram); return;

        // Handler: reads a function address from a fixed memory word and calls it through
        // RuntimeDispatcher.CallIndirect with the entry's offset-24 word as argument. It then
        // writes register 18, the current slot index, into offset 24.
        L_3652964:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940820u));
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var label_0x001cccdc = ctx->GetU32(5);
        ctx->SetU64(31, 3652996ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
        RuntimeDispatcher.CallIndirect(label_0x001cccdc, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        int var_v0_8 = unchecked((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(18));
        if (var_v0_8 != 0) goto L_3653848;

        // Handler: rebases offsets 36 and 40, remaps each 68-byte element of the array at offset
        // 48 (count at offset 44) and rebases that pointer. It then walks the 8-byte elements of
        // the array at offset 56 (count at offset 52), and L_3653612 rebases offset 56.
        L_3653016:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        int var_v0_9 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_9 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
        int var_v0_10 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_10 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40, ctx->GetU32(2));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        int var_v1_2 = unchecked((int)((ctx->GetS64(4)) <= 0 ? 1 : 0));
        // Register 18 becomes the inner counter j, which is why the outer index is recovered from
        // register 22.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v1_2 == 0)
        {
        // Register 16 keeps the slot offset so the entry can be fetched again after each call;
        // register 20 is the element offset j * 68.
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            int var_v0_11;
            do
            {
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetU64(31, 3653144ul);
        // Passes the element's offset-4 word to sub_0037BAF0 and stores the result back; for j = 2
        // the element starts 136 bytes into the array.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        sub_0037BAF0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
        // The inner bound is re-read from the entry's offset 44 on every pass.
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        var_v0_11 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        ctx->SetS32(20, ctx->GetS32(20) + 68);
            } while (var_v0_11 != 0);
        }
        // The element-array pointer is rebased only after the loop that reads through it; rebasing
        // it earlier would send that loop to the wrong address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
        int var_v0_12 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_12 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48, ctx->GetU32(2));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        int var_v1_3 = unchecked((int)((ctx->GetS64(4)) <= 0 ? 1 : 0));
        // Second inner loop: j runs over the count at offset 52, with elements 8 bytes apart in
        // the array at offset 56.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v1_3 == 0)
        {
        ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
            int var_v0_14;
            do
            {
        // Register 16 is j * 8, the element offset; for j = 3 it is 24.
        ctx->SetS32(16, (int)((ctx->GetU32(18))) << 3);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // sub_00364EF0 receives the element's offset-4 word, the base, and the address of the
        // structure's offset-48 word.
        ctx->SetS32(6, ctx->GetS32(17) + 48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetU64(31, 3653288ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        sub_00364EF0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56));
        // After the call, the element address is rebuilt from a fresh read of offset 56, and its
        // offset-4 word is rebased if nonzero.
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        int var_v0_13 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_13 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
        ctx->SetU64(3, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(3)) ? 1 : 0)));
        var_v0_14 = unchecked((int)((ctx->GetU64(3)) != 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
            } while (var_v0_14 != 0);
        }
        // The condition is always 1, so the offset-56 array pointer is rebased at L_3653612 once
        // its elements are done.
        int var_v0_16 = unchecked((int)(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        if (!(var_v0_16 == 0))
        {
        goto L_3653612;
        }

        // Handler: rebases offset 8 and replaces each 4-byte word of the array at offset 16 (count
        // at offset 12) with the result of sub_0037BAF0. It then rebases the offset-16 pointer.
        L_3653364:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        int var_v0_17 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_17 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(2));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        int var_v1_4 = unchecked((int)((ctx->GetS64(4)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v1_4 == 0)
        {
        ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
            int var_v0_18;
            do
            {
        // Register 16 is j * 4, the byte offset of element j.
        ctx->SetS32(16, (int)((ctx->GetU32(18))) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetU64(31, 3653464ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0037BAF0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        var_v0_18 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(5));
            } while (var_v0_18 != 0);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
        int var_v0_19 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        // A zero offset-16 pointer is left unwritten; either way control continues at L_3653848.
        if (var_v0_19 != 0) goto L_3653848;
        int var_v0_21 = unchecked((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
        if (var_v0_21 != 0) goto L_3653848;

        // Handler: loads a second function address from a fixed memory word into register 5 and
        // shares the call sequence at L_3653660.
        L_3653548:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, 5439488);
        int var_v0_22 = unchecked((int)(1));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940792u));
        if (var_v0_22 != 0) goto L_3653660;

        // Handler: rebases the entry's offsets 52 and 56, the latter by falling into L_3653612.
        L_3653564:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        int var_v0_23 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_23 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(22, ctx->GetS32(18) + 1);

        // Also reached from the L_3653016 handler, with register 2 already holding the array base.
        L_3653612:
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56));
        int var_v0_26 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_26 != 0) goto L_3653848;
        int var_v0_27 = unchecked((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(2));
        if (var_v0_27 != 0) goto L_3653848;

        // Handler: same as L_3653548 but with a third fixed function-address word.
        L_3653628:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940808u));

        // Shared call: the function in register 5 receives the entry's offset-8 word. Afterwards
        // register 18, the current slot index, is written into offset 8.
        L_3653660:
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var label_0x001ccc7c = ctx->GetU32(5);
        ctx->SetU64(31, 3653660ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        RuntimeDispatcher.CallIndirect(label_0x001ccc7c, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        int var_v0_29 = unchecked((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(18));
        if (var_v0_29 != 0) goto L_3653848;

        // Handler: calls sub_003A1A10 with the address of the entry's offset 8, the base, and the
        // structure's offset-48 address, then goes straight to the iteration end.
        L_3653680:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(17) + 48);
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 3653712ul);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_003A1A10(ctx, ram);
        int var_v0_30 = unchecked((int)(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        if (var_v0_30 != 0) goto L_3654876;

        // Handler: using the array base left in register 5, rebases offset 52 of each 56-byte
        // element of the array at offset 52 (count at offset 48), then that array pointer itself.
        L_3653720:
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
        ctx->SetS32(22, ctx->GetS32(18) + 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
        int var_v1_5 = unchecked((int)((ctx->GetS64(4)) <= 0 ? 1 : 0));
        // Register 6 counts elements and register 8 is the element offset j * 56; for j = 2 it is
        // 112.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v1_5 == 0)
        {
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(5));
            int var_v0_32;
            do
            {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        int var_v0_31 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_31 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52, ctx->GetU32(2));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
        ctx->SetU64(3, unchecked((ulong)((ctx->GetS64(6)) < (ctx->GetS64(3)) ? 1 : 0)));
        var_v0_32 = unchecked((int)((ctx->GetU64(3)) != 0 ? 1 : 0));
        ctx->SetS32(8, ctx->GetS32(8) + 56);
            } while (var_v0_32 != 0);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        int var_v0_33 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_33 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52, ctx->GetU32(2));
        }
        }
        }

        // Each handler ends here or at L_3654876 with the count in register 2.
        L_3653848:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));

        // Advances to i + 1 taken from register 22, since handlers may have reused register 18.
        L_3654876:
        ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        var_v0_35 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        // Recomputes the slot offset for the next index, matching the setup before the loop.
        ctx->SetS32(3, (int)((ctx->GetU32(18))) << 2);
            } while (var_v0_35 != 0);
        }
        // Third pass: offset 32 counts 16-byte records in the table at offset 36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        int var_v0_38 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v0_38 == 0)
        {
        // Register 20 holds the stack pointer, so it addresses the scratch word at the bottom of
        // the frame.
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            do
            {
        // Record i starts at table + i * 16, and register 16 addresses its word at offset 12; i =
        // 2 gives table + 44.
        ctx->SetS32(2, (int)((ctx->GetU32(18))) << 4);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(16, ctx->GetS32(16) + 12);
        // The field is updated from the scratch slot only when the field address differs from the
        // slot address.
        int var_v1_6 = unchecked((int)(ctx->GetU64(29) != ctx->GetU64(16) ? 1 : 0));
        // The scratch slot is zeroed before the field's old value is handled, and its content is
        // then copied into the field.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        if (var_v1_6 != 0)
        {
        // A nonzero old value goes to sub_00399D98; when that returns 0, the value is also passed
        // to sub_00399DA8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        else
        {
        ctx->SetU64(31, 3653932ul);
        sub_00399D98(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        else
        {
        ctx->SetU64(31, 3653948ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        }
        }
        // sub_00399D88 runs only when the value copied into the field is nonzero.
        int var_v0_41 = unchecked((int)((ctx->GetU64(4)) == 0 ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        if (var_v0_41 == 0)
        {
        ctx->SetU64(31, 3653968ul);
        sub_00399D88(ctx, ram);
        }
        }
        // The same old-value handling is then applied to the scratch slot itself.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
        }
        else
        {
        ctx->SetU64(31, 3653988ul);
        sub_00399D98(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
        }
        else
        {
        ctx->SetU64(31, 3654004ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        sub_00399DA8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
        }
        }
        // Clears the pointer-array slot whose index is stored at offset 8 of the record; index 5
        // clears the word at array + 20.
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(2, (int)((ctx->GetU32(2))) << 2);
        ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        // The loop continues while i is below the count at offset 32, re-read on each pass.
        ctx->SetU64(3, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(3)) ? 1 : 0)));
        int var_v0_43 = unchecked((int)((ctx->GetU64(3)) != 0 ? 1 : 0));
        if (var_v0_43 == 0)
        {
        break;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            } while (true);
        }
        // Fourth pass over the pointer array: each nonzero slot gets a fixed word stored at offset
        // 4 of its entry, and then the slot itself is rebased.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        int var_v0_45 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v0_45 == 0)
        {
        // The constant is built from a high part ORed with low bits and stays in register 4 for
        // the whole pass.
        ctx->SetS32(4, 159842304);
        ctx->SetU64(4, ctx->GetU64(4) | 25923ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            do
            {
        ctx->SetS32(3, (int)((ctx->GetU32(18))) << 2);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        int var_v0_46 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        if (!(var_v0_46 == 0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        }
        else
        {
        // The stamp is written through the entry address before the slot is rebased, since the
        // rebased slot value no longer addresses the entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        int var_v0_47 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_47 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        }
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        int var_v0_48 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        if (var_v0_48 == 0)
        {
        break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            } while (true);
        }
        // The array pointer at offset 16 is rebased only now, after the last pass that walks the
        // array.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        int var_v0_50 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_50 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
        }
        // Fifth pass: the words at offsets 0 and 4 of each 16-byte record in the table at offset
        // 36 are rebased when nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        int var_v0_52 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v0_52 == 0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            do
            {
        // Register 4 is i * 16, the record offset; i = 3 gives 48.
        ctx->SetS32(4, (int)((ctx->GetU32(18))) << 4);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        int var_v0_53 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_53 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        int var_v0_54 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_54 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        int var_v0_55 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        if (var_v0_55 == 0)
        {
        break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            } while (true);
        }
        // Sixth pass: offset 40 counts 8-byte records in the table at offset 44.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
        int var_v0_57 = unchecked((int)((ctx->GetS64(2)) <= 0 ? 1 : 0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (var_v0_57 == 0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
            do
            {
        ctx->SetS32(4, (int)((ctx->GetU32(18))) << 3);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
        // Offset 0 of each record is rebased when nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        int var_v0_58 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_58 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // A negative offset-4 word is replaced by its negation, so -3 becomes 3; zero and positive
        // values are left unchanged.
        int var_v0_59 = unchecked((int)((ctx->GetS64(2)) < (0) ? 1 : 0));
        if (var_v0_59 == 0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
        }
        else
        {
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
        }
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18)) < (ctx->GetS64(2)) ? 1 : 0)));
        int var_v0_60 = unchecked((int)((ctx->GetU64(2)) != 0 ? 1 : 0));
        if (var_v0_60 == 0)
        {
        break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
            } while (true);
        }
        // The two record-table pointers are rebased last because the passes above still read
        // through them.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
        int var_v0_62 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_62 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
        int var_v0_64 = unchecked((int)((ctx->GetU64(2)) == 0 ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
        if (var_v0_64 == 0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(2));
        }
        // Clears the offset-48 word again, so it is zero on return whatever the callees left in
        // it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
        // Restores the saved registers from the same frame offsets they were written to at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // Releases the 176-byte frame; OnReturn then receives the restored register 31 value.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
