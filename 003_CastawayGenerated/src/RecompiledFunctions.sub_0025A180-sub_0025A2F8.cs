/*
 * Two routines work on an emulated CPU context: every value lives in a numbered register of ctx
 * and moves through Ps2Memory loads and stores. Registers 4 and 5 carry arguments, register 2
 * carries the result, and register 31 holds the return address that each epilogue gives to
 * OnReturn. sub_0025A180 returns the pointer in one slot of a word array whose base is stored at
 * object+8. When that slot is empty, it first fills the slot with either a shared object or a new
 * 12-byte holder. sub_0025A2F8 walks the pointer range stored at object+8 and object+12, then
 * hands the array and, optionally, the object to two other routines. Both routines call the same
 * +24/+28 method pair on an entry that is leaving.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object address in register 4 and a slot index in register 5. Returns the slot's
        /// pointer in register 2. A filled slot is returned unchanged. An empty slot is filled
        /// first. The result is 0 only when sub_0025B858 gives 0 for the index.
        /// </summary>
        public static void sub_0025A180(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the dispatcher takes over the call and the body is
            // skipped before any stack or register change.
            if (RuntimeDispatcher.CheckEntry(2466176u, ctx, ram)) return;
            // Opens a 96-byte frame. Registers 16 to 20 are saved as full 128-bit values at
            // offsets 16 to 80, and the return address is saved at offset 0; the epilogue reads
            // all of them back.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            // Register 0 is the constant zero, so adding it is a plain copy. Registers 18 and 19
            // keep the object and the index across the calls below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            // Byte offset of the slot: index 5 gives 20, so the slot sits at base+20.
            ctx->SetS32(20, (int)ctx->GetU32(19) << 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Loads the array base from object+8 and then the slot word. A non-zero slot skips the
            // block below and is returned as it stands.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool slotFilled = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            if (!slotFilled)
            {
                // Empty slot: sub_0025B858 gets the word at object+4 and the index. Register 31 is
                // set to a return address before each call made here.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(31, 2466248ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0025B858(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero lookup result leaves register 2 cleared, so 0 is returned and the slot
                // stays empty.
                bool notFound = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!notFound)
                {
                    bool handled = false;
                    // Reads the found record's signed halfwords at +2, +0 and +4. Only when all
                    // three are zero does the slot receive the shared object; any non-zero
                    // halfword leads to the holder path instead.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2u));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                            bool hasThirdField = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            // Register 2 becomes a fixed base, and the shared object pointer is
                            // the word at base+10436. Register 18 is switched to that base, so the
                            // object argument is not used again on this path.
                            ctx->SetS32(2, 4784128);
                            if (!hasThirdField)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10436u));
                                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(20));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                // When the slot already holds the shared pointer, nothing is
                                // called or written. Register 2 is preloaded with that pointer, so
                                // it is the result on both branches.
                                bool alreadyStored = (ctx->GetU64(16) == ctx->GetU64(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10436u));
                                if (!alreadyStored)
                                {
                                    // Store protocol: a non-null incoming pointer first has its
                                    // method at table+20 called, with this moved by the signed
                                    // halfword at table+16, where table is the pointer's first
                                    // word. A null incoming pointer skips this call.
                                    if ((ctx->GetU64(16) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2466352ul);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    // The slot's previous occupant is read after that call. If it
                                    // is non-null, its method at table+28 is called with this
                                    // moved by the halfword at table+24, and only then is the new
                                    // pointer written. A null occupant gets just the store.
                                    if ((ctx->GetU64(5) == ctx->GetU64(0)))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2466384ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    // Register 2 was reused for call targets, so the shared
                                    // pointer is reloaded here as the result.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10436u));
                                }
                                handled = true;
                            }
                        }
                    }
                    if (!handled)
                    {
                        // Holder path: sub_003C03B0 is called with 12, and its result is filled as
                        // three words. Word 0 gets a fixed table address, word 4 gets the record
                        // from sub_0025B858, and word 8 gets zero.
                        ctx->SetU64(31, 2466404ul);
                        ctx->SetS32(4, 12);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        ctx->SetS32(2, 4980736);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
                        ctx->SetS32(5, ctx->GetS32(2) + -11168);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                        // The slot address is again the array base at object+8 plus index*4.
                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
                        ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // The holder goes into the slot through the same two-call protocol. Its
                        // table is the fixed address just written, so register 5 serves directly
                        // for the +16/+20 lookup.
                        bool sameHolder = (ctx->GetU64(16) == ctx->GetU64(2));
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!sameHolder)
                        {
                            if ((ctx->GetU64(16) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            else
                            {
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 2466476ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            if ((ctx->GetU64(5) == ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                uint target = ctx->GetU32(2);
                                ctx->SetU64(31, 2466508ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                            }
                            // The holder is the result. When the slot already held it, the copy
                            // made just before the comparison already serves as the result.
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                    }
                }
                // Reloads register 16, which both store paths reused for the incoming pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            // Epilogue: restores registers 17 to 20 and the return address, pops the 96 bytes, and
            // returns through the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes an object in register 4 and a flag in bit 0 of register 5. It overwrites the
        /// object's first word with a fixed table address and clears word 4. It then calls the
        /// +24/+28 method of each non-null entry in the range from word 8 up to word 12, the pair
        /// sub_0025A180 calls on a slot occupant being replaced.
        /// </summary>
        public static void sub_0025A2F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2466552u, ctx, ram)) return;
            // Opens a 128-byte frame that saves registers 16 to 22 and the return address.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetS32(2, ctx->GetS32(2) + -12072);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            // Register 18, copied to 21, points at object+8, so its +0 word is the range start and
            // its +4 word is the range end.
            ctx->SetS32(18, ctx->GetS32(19) + 8);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // Only bit 0 of the second argument is kept. It decides at the end whether the object
            // itself goes to sub_003C0480.
            ctx->SetU64(22, ctx->GetU64(5) & 1ul);
            ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
            // Unsigned start < end guards the walk, so an empty or inverted range skips it.
            // Register 20 keeps end minus start in bytes: start 4096 and end 4108 give 12, which
            // is three slots.
            ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1ul : 0ul));
            bool noEntries = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(16));
            if (!noEntries)
            {
                // Each pass calls the slot's method only when the slot is non-null, then steps 4
                // bytes. The bound is tested after each step, so the walk stops at end.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    if ((ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    else
                    {
                        // The target is the word at table+28, and this is moved by the signed
                        // halfword at table+24, where table is the entry's first word.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 2466676ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1ul : 0ul));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // End is reduced by the byte count measured before the walk. With an unchanged range,
            // end becomes equal to start.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            // Start and end are read again. The second walk runs only if the range is still
            // non-empty after the subtraction, and it treats each entry the same way.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1ul : 0ul));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Register 4 ends up holding the range start on both branches.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    if ((ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 2466756ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    }
                    ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1ul : 0ul));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            }
            // A non-null array start is passed to sub_003C0540; a null one skips the call.
            if (!((ctx->GetU64(4) == ctx->GetU64(0))))
            {
                ctx->SetU64(31, 2466792ul);
                sub_003C0540(ctx, ram);
            }
            // With bit 0 set, the object itself is passed to sub_003C0480 after its array is
            // handled, and register 16 is read back again after that call.
            bool keepSelf = (ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!keepSelf)
            {
                ctx->SetU64(31, 2466808ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
            // Epilogue: restores registers 17 to 22 and the return address, pops the 128 bytes,
            // and returns through the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
