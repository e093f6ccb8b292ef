/*
 * Two routines that run on a CPU register file (ctx) and a flat memory image (ram), using register
 * 29 as a stack pointer and register 31 as the address handed to RuntimeDispatcher.OnReturn.
 * sub_00204B38 walks a linked list found through a fixed address, then an array of pointers whose
 * bounds are held at the address in register 4. For each live item it dispatches through a table
 * of 16-bit offset and function-address pairs, then clears one array slot. sub_00204C48 picks an
 * array element by a 1-based index, searches numbered items for one whose handler returns nonzero,
 * and, if a second handler agrees, copies 128 bytes into the element.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// When CheckEntry returns true the body is skipped entirely, before any register or stack
        /// change.
        /// </summary>
        public static unsafe void sub_00204B38(Castaway.Core.CpuContext* ctx, byte* ram) { if (Castaway.Core.RuntimeDispatcher.CheckEntry(2116408u, ctx, ram)) return;
            // Reserves an 80-byte frame. Registers 16 to 19 are saved as 128-bit values and
            // register 31 as 64 bits, because the body overwrites them and the epilogue puts them
            // back.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
            ctx->SetS32(2, unchecked((int)4784128));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 32)), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 16)), ctx->GetVec(19));
            // Adding register 0, which reads as zero, copies a value. Registers 4 and 5 (first and
            // second argument) are kept in 18 and 19 so they survive the indirect calls.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 64)), ctx->GetVec(16));
            ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 48)), ctx->GetVec(17));
            // Register 7 takes the list head stored at a fixed offset from the constant base. A
            // zero head skips the first loop.
            ctx->SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 9384)))));
            bool listEmpty = ctx->GetU64(7) == ctx->GetU64(0);
            // The signed 16-bit value at argument2+4 is read once here. The first loop passes it
            // to every handler, and after the loop it chooses the slot to clear.
            ctx->SetS32(17, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(19) + 4)))));
            if (!listEmpty) { 
                // Each node's word at +12 points to a table. The halfword at +16 is added to the
                // node address to form the first argument, and the word at +20 is the function
                // called.
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7) + 12)))));
                do {
                    ctx->SetS32(5, unchecked((int)145));
                    // The next link at node+0 is saved in register 16 before the call, so the walk
                    // continues from the link the node held before the handler ran.
                    ctx->SetS32(16, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7) + 0)))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 16)))));
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 20)))));
                    var target = ctx->GetU32(2);
                    ctx->SetU64(31, unchecked((ulong)2116492));
                    // Worked example: a node at 0x1000 with table offset 8 gives a first argument
                    // of 0x1008. The other arguments are 145 in register 5 and the saved halfword
                    // in register 6.
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(7) + 12)))));
                } while (true);
            }
            // Clears slot (n-1) of the array whose start pointer is at argument1+0, where n is the
            // halfword read before the loop. For n=3 the byte offset is (3-1)<<2 = 8.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + -1)));
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0)))));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(3) + 0)), ctx->GetU32(0));
            ctx->SetS32(16, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0)))));
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 4)))));
            // The halfword at argument2+4 is read again here, after the handlers have run, and is
            // passed as the second argument in the next loop.
            ctx->SetS32(17, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(19) + 4)))));
            // Register 16 walks from the array start to its end pointer at argument1+4 in 4-byte
            // steps. Equal start and end skip the loop.
            if (!(ctx->GetU64(16) == ctx->GetU64(2))) { 
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0)))));
                do {
                    // Zero slots, including the one just cleared, are skipped with no call.
                    bool entryEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!entryEmpty) { 
                        // For a nonzero slot, the object at slot+16 supplies the table pointer.
                        // The table's halfword at +48 and word at +52 give the offset and function
                        // address.
                        ctx->SetS32(6, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 16)))));
                        ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(6) + 0)))));
                        ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 48)))));
                        ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 52)))));
                        var target = ctx->GetU32(3);
                        ctx->SetU64(31, unchecked((ulong)2116576));
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // The end pointer is re-read on every pass, so a handler that moves it changes
                    // where the walk stops. The stop test is equality, not less-than.
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 4)))));
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 4)));
                    if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0)))));
                } while (true);
            }
            // One more dispatch goes to the object at argument2+16, using the offset at +56 and
            // the function at +60 of its table.
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 16)))));
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5) + 0)))));
            ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 56)))));
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 60)))));
            var target2 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)2116616));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            if (!(ctx->GetU64(19) == ctx->GetU64(0))) { 
                // Register 16 is restored early in this branch because the code that follows does
                // not use it.
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 64))));
                ctx->SetU64(31, unchecked((ulong)2116632));
                ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 16)))));
                // Register 31 is set before each direct call to the value these routines later
                // pass to OnReturn.
                sub_001DF528(ctx,ram);
                ctx->SetU64(31, unchecked((ulong)2116640));
                sub_003BD250(ctx,ram);
                // The result of sub_003BD250 in register 2 becomes the first argument of
                // sub_003BFF60, and argument2 is the second.
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, unchecked((ulong)2116652));
                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003BFF60(ctx,ram);
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 64))));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 48))));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 32))));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 16))));
            // Restores register 31 from the frame, releases the 80 bytes and hands control to
            // OnReturn with that value.
            ctx->SetU64(31, unchecked((ulong)Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 0)))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00204C48(Castaway.Core.CpuContext* ctx, byte* ram) { if (Castaway.Core.RuntimeDispatcher.CheckEntry(2116680u, ctx, ram)) return;
            // Reserves a 112-byte frame and saves registers 16 to 21 and 31.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 16)), ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 96)), ctx->GetVec(16));
            ctx->SetU64(21, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 80)), ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 64)), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 48)), ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 32)), ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            // The signed halfword at argument2+1376 is a 1-based index into the array described by
            // argument1. Register 19 starts as zero, meaning no element chosen.
            ctx->SetS32(3, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(21) + 1376)))));
            ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // An index of zero or less leaves register 19 at zero, and the rest of the routine is
            // skipped.
            if (!(ctx->GetS64(3) <= (long)0L)) { 
                ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(4) + 0)))));
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(4) + 4)))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(5))));
                // (end - start) >> 2 gives the element count for 4-byte slots.
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                // The count is compared unsigned against the index. The element is read only when
                // count >= index. Example: count 5, index 2 reads the word at start+4.
                ctx->SetU64(2, unchecked((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool indexInRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                if (indexInRange) { 
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(2))));
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 0)))));
                    ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                }
            }
            // Register 16 is restored here and again on each later path that changes it, so every
            // path reaches the epilogue with it restored.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96))));
            if (!(ctx->GetU64(19) == ctx->GetU64(0))) { 
                ctx->SetS32(2, unchecked((int)5308416));
                ctx->SetS32(3, unchecked((int)9));
                // The large literal wraps under 32-bit unsigned addition, so the word comes from
                // below the base in register 2. That base is kept in register 20 for the reloads
                // in the loop.
                ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 4294944428)))));
                ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // The value 9 is stored at the chosen element's first word before any search is
                // made.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(19) + 0)), ctx->GetU32(3));
                ctx->SetU64(31, unchecked((ulong)2116824));
                ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // The result of sub_002518A8 becomes the item count in register 18. Register 17
                // counts from zero.
                sub_002518A8(ctx,ram);
                ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // A count of zero or less skips the search and leaves register 5 at zero, meaning
                // nothing found.
                if (!(ctx->GetS64(18) <= (long)0L)) { 
                    ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 4294944428)))));
                    do {
                        ctx->SetU64(31, unchecked((ulong)2116848));
                        // Each pass calls sub_002518C0 with the reloaded word and the current
                        // index, and gets back an item pointer.
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_002518C0(ctx,ram);
                        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        // Each item is tested by its own table's function at +108, after adding
                        // the offset at +104 to its address. The second argument is the word at
                        // element+8.
                        ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 8)))));
                        ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0)))));
                        ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 104)))));
                        ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 108)))));
                        var target = ctx->GetU32(2);
                        ctx->SetU64(31, unchecked((ulong)2116876));
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The index is bumped whether or not the test passed. A nonzero result
                        // ends the search with register 5 holding that item.
                        bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 1)));
                        if (found) { 
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            break;
                        }
                        // When the index reaches the count with no match, register 5 becomes zero
                        // and the loop ends.
                        ctx->SetU64(2, unchecked((ctx->GetS64(17) < ctx->GetS64(18)) ? 1UL : 0UL));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { 
                            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        }
                        ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 4294944428)))));
                    } while (true);
                }
                if (ctx->GetU64(5) == ctx->GetU64(0)) { 
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96))));
                }
                else { 
                    // The found item is checked again through its table's offset at +408 and
                    // function at +412. Register 5 still holds the item when that function is
                    // called.
                    ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5) + 0)))));
                    ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 408)))));
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 412)))));
                    var target2 = ctx->GetU32(2);
                    ctx->SetU64(31, unchecked((ulong)2116928));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // A zero result from this second check means nothing is copied.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { 
                        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96))));
                    }
                    else { 
                        // Destination register 2 starts at element+340 and source register 5 at
                        // argument2+448. Each pass also reaches 64 bytes lower, because 4294967232
                        // wraps to -64.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(19) + 340)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(21) + 448)));
                        // The counter starts at 15 and is decremented before the >= 0 test, so the
                        // loop runs 16 times. Each pass copies two words.
                        ctx->SetS32(3, unchecked((int)15));
                        bool more;
                        do {
                            // Words move through floating-point registers as raw bits, with no
                            // conversion. Together the passes copy argument2+384..+511 to
                            // element+276..+403, 128 bytes.
                            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5) + 4294967232))));
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -1)));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(2) + 4294967232)), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5) + 0))));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 4)));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(2) + 0)), ctx->GetFpuBits(1));
                            more = ctx->GetS64(3) >= (long)0L;
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
                        } while (more);
                        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96))));
                    }
                }
            }
            // Registers 17 to 21 and 31 are restored from the frame. The 112-byte frame is
            // released, and control passes to OnReturn with register 31.
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 80))));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 64))));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 48))));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 32))));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, unchecked((ulong)Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 0)))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 112)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
