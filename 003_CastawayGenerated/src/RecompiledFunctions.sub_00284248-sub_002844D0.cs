/*
 * Three routines work on an emulated MIPS register file and guest RAM. They share a count word at
 * a fixed guest address and an object whose fields at +256, +936, +1216 and +196 they read and
 * write. sub_00284248 looks for the first index below the count for which sub_001249A0 returns
 * zero, stores it at +1216, and replaces the object held at +936 with one built by sub_00285850.
 * sub_002843E0 does the same replacement without a search and then reads the index at +1216 to
 * pick an element of the array at +196. sub_002844D0 visits every index, handles each one by its
 * sub_001249A0 result, and returns 1 or 0 in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;
using V128 = System.Runtime.Intrinsics.Vector128<int>;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes an object pointer in register 4. If no index qualifies, it returns without further
    /// work. Otherwise it stores the first qualifying index at object+1216 and swaps the object at
    /// +936 for a new one. Registers 16–20 and the return address are spilled to a 96-byte guest
    /// stack frame and reloaded at the end, so the caller sees them unchanged.
    /// </summary>
    public static unsafe void sub_00284248(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it has handled this entry address, the whole body is
        // skipped, including the frame setup, so nothing may run before this check.
        if (RuntimeDispatcher.CheckEntry(0x0028_4248, ctx, ram)) { return; }
        // Register 29 is the guest stack pointer. This 96-byte frame must match the +96 in the
        // epilogue.
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + -96));
        // This base plus 10180 addresses the shared count word. The base is copied into register
        // 19 so the count can be reloaded after calls overwrite register 2.
        ctx->SetS32(2, (int)4784128);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Register 0 reads as zero, so this clears the loop index. The same add-zero pattern
        // serves as a plain register copy throughout.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(19));
        // Register 17 keeps the object pointer from register 4 across calls, because argument
        // registers are not preserved by callees.
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 10180)));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(20));
        // A zero count skips the search loop. found then stays false and the routine falls through
        // to the epilogue.
        bool countIsZero = (ctx->GetU64(3) == (ulong)ctx->GetU64(0));
        // The return address in register 31 is saved because every call below overwrites it.
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        bool found = false;
        if (!(countIsZero)) {
            // The count is reloaded from memory here and on every pass. A callee that changes it
            // therefore changes both the loop bound and the divisor.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
            bool more;
            do {
                // The first argument is the address 256 bytes into the object.
                ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(17) + 256));
                {
                    // Unsigned 32-bit division of the index by the count; only the remainder in HI
                    // is used. While the index is below the count, the remainder equals the index,
                    // e.g. 3 mod 5 is 3. A zero divisor sets LO to all ones and HI to the
                    // numerator instead of throwing.
                    uint _num = (uint)ctx->GetU32(16);
                    uint _den = (uint)ctx->GetU32(2);
                    if (_den == 0) {
                        ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                        ctx->HI = (ulong)(int)_num;
                    } else {
                        ctx->LO = (ulong)(int)(_num / _den);
                        ctx->HI = (ulong)(int)(_num % _den);
                    }
                }
                // The break is raised after the division has already produced its zero-divisor
                // results, and it tests the divisor register.
                if (ctx->GetU64(2) == (ulong)ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                ctx->SetU64(5, (ulong)ctx->HI);
                // Register 31 is loaded with the resume address before each direct call.
                ctx->SetU64(31, (ulong)2638492);
                RecompiledFunctions.sub_001249A0(ctx, ram);
                // The result is tested before register 2 is reused for the count reload, so the
                // test reflects the callee's answer. A zero result ends the search with register 2
                // set to 1.
                bool slotBusy = (ctx->GetU64(2) != (ulong)ctx->GetU64(0));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
                if (!slotBusy) {
                    ctx->SetS32(2, (int)1);
                    found = true;
                    break;
                }
                ctx->SetS32(16, (int)(int)((int)(uint)ctx->GetS32(16) + 1));
                // This comparison of the index against the freshly reloaded count is unsigned. The
                // loop runs while the index is below the count.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetS64(16) < (ulong)ctx->GetS64(2)) ? 1 : 0));
                more = (ctx->GetU64(2) != (ulong)ctx->GetU64(0));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
            } while (more);
        }
        if (!found) {
            // If no index gave a zero result, register 2 is cleared so the next test takes the
            // early-exit path.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        }
        // Only a successful first search enters this block. Otherwise the routine goes to the
        // epilogue without touching the object.
        bool nothingFound = (ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
        if (!(nothingFound)) {
            // Register 20 flags whether a zero result has been seen. Register 18 holds the chosen
            // index and defaults to 0.
            ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            // This test is signed. A zero or negative count skips the second scan and leaves index
            // 0 to be stored.
            bool noEntries = (((long)ctx->GetS64(2) <= 0L));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if (!(noEntries)) {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
                bool keepSearching;
                // Repeats the scan from index 0 to find the first index whose call returns zero.
                // For example, with results nonzero, nonzero, zero, the loop records 2 and stops
                // after the third call.
                do {
                    ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(17) + 256));
                    {
                        uint _num = (uint)ctx->GetU32(16);
                        uint _den = (uint)ctx->GetU32(2);
                        if (_den == 0) {
                            ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(int)_num;
                        } else {
                            ctx->LO = (ulong)(int)(_num / _den);
                            ctx->HI = (ulong)(int)(_num % _den);
                        }
                    }
                    if (ctx->GetU64(2) == (ulong)ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(5, (ulong)ctx->HI);
                    ctx->SetU64(31, (ulong)2638588);
                    RecompiledFunctions.sub_001249A0(ctx, ram);
                    bool entryBusy = (ctx->GetU64(2) != (ulong)ctx->GetU64(0));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
                    if (!entryBusy) {
                        // Records the current index. Setting register 20 to 1 makes keepSearching
                        // false, so the loop ends after this pass.
                        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        ctx->SetS32(20, (int)1);
                    }
                    ctx->SetS32(16, (int)(int)((int)(uint)ctx->GetS32(16) + 1));
                    // This comparison is signed, unlike the one in the first loop. Reaching the
                    // count exits through the break even if nothing was recorded.
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
                        break;
                    }
                    keepSearching = (ctx->GetU64(20) == (ulong)ctx->GetU64(0));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 10180)));
                } while (keepSearching);
            }
            // The object at +936 is read before +1216 is written. A null pointer there skips the
            // notification calls.
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 936)));
            bool noCurrent = (ctx->GetU64(5) == (ulong)ctx->GetU64(0));
            // Stores the chosen index. sub_002843E0 later reads this offset to pick an array
            // element.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 1216), ctx->GetU32(18));
            if (!(noCurrent)) {
                // The word at +132 of the held object points to a table whose entries pair a
                // signed 16-bit adjustment with a routine address. The adjustment is added to the
                // object pointer to form the first argument; this entry sits at +72/+76.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 132)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 72)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 76)));
                ctx->SetU64(31, (ulong)2638660);
                ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(5) + (int)(uint)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // Only a zero result from that call leads to clearing +936. A nonzero result
                // leaves the pointer in place, and it is overwritten below anyway.
                if (ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
                    // The field is re-read because the indirect call may have changed it.
                    ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 936)));
                    if (ctx->GetU64(6) == (ulong)ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 936), ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + 132)));
                        // The table entry at +8/+12 is called with 3 as its second argument, and
                        // then the field is cleared.
                        ctx->SetS32(5, (int)3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 12)));
                        ctx->SetU64(31, (ulong)2638704);
                        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(6) + (int)(uint)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 936), ctx->GetU32(0));
                    }
                }
            }
            // Base plus 23448 is the first argument to sub_0027BD98, with 7 as the second;
            // sub_002843E0 makes the same call with 8.
            ctx->SetS32(4, (int)4980736);
            ctx->SetS32(5, (int)7);
            ctx->SetU64(31, (ulong)2638724);
            ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(4) + 23448));
            RecompiledFunctions.sub_0027BD98(ctx, ram);
            ctx->SetU64(31, (ulong)2638732);
            // sub_003C03B0 receives 1048. Its result in register 2 becomes the first argument of
            // sub_00285850, with 0 as the second.
            ctx->SetS32(4, (int)1048);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2638744);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            RecompiledFunctions.sub_00285850(ctx, ram);
            // The object returned by sub_00285850 is installed at +936. Its table entry at +80/+84
            // is then called on it, using the same adjustment scheme.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 936), ctx->GetU32(2));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 132)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 80)));
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 84)));
            ctx->SetU64(31, (ulong)2638768);
            ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(4)));
            // The target address was loaded into register 5, so the second argument register holds
            // that address at the call.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
            // Last, sub_00293560 receives the original object and 2.
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2638780);
            ctx->SetS32(5, (int)2);
            RecompiledFunctions.sub_00293560(ctx, ram);
        }
        // Reloads registers 16–20 and the return address from the offsets they were saved to, then
        // releases the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4 and keeps it in register 16. It retires and replaces
    /// the object at +936 as sub_00284248 does, but without any search. It then passes the new
    /// object's +72/+76 call result and an element of the array at +196 to sub_00294890.
    /// </summary>
    public static unsafe void sub_002843E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0028_43E0, ctx, ram)) { return; }
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936)));
        // A null pointer at +936 goes straight to the replacement. Every path that reaches the
        // call below sets register 4 to the same base.
        if (ctx->GetU64(5) == (ulong)ctx->GetU64(0)) {
            ctx->SetS32(4, (int)4980736);
        } else {
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 132)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 72)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 76)));
            ctx->SetU64(31, (ulong)2638864);
            ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(5) + (int)(uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // A nonzero result keeps the old pointer in place; it is replaced at +936 a few steps
            // later.
            if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0))) {
                ctx->SetS32(4, (int)4980736);
            } else {
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936)));
                if (ctx->GetU64(6) == (ulong)ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936), ctx->GetU32(0));
                } else {
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + 132)));
                    ctx->SetS32(5, (int)3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + 8)));
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 12)));
                    ctx->SetU64(31, (ulong)2638908);
                    ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(6) + (int)(uint)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936), ctx->GetU32(0));
                }
                ctx->SetS32(4, (int)4980736);
            }
        }
        // The second argument is 8 here, versus 7 in sub_00284248; that is the only difference in
        // this call.
        ctx->SetS32(5, (int)8);
        ctx->SetU64(31, (ulong)2638928);
        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(4) + 23448));
        RecompiledFunctions.sub_0027BD98(ctx, ram);
        ctx->SetU64(31, (ulong)2638936);
        ctx->SetS32(4, (int)1048);
        RecompiledFunctions.sub_003C03B0(ctx, ram);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2638948);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        RecompiledFunctions.sub_00285850(ctx, ram);
        // Installs the new object. Unlike in sub_00284248, its table entry at +72/+76 is called
        // here first.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936), ctx->GetU32(2));
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 132)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 72)));
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 76)));
        ctx->SetU64(31, (ulong)2638972);
        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
        // The result of that call becomes the first argument of sub_00294890.
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        // The index stored at +1216 is multiplied by 4 and added to the pointer at +196, selecting
        // a 32-bit element. Index 3, for example, reads the word 12 bytes past that pointer.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 1216)));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 196)));
        ctx->SetS32(3, (int)(int)((uint)ctx->GetU32(3) << 2));
        ctx->SetS32(3, (int)(int)((int)(uint)ctx->GetS32(3) + (int)(uint)ctx->GetS32(2)));
        ctx->SetU64(31, (ulong)2639000);
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3))));
        RecompiledFunctions.sub_00294890(ctx, ram);
        // +936 is re-read after sub_00294890, so the +80/+84 entry is called on whatever object is
        // held there at that point.
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 936)));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 132)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + 80)));
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 84)));
        ctx->SetU64(31, (ulong)2639024);
        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(5) + (int)(uint)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2639036);
        ctx->SetS32(5, (int)2);
        RecompiledFunctions.sub_00293560(ctx, ram);
        // Reloads register 16 and the return address, then releases the 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4 and keeps it in register 19. It returns 1 or 0 in
    /// register 2, taken from register 22. It uses registers 16–22, hence the 128-byte frame.
    /// </summary>
    public static unsafe void sub_002844D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0028_44D0, ctx, ram)) { return; }
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(22));
        ctx->SetS32(4, (int)4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96), ctx->GetVec(17));
        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(4) + 23984));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2639112);
        // Register 22 holds the return value. It starts at 1 and is cleared only when no index
        // gets a nonzero result.
        ctx->SetS32(22, (int)1);
        // sub_0027BD20 receives base plus 23984. A result of 5 skips all work and returns 1.
        RecompiledFunctions.sub_0027BD20(ctx, ram);
        ctx->SetS32(3, (int)5);
        bool isMode5 = (ctx->GetU64(2) == (ulong)ctx->GetU64(3));
        ctx->SetS32(2, (int)4784128);
        if (!(isMode5)) {
            // Register 16 is the index. Register 17 starts as the count and is lowered to the
            // first index with a nonzero result. Register 18 keeps the base of the count word.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(17, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 10180)));
            bool noEntries = (((long)ctx->GetS64(17) <= 0L));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            if (!(noEntries)) {
                ctx->SetS32(2, (int)5308416);
                // Register 20 addresses a structure whose word at +108 points to an array of
                // 64-byte records.
                ctx->SetS32(20, (int)(int)((int)(uint)ctx->GetS32(2) + 19376));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 10180)));
                bool more;
                do {
                    ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(19) + 256));
                    {
                        uint _num = (uint)ctx->GetU32(16);
                        uint _den = (uint)ctx->GetU32(2);
                        if (_den == 0) {
                            ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(int)_num;
                        } else {
                            ctx->LO = (ulong)(int)(_num / _den);
                            ctx->HI = (ulong)(int)(_num % _den);
                        }
                    }
                    if (ctx->GetU64(2) == (ulong)ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetU64(5, (ulong)ctx->HI);
                    ctx->SetU64(31, (ulong)2639180);
                    // This is the same query as in sub_00284248: the first argument is object+256
                    // and the second is the index modulo the count.
                    RecompiledFunctions.sub_001249A0(ctx, ram);
                    bool slotFree = (ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    // Computed before the branch so the minimum update below can use it. After the
                    // first nonzero result the index is never again below register 17, so register
                    // 17 ends holding that first index, or the count if there is none.
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(17)) ? 1 : 0));
                    if (!(slotFree)) {
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                        if (ctx->GetU64(2) != 0) {
                            ctx->SetU64(17, (ulong)ctx->GetU64(16));
                        }
                        ctx->SetU64(31, (ulong)2639204);
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        // Each index with a nonzero result is passed to sub_00284668 together with
                        // the object.
                        RecompiledFunctions.sub_00284668(ctx, ram);
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 10180)));
                    } else {
                        // For a zero result, the index is shifted left by 6 (times 64) to find its
                        // record, and the record's word at +52 is zeroed. Index 2, for example,
                        // clears the word 180 bytes past the array start.
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 108)));
                        ctx->SetS32(2, (int)(int)((uint)ctx->GetU32(16) << 6));
                        ctx->SetS32(2, (int)(int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 52), ctx->GetU32(0));
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 10180)));
                    }
                    ctx->SetS32(16, (int)(int)((int)(uint)ctx->GetS32(16) + 1));
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(2)) ? 1 : 0));
                    more = (ctx->GetU64(2) != (ulong)ctx->GetU64(0));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 10180)));
                } while (more);
            }
            // The count is reloaded after the loop. Register 17 being below it means at least one
            // index gave a nonzero result.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 10180)));
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(17) < (long)ctx->GetS64(2)) ? 1 : 0));
            bool outOfRange = (ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(3, (int)5308416);
            if (!(outOfRange)) {
                ctx->SetS32(20, (int)(int)((int)(uint)ctx->GetS32(3) + 19376));
                // The word 384 bytes into the record array is taken as a pointer. If it is null,
                // the calls on it are skipped, but the rest still runs.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 108)));
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 384)));
                bool noObject = (ctx->GetU64(16) == (ulong)ctx->GetU64(0));
                // Register 21 keeps the base so the structure address, base plus 19376, can be
                // rebuilt after the calls.
                ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
                if (!(noObject)) {
                    ctx->SetS32(18, (int)(int)((int)(uint)ctx->GetS32(19) + 416));
                    ctx->SetU64(31, (ulong)2639296);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                    // sub_002631E0 receives object+416. A positive result leads to sub_002633D8
                    // with the pointer and object+416. Otherwise the record for the first nonzero
                    // index goes to sub_002509F8, and that call's result plus 64 goes with the
                    // pointer to sub_00263318.
                    RecompiledFunctions.sub_002631E0(ctx, ram);
                    if (!((long)ctx->GetS64(2) > 0L)) {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 108)));
                        ctx->SetS32(4, (int)(int)((uint)ctx->GetU32(17) << 6));
                        ctx->SetU64(31, (ulong)2639336);
                        ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(4)));
                        RecompiledFunctions.sub_002509F8(ctx, ram);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)2639348);
                        ctx->SetS32(5, (int)(int)((int)(uint)ctx->GetS32(2) + 64));
                        RecompiledFunctions.sub_00263318(ctx, ram);
                    } else {
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)2639316);
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                        RecompiledFunctions.sub_002633D8(ctx, ram);
                    }
                }
                // sub_00349920 receives the structure address, 1 and the word at object+204. A
                // zero result skips the final update.
                ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 204)));
                ctx->SetS32(4, (int)(int)((int)(uint)ctx->GetS32(21) + 19376));
                ctx->SetU64(31, (ulong)2639364);
                ctx->SetS32(5, (int)1);
                RecompiledFunctions.sub_00349920(ctx, ram);
                bool failed = (ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                ctx->SetS32(6, (int)4784128);
                if (!(failed)) {
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 256)));
                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + 9400)));
                    ctx->SetS32(3, (int)5308416);
                    ctx->SetS32(7, (int)4784128);
                    // Sets bit 15 (0x8000) in the word at object+256, the same address passed to
                    // sub_001249A0, and stores it back before the call.
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) | (ulong)(uint)32768));
                    // The large unsigned offset wraps in the 32-bit add, so this reads a word
                    // below the base.
                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 4294944428)));
                    ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 9408)));
                    ctx->SetU64(31, (ulong)2639408);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 256), ctx->GetU32(2));
                    // sub_00204220 receives that word, the words at +9400 and +9408 from the other
                    // base, and that base itself in register 7.
                    RecompiledFunctions.sub_00204220(ctx, ram);
                }
            } else {
                // No index gave a nonzero result, so the routine returns 0.
                ctx->SetU64(22, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            }
        }
        // Copies register 22 into the return register before register 22 is restored from the
        // frame.
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        // Releases the 128-byte frame allocated at entry.
        ctx->SetS32(29, (int)(uint)((int)(uint)ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
