/*
 * Runs a two-state step on the object whose address arrives in register 4, choosing the work by
 * the word at offset 8 of that object: 1 runs one setup sequence, 2 runs another, and any other
 * value returns 1 at once. Both sequences build a temporary record in this routine's stack frame,
 * pass it to helper routines and to functions reached through tables of 16-bit offset and
 * function-address pairs, then walk a list of word pointers. Each such list is found through the
 * word at offset 0 of the object. The result goes back in register 2 as 0 or 1, and every saved
 * register is restored from the frame before OnReturn is called with register 31.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads its input from register 4 and memory through ram, and writes its result to register 2;
    /// all other effects go through guest memory and the indirect calls it makes.
    /// </summary>
    public static unsafe void sub_00125F38(CpuContext* ctx, byte* ram)
    {
        // Entry hook for indirect calls.
        if (RuntimeDispatcher.CheckEntry(0x125F38u, ctx, ram)) return;
        // Opens a 240-byte frame: saved registers fill offsets 80 to 239, and offsets 0 to 79 hold
        // the temporary records and spilled values used below.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, makes this a plain copy. The object pointer is
        // kept in register 18 because that register is saved here and restored on exit, so it
        // survives every call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // The state word at offset 8 picks the path. It is compared with 1 here, and register 2 is
        // then set to 2 so the other branch can test for state 2 without reloading.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        bool skipSetup = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if (!skipSetup)
        {
            // State 1: builds a record at sp+16 whose word at +8 is 4915200 minus 14072 and whose
            // word at +0 is zero; register 21 keeps the record's address for later.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            ctx->SetS32(17, ctx->GetS32(2) + -14072);
            ctx->SetS32(4, 820);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            ctx->SetU64(31, 1204124ul);
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 4 is 820 for this call, and its result in register 2 becomes the first
            // argument of sub_0012A6B8 (second argument zero).
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1204136ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The sub_0012A6B8 result is stored at sp+20. Later steps read it back as the previous
            // value to hand over.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetU64(31, 1204156ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // Called with the object, the word at offset 16 of the object, and the sp+16 record. A
            // zero result sends control to the path that uses the saved sp+20 value.
            sub_00143580(ctx, ram);
            bool noResource = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            bool resolved = false;
            if (!noResource)
            {
                // The offset 4294944428 is 2^32 minus 22868, so the 32-bit address addition wraps
                // and reads the word at 5308416 minus 22868, which is 5285548.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                }
                else
                {
                    ctx->SetU64(31, 1204184ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    // Runs only when that global word is nonzero, with the word at sp+16 as second
                    // argument; sub_00143580 may have changed that word.
                    sub_002515B8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    }
                    else
                    {
                        ctx->SetU64(31, 1204200ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // A nonzero result from sub_002515B8 is passed on to sub_002513A8, and
                        // that routine's return value chooses between the two sub-branches that
                        // follow.
                        sub_002513A8(ctx, ram);
                        resolved = true;
                    }
                }
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            }
            if (!resolved)
            {
                // Unresolved path: restores the record's +8 word to the value built at the start.
                // If the sp+20 value is nonzero, it calls a table function of that object with 3
                // as second argument, then clears sp+20.
                bool noTarget = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(17));
                if (!noTarget)
                {
                    // The table pointer lives at offset 816 of the object. Each entry pairs a
                    // signed 16-bit value, added to the object address to form register 4, with
                    // the address of the function to call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint releaseFn = ctx->GetU32(3);
                    ctx->SetU64(31, 1204244ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(releaseFn, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                // This path returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The test is on the return value of sub_002513A8. The value 4915200 minus 14072
                // is loaded before the branch because the nonzero case stores it at sp+24 without
                // further work.
                bool hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(20) + -14072);
                if (!hasResult)
                {
                    // When sub_002513A8 returned zero, a second record is built at sp+32. Its +4
                    // word is the table base 4915200 minus 13944, its +12 and +20 words are 1, and
                    // its other words start at zero.
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + -13944);
                    ctx->SetS32(16, ctx->GetS32(29) + 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
                    ctx->SetS32(4, 820);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
                    ctx->SetS32(30, 4915200);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
                    // Register 19 takes the word at offset 0 of the object; its two words +0 and
                    // +4 are later used as the start and end of a list.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetU64(31, 1204324ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1204336ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Called with the sub_003C03B0(820) result and the saved sp+20 value; its
                    // result is stored at sp+40.
                    sub_0012A998(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint initFn = ctx->GetU32(3);
                    ctx->SetU64(31, 1204360ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Calls the table entry at +16/+20 of the record's own table, with register 4
                    // set to the record address plus the signed offset.
                    RuntimeDispatcher.CallIndirect(initFn, ctx, ram);
                    // Register 16 is the list cursor and the word at +4 is the end. When they are
                    // equal the list is empty and the loop is skipped.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    }
                    else
                    {
                        // Each step calls, through the table at +4 of the current element, the
                        // function at +20 with the element address plus the offset at +16 as
                        // register 4 and the sp+32 record as register 5. The end is reread after
                        // each call, so a call that changes the list's end is seen before the next
                        // comparison.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        while (true)
                        {
                            ctx->SetS32(5, ctx->GetS32(29) + 32);
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            uint itemFn = ctx->GetU32(3);
                            ctx->SetU64(31, 1204412ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(itemFn, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                            if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    }
                    // After the loop, the record's table word at sp+36 is replaced with 4915200
                    // minus 3168.
                    ctx->SetS32(2, ctx->GetS32(30) + -3168);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                    // Register 16 takes the word at offset 20 of the object found at offset 0 of
                    // this routine's argument. The three calls below all receive it as their first
                    // argument.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetU64(31, 1204448ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00130D10(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 32);
                    ctx->SetS32(7, 32);
                    ctx->SetS32(8, 8);
                    ctx->SetU64(31, 1204476ul);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    // Extra arguments are 0, 32, 32, 8 and 0 in registers 5 to 9. The result in
                    // register 2 is then passed as the second argument of sub_00144DB0.
                    sub_00144C68(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1204488ul);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00144DB0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(20) + -14072);
                }
                // Both sub-branches end here: the sp+24 word is reset, and any nonzero sp+20 value
                // gets the same offset-816 table call with argument 3 as on the unresolved path
                // before sp+20 is cleared.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                bool noPrevious = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(2));
                if (!noPrevious)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint oldReleaseFn = ctx->GetU32(3);
                    ctx->SetU64(31, 1204528ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(oldReleaseFn, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                // This path returns 1.
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // State 2 runs only when the state word equals 2; for any other value, the 1 loaded
            // next is returned unchanged.
            bool skipUpdate = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 1);
            if (!skipUpdate)
            {
                // Reads the word at +16 of the object found at the argument's offset 0. If it is
                // nonzero it is passed to sub_00145410, and the result becomes the working object
                // in register 19; otherwise register 19 stays zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                bool noChild = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noChild)
                {
                    ctx->SetU64(31, 1204568ul);
                    sub_00145410(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                bool noObject = ctx->GetU64(19) == ctx->GetU64(0);
                // With no working object, the routine returns this 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noObject)
                {
                    // The word at offset 688 of the argument chooses between the two sub-branches.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 688u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 680u));
                        // When that word is zero, a function taken from the working object's
                        // offset-816 table at +312/+316 is called with the word at argument offset
                        // 680. Its result in register 16 is then used as the object for two calls
                        // through its own table at offset 32: entries +24/+28, then +88/+92.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                        uint createFn = ctx->GetU32(2);
                        ctx->SetU64(31, 1204716ul);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(createFn, ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        // The word at argument offset 672 is passed as register 5 to the first of
                        // these two table calls.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                        uint setupFn = ctx->GetU32(3);
                        ctx->SetU64(31, 1204744ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(setupFn, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                        uint attachFn = ctx->GetU32(3);
                        ctx->SetU64(31, 1204764ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(attachFn, ctx, ram);
                        ctx->SetS32(2, 4915200);
                    }
                    else
                    {
                        // When the word at 688 is nonzero, the object at argument offset 672 is
                        // asked through its table entry +128/+132, and the result is compared with
                        // 4.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                        uint queryFn = ctx->GetU32(2);
                        ctx->SetU64(31, 1204616ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(queryFn, ctx, ram);
                        ctx->SetS32(3, 4);
                        bool reachedState = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(2, 4915200);
                        // For any result other than 4, the same +128/+132 entry of the object at
                        // offset 672 is called again.
                        if (!reachedState)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                            // Register 17 is set to the working object plus the signed offset at
                            // +176 of its offset-816 table. It becomes the first argument of the
                            // function whose address is in that table's next word at +180.
                            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 176u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u));
                            ctx->SetS32(16, ctx->GetS32(16) + 176);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(17));
                            uint lookupFn = ctx->GetU32(2);
                            ctx->SetU64(31, 1204668ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(lookupFn, ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            uint slotFn = ctx->GetU32(6);
                            ctx->SetU64(31, 1204684ul);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            // That call gets the result of lookupFn in register 5 and returns an
                            // address. The byte at argument offset 696 is stored at that address.
                            RuntimeDispatcher.CallIndirect(slotFn, ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 696u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                            ctx->SetS32(2, 4915200);
                        }
                    }
                    // Rebuilds the record at sp+16. Its +4 word is 4915200 minus 13944, its +12
                    // and +20 words are 1, and its other words are zero. The addresses of the
                    // argument's fields at +124 and +128 are parked at sp+64 and sp+68 for the
                    // draw step.
                    ctx->SetS32(17, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, ctx->GetS32(2) + -13944);
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    ctx->SetS32(7, ctx->GetS32(18) + 128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(18) + 124);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                    ctx->SetS32(4, 820);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                    // Registers 22 and 23 are fixed here for use after the calls below: the
                    // working object plus 136, and the argument plus 132.
                    ctx->SetS32(22, ctx->GetS32(19) + 136);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
                    ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                    ctx->SetS32(30, 4915200);
                    ctx->SetS32(23, ctx->GetS32(18) + 132);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(7));
                    ctx->SetU64(31, 1204848ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1204860ul);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Called with the sub_003C03B0(820) result and the working object; its result
                    // becomes the record's +8 word.
                    sub_0012A998(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    uint registerFn = ctx->GetU32(2);
                    ctx->SetU64(31, 1204884ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // Calls the record's own table entry at +16/+20 on the record. The list walk
                    // that follows runs the same do-while pattern as in state 1, with the sp+16
                    // record as register 5.
                    RuntimeDispatcher.CallIndirect(registerFn, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(30) + -3168);
                    if (!listEmpty)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            uint entryFn = ctx->GetU32(3);
                            ctx->SetU64(31, 1204932ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(entryFn, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        // The value 4915200 minus 3168 is set on both the empty and the non-empty
                        // path, then stored as the record's table word.
                        ctx->SetS32(2, ctx->GetS32(30) + -3168);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetU64(31, 1204968ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00130D10(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 1204980ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Called with the working object plus 136 and zero. Its result is compared
                    // with the word at argument offset 676, and sub_00143678 runs on the argument
                    // only when they differ.
                    sub_001249A0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 676u));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                    }
                    else
                    {
                        ctx->SetU64(31, 1205000ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00143678(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                    uint indexFn = ctx->GetU32(2);
                    ctx->SetU64(31, 1205024ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // The result of the +120/+124 table call of the object at offset 672 is used
                    // below as an index into 44-byte entries.
                    RuntimeDispatcher.CallIndirect(indexFn, ctx, ram);
                    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 672u));
                    ctx->SetS32(3, 44);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 720u));
                    // LO and HI get the sign-extended low and high halves of the 64-bit product,
                    // and register 2 keeps the low half. For index 2 the product is 88.
                    long mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)mul;
                    ctx->HI = (ulong)(int)(mul >> 32);
                    ctx->SetS32(2, (int)mul);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 32u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 728u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 544u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    // Entry addresses are built from the argument plus 100 plus index times 44.
                    // For index 2: register 6 is the argument plus 188, register 7 plus 200, the
                    // float comes from plus 212, register 8 from plus 216 and register 9 from plus
                    // 220.
                    ctx->SetS32(6, ctx->GetS32(2) + 100);
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 712u));
                    ctx->SetS32(13, ctx->GetS32(23) + ctx->GetS32(2));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 716u));
                    ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(6));
                    // The words at argument offsets 720 and 728 are written to sp+0 and sp+8, the
                    // bottom of the frame, just before the call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
                    ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(4));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(2));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    // Floating register 12 receives the raw 32-bit pattern of the entry word at
                    // +124, without any integer-to-float conversion.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 548u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(7, ctx->GetS32(6) + 12);
                    uint drawFn = ctx->GetU32(3);
                    ctx->SetU64(31, 1205128ul);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                    // The function address comes from +548 of the table at offset 32 of the object
                    // at argument offset 672. Register 4 is that object plus the signed offset at
                    // +544, and registers 5, 10 and 11 carry the word at +196 of register 16 and
                    // the argument's words at 716 and 712.
                    RuntimeDispatcher.CallIndirect(drawFn, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1205140ul);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // The result of drawFn is passed with register 16 to sub_00144DB0, and this
                    // path then returns 1.
                    sub_00144DB0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
        }
        // Each exit path reaches this restore with the stack pointer unchanged since the prologue,
        // so every saved register reloads from the offset it was stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Register 31 was saved at frame offset 80 and reloaded just above, so OnReturn gets the
        // caller's value even though the calls in between overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
