/*
 * Replaces one entry of an indexed slot table held by the object in register 4, working on a
 * MIPS-style register file in CpuContext and on guest memory in ram. Both methods first check bit
 * 1 of the word at offset 96; when it is set, they hand the same work, with the same registers 5
 * and 6, to the object linked at offset 24 by calling themselves. Otherwise they find an owner
 * pointer and leave everything unchanged when bit 26 of the word at owner+4 is set. If not, the
 * old entry in the table at offset 32 is released, the value from register 5 is stored in its
 * place, a parallel table at offset 44 is refreshed from it, and a function pointer reached
 * through the owner is called. sub_00448FE0 releases only when the offset-44 entry is nonzero,
 * then clears the slot and also raises the new entry's counter; sub_004491D8 releases whenever the
 * slot is nonzero and does neither of those steps.
 */
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_00448FE0(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the call before the frame is built, so on that
            // path no guest register or memory is changed here.
            if (RuntimeDispatcher.CheckEntry(0x448FE0, ctx, ram)) return;
            // Reserve 80 bytes on the guest stack in register 29: register 19 goes to +16, 18 to
            // +32, 17 to +48, 16 to +64 and the return address register 31 to +0. The epilogue
            // reads them back from the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // Adding register 0 works as a plain copy. Register 16 keeps the object from register
            // 4, register 18 the slot index from register 6, and register 19 the new value from
            // register 5. These survive the calls below, while the argument registers are
            // overwritten before them.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Bit 1 of the word at offset 96 decides forwarding. For example, 6 shifts to 3 and
            // masks to 1, so the linked object does the work; 4 shifts to 2 and masks to 0, so the
            // work happens here.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            ctx->SetS32(2, ctx->GetS32(3) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool forwardClear = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!forwardClear)
            {
                // Register 31 holds the return address for the self-call. Registers 5 and 6 are
                // still untouched, so the object at offset 24 receives the same value and index.
                // The chain keeps recursing while each linked object has bit 1 set.
                ctx->SetU64(31, 4493340UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                sub_00448FE0(ctx, ram);
                // Only register 16 is restored here; registers 17 to 19 and 31 come back in the
                // shared epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                // Bit 1 is tested again on the same word in register 3. On this path it is already
                // known to be clear, so the owner lookup in the else branch is the one that runs.
                ctx->SetS32(2, ctx->GetS32(3) >> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Owner lookup: use the word at offset 20 when it is nonzero, otherwise the
                    // word at offset 20 of the object at offset 24, or zero when that pointer is
                    // zero too. A zero owner leaves register 2 zero, which means the update is not
                    // skipped.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    bool ownerSet = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!ownerSet)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        bool parentMissing = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!parentMissing)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        // The same lookup is repeated while register 4 still holds the word at
                        // offset 20, so it yields the same owner pointer.
                        bool ownerSetAgain = (ctx->GetU64(4) != ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        if (!ownerSetAgain)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                            bool parentMissingAgain = (ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!parentMissingAgain)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            }
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                bool parentMissingLast = (ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!parentMissingLast)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                            // Bit 26 of the word at owner+4 becomes register 2. For example,
                            // 0x04000000 gives 1 and 0x03FFFFFF gives 0. The arithmetic shift can
                            // carry bit 31 down, but the mask keeps only the bit that started at
                            // 26.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(2, ctx->GetS32(2) >> 26);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        }
                    }
                }
                // A nonzero register 2 means the owner has bit 26 set: no slot is touched, and
                // only register 16 is restored before the epilogue.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
                else
                {
                    // The slot address is the word at offset 32 plus index*4. With index 3 and a
                    // table base of 0x100000, the slot is 0x10000C. Register 17 keeps the byte
                    // offset 12, so the same slot in the tables at offsets 32 and 44 can be found
                    // after calls; the table base is read again from the object each time.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(3, (int)(ctx->GetU32(18) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool slotEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!slotEmpty)
                    {
                        // The old entry is released only when the matching entry in the table at
                        // offset 44 is nonzero. If that entry is zero, the old value is simply
                        // overwritten below.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            // When the word at old+4 is nonzero, the release goes to sub_0040DFA0,
                            // with register 4 holding that word, register 5 the old entry and
                            // register 6 set to 1.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 4493544UL);
                                ctx->SetS32(6, 1);
                                sub_0040DFA0(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                            }
                            else
                            {
                                // Otherwise the 16-bit counter at old+12 is decremented and read
                                // back sign-extended. A count of 1 becomes 0 and triggers the call
                                // below. A count of 0 wraps to 0xFFFF, reads back as -1 and
                                // triggers nothing.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)(ctx->GetU32(2)));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                                if (ctx->GetU64(3) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                }
                                else
                                {
                                    // At zero, the word at old+0 points to a table. Its signed
                                    // halfword at +8 is added to the old entry pointer to form
                                    // register 4, and its word at +12 is the target passed to
                                    // CallIndirect.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    uint releaseTarget = ctx->GetU32(3);
                                    ctx->SetU64(31, 4493596UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                }
                            }
                            // After either release path, the slot is written with register 0,
                            // leaving it zero until the new value is stored just below.
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        }
                    }
                    // The new value from register 19 goes into the slot, then is read back from
                    // memory into register 5 for the counter step.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // This mirrors the release: a nonzero word at new+4 sends register 4 (that
                    // word) and register 5 (the new entry) to sub_004128D0. Otherwise the 16-bit
                    // counter at new+12 goes up by one, wrapping from 0xFFFF to 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 4493652UL);
                        sub_004128D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)(ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                    // At the same byte offset, the table at offset 44 receives the word at offset
                    // 8 of the entry now in the slot.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    // The owner lookup is repeated into register 7: the word at offset 20, else
                    // the word at offset 20 of the object at offset 24, else zero.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    bool ownerPresent = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!ownerPresent)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        bool parentAbsent = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!parentAbsent)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                        }
                    }
                    // Notify call: owner+76 points to a table whose signed halfword at +64 is
                    // added to the owner pointer to form register 4, and whose word at +68 is the
                    // target. Register 5 carries the word at offset 20 of the new value, and
                    // register 6 the slot index.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                    uint notifyTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 4493756UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            // Shared epilogue, reached by every path: restore registers 17 to 19 and 31 from the
            // frame, give back the 80 bytes and pass the saved return address to OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same frame, forwarding, bit-26 skip and notify call as sub_00448FE0, but the old slot
        /// entry is released whenever the slot is nonzero, the slot is not cleared first, and the
        /// new entry gets no counter step.
        /// </summary>
        public static unsafe void sub_004491D8(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns before any register or guest memory changes.
            if (RuntimeDispatcher.CheckEntry(0x4491D8, ctx, ram)) return;
            // The frame layout matches sub_00448FE0: registers 19, 18, 17 and 16 at +16, +32, +48
            // and +64, and the return address at +0, inside 80 bytes.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // Register 16 keeps the object, register 18 the index from register 6, and register 19
            // the new value from register 5, across the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            ctx->SetS32(2, ctx->GetS32(3) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool forwardClear = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!forwardClear)
            {
                // Forwarding recurses into this same method with the object at offset 24, keeping
                // registers 5 and 6 unchanged.
                ctx->SetU64(31, 4493844UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                sub_004491D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Owner lookup: the word at offset 20, else the word at offset 20 of the
                    // object at offset 24, else zero; it is done three times with the same result
                    // before bit 26 of owner+4 is taken.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    bool ownerSet = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!ownerSet)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        bool parentMissing = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!parentMissing)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool ownerSetAgain = (ctx->GetU64(4) != ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        if (!ownerSetAgain)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                            bool parentMissingAgain = (ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!parentMissingAgain)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            }
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                bool parentMissingLast = (ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!parentMissingLast)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(2, ctx->GetS32(2) >> 26);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        }
                    }
                }
                // When bit 26 is set on the owner, the method only restores register 16 and leaves
                // through the epilogue.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
                else
                {
                    // Slot address is the table base at offset 32 plus index*4, and register 17
                    // keeps the byte offset for later. For example, index 2 gives offset 8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(3, (int)(ctx->GetU32(18) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool slotEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!slotEmpty)
                    {
                        // Here the table at offset 44 is not consulted: any nonzero old entry is
                        // released, through sub_0040DFA0 when old+4 is nonzero, otherwise through
                        // its counter at old+12.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 4494028UL);
                            ctx->SetS32(6, 1);
                            // Register 2 is not reloaded after this call, because the store below
                            // reads the table base at offset 32 again itself.
                            sub_0040DFA0(ctx, ram);
                        }
                        else
                        {
                            // The 16-bit counter at old+12 is decremented and read back
                            // sign-extended. Only an exact zero, from a count of 1, leads to the
                            // indirect release; a count of 0 wraps and reads as -1.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                // The release target is the word at +12 of the table found at
                                // old+0, and register 4 is the old entry plus the signed halfword
                                // at +8 of that table.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                uint releaseTarget = ctx->GetU32(3);
                                ctx->SetU64(31, 4494080UL);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                            }
                        }
                    }
                    // The new value replaces the old one directly, with no clearing step in
                    // between.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    // The offset-44 slot address is formed before the new entry is read back. The
                    // value written there is still the word at offset 8 of the entry just stored,
                    // and no counter or sub_004128D0 step is applied to it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    // The owner lookup is repeated into register 7 for the notify call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    bool ownerPresent = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!ownerPresent)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        bool parentAbsent = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!parentAbsent)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                        }
                    }
                    // The notify target is the word at +68 of the table at owner+76. Register 4 is
                    // the owner plus that table's signed halfword at +64, register 5 is the word
                    // at offset 20 of the new value, and register 6 is the slot index.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                    uint notifyTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 4494176UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
                    // Register 16 is restored before the epilogue, as on the other paths.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            // Restore registers 17 to 19 and 31, release the 80-byte frame and hand the return
            // address to OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
