/*
 * Picks two related objects from an argument record and then runs a check-and-apply sequence
 * through the chosen object's handler table. The function first saves its callee registers on a
 * 176-byte frame and reads an option byte at offset 2 of the record passed in register 6. Run then
 * uses that byte to choose one of three picking strategies (linked, listed or selected); each one
 * fills registers 16, 17, 19, 21, 22 and 23 in a fixed order, which PerformAction relies on. The
 * record also supplies a mode (offset 1), a slot (offset 3) and a kind (offset 0). A failure goes
 * through Reject or RaiseError, which store a code on the first argument object, call its failure
 * handler and leave -1 in register 2; otherwise register 2 ends as 0, 1 or -1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00228ED0
    public static unsafe void sub_00228ED0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims entry at this function's address, the function returns before
        // the frame is built, so none of the code below runs.
        if (RuntimeDispatcher.CheckEntry(2264784U, ctx, ram))
        {
            return;
        }
        // Register 29 works as the stack pointer. Lowering it by 176 reserves a frame: slots +16
        // to +160 hold saved registers, and the low words +0, +4 and +8 serve as scratch that
        // helpers and called code share.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Register 2 briefly holds the base value 5308416. It is copied into register 30 below and
        // serves as the base for the global word read into register 19.
        ctx->SetS32(2, 5308416);
        // Each callee register is stored before its first overwrite: 16 before it takes register
        // 5, 18 before register 4, 20 before register 6, and 30 before register 2. Moving a save
        // below its matching copy would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(18));
        // Registers 5, 4 and 6 are copied into 16, 18 and 20 because the helpers make calls that
        // can change the argument registers. Adding register 0, which reads as zero, turns each
        // such add into a plain move.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(30));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(17));
        // Register 30 keeps the base value, so the marking steps in PickListedPair and
        // PickSelectedPair can re-read the same global word.
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(23));
        // Only the low 64 bits of register 31, the return link, are saved. OnReturn at the end
        // receives the restored value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // The large unsigned constant wraps the 32-bit sum, so the read lands below the base.
        // Helpers treat the word found there as a list header: its first two words are the begin
        // and end addresses of an array of 4-byte entries.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428U));
        // Register 6 takes the option byte. Its bits 3, 1, 2 and 0 steer the branches here and in
        // the helpers.
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
        // Bit 3 selects the linked strategy. Option byte 10 (binary 1010) shifted right by 3 and
        // masked gives 1, so linked is true. Option byte 2 (binary 0010) gives 0 and falls through
        // to the listed-or-selected choice.
        ctx->SetS32(2, ((int)ctx->GetU32(6)) >>> 3);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool linkedFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // The frame word at sp+8 is cleared before any helper runs. PickListedPair and
        // PickSelectedPair store a chosen object there, and PerformAction tests it against a
        // global object's word at +1424. On the linked path it stays zero, so that chain stops
        // early.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        // Run leaves its outcome in register 2, which none of the restores below touch. That makes
        // register 2 the value returned to the caller: -1 after any error, otherwise 0, 1 or -1 as
        // set by PerformAction.
        Run(ctx, ram, !linkedFlagClear);
        // The restores mirror the saves slot by slot. They run on error paths too, because every
        // helper returns to Run instead of leaving the frame itself.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        // Releasing the frame must come after the last frame read, since every read above uses
        // register 29 as its base.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Run chooses the picking strategy, and only a successful pick reaches PerformAction. A
        // Pick method returns false only after it has already reported an error and set register 2
        // to -1, so Run simply stops.
        static void Run(CpuContext* ctx, byte* ram, bool linked)
        {
            if (linked)
            {
                if (!PickLinkedPair(ctx, ram))
                {
                    return;
                }
            }
            else
            {
                // Bit 1 of the option byte is still in register 6 from the caller. When set it
                // chooses the listed strategy; when clear, the selected strategy.
                ctx->SetS32(2, ((int)ctx->GetU32(6)) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool listFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 23 is zeroed before either strategy. Lookups that miss leave it unset,
                // and PickListedPair then tests it against zero.
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                if (!listFlagClear)
                {
                    if (!PickListedPair(ctx, ram))
                    {
                        return;
                    }
                }
                else if (!PickSelectedPair(ctx, ram))
                {
                    return;
                }
            }

            // Register 16 now holds the object chosen by the pick step. Its first word is the
            // handler table that PerformAction reads through register 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            PerformAction(ctx, ram);
        }

        // PickLinkedPair turns the targets from SelectLinkedTargets into the values PerformAction
        // needs. Register 16 gets the word at offset 188 of register 22's object, and register 21
        // is replaced by the signed 16-bit value at offset 4 of the entry it held.
        static bool PickLinkedPair(CpuContext* ctx, byte* ram)
        {
            if (!SelectLinkedTargets(ctx, ram))
            {
                return false;
            }

            // The option byte is read again from the record because register 6 may have changed
            // during the helper calls.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
            ctx->SetS32(2, ((int)ctx->GetU32(2)) >>> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            // With bit 1 clear, register 21 comes from handler results instead of the list.
            // Register 17 must be nonzero, and its first handler call must return nonzero;
            // otherwise the result is error 92.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5308416);
                    RaiseError(ctx, ram, 92);
                    return false;
                }

                // This is the handler call pattern used throughout. The object's word at +80
                // points to a table; the signed 16-bit value at table+16 is added to the object
                // address to form the first argument in register 4; and the address at table+20 is
                // called through the dispatcher. Register 31 is loaded with the resume address
                // first.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                uint lookupHandler = ctx->GetU32(2);
                ctx->SetU64(31, 2265524UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(lookupHandler, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5308416);
                    RaiseError(ctx, ram, 92);
                    return false;
                }

                // The table is read again instead of reused because the call above can change
                // registers 2, 3 and 4. Only register 17 is relied on across it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                uint ownerHandler = ctx->GetU32(2);
                ctx->SetU64(31, 2265576UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
                // The word at offset 1424 of the second result becomes register 21, which is
                // dereferenced at offset 4 below.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424U));
            }

            // Both targets must be present. Modes above 3 leave register 22 zero, and a
            // non-positive or out-of-range index leaves register 21 zero; either case ends in
            // error 21.
            if (ctx->GetU64(22) == ctx->GetU64(0) || ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5308416);
                RaiseError(ctx, ram, 21);
                return false;
            }

            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 188U));
            ctx->SetS32(21, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 4U));
            return true;
        }

        // SelectLinkedTargets clears registers 22, 17 and 21 first, so a mode that does not set
        // them leaves zeros for PickLinkedPair to check. It dispatches on the mode byte at offset
        // 1 of the record: values 1, 0, 2 and 3 each go to their helper, and larger values return
        // true with nothing chosen.
        static bool SelectLinkedTargets(CpuContext* ctx, byte* ram)
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 1U));
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 4 holds 1. It serves both for the mode comparison and as the flag value
            // Reject writes for modes 1, 2 and 3.
            ctx->SetS32(4, 1);
            bool isModeOne = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (isModeOne)
            {
                return LinkedModeOne(ctx, ram);
            }

            // The signed compare against 2 separates modes 0 and 1 from modes 2 and above. The
            // mode byte is zero-extended, so once mode 1 is handled, 0 is the only value left on
            // the low side.
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
            bool isAboveOne = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!isAboveOne)
            {
                bool isModeZero = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 2 is preloaded with the option byte shifted right by 1, so
                // LinkedModeZero only has to mask it to test bit 1.
                ctx->SetS32(2, ((int)ctx->GetU32(6)) >>> 1);
                if (!isModeZero)
                {
                    return true;
                }
                return LinkedModeZero(ctx, ram);
            }

            bool isModeTwo = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 becomes 3 after the mode 2 test so the next comparison checks mode 3. The
            // slot byte then replaces it, because LinkedModeThree expects the slot in register 2.
            ctx->SetS32(2, 3);
            if (isModeTwo)
            {
                return LinkedModeTwo(ctx, ram);
            }

            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
                return LinkedModeThree(ctx, ram);
            }

            return true;
        }

        // LinkedModeOne refuses bit 1 with code 91. Otherwise register 22 gets the result of
        // sub_00255750, called with the word at offset 180 of the first argument object and the
        // index at offset 4 of register 16. Register 21 gets the list entry named by the index at
        // offset 192 of the first argument object.
        static bool LinkedModeOne(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(2, ((int)ctx->GetU32(6)) >>> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 gets the base value because Reject computes its write address from
            // register 2.
            ctx->SetS32(2, 5308416);
            if (!flagClear)
            {
                Reject(ctx, ram, 91, 4);
                return false;
            }

            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(31, 2265060UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            sub_00255750(ctx, ram);
            // List indices are 1-based. Zero or a negative value means no entry, and a positive
            // index is then checked against the entry count.
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192U));
            bool noSlot = ctx->GetS64(3) <= 0L;
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            if (noSlot)
            {
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                return true;
            }
            // Every list lookup uses this bounds check: (end − begin) >> 2 counts the 4-byte
            // entries, and the unsigned test count < index rejects an index past the end. With
            // begin 4096 and end 4112 the count is 4, so index 4 reads address 4108, while index 5
            // leaves register 21 zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (outOfRange)
            {
                return true;
            }
            // The entry address is begin + (index − 1) × 4. ReadLinkedEntry then loads the word at
            // that address.
            ctx->SetS32(2, ctx->GetS32(3) - 1);
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ReadLinkedEntry(ctx, ram);
            return true;
        }

        // LinkedModeZero uses the first argument object itself as register 22. With bit 1 clear,
        // AssignActorPanel produces register 17; with bit 1 set, register 21 comes from the list
        // entry for the index at offset 4 of register 16.
        static bool LinkedModeZero(CpuContext* ctx, byte* ram)
        {
            // Register 2 arrives holding the option byte shifted right by 1 from
            // SelectLinkedTargets, so masking leaves bit 1.
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
            if (flagClear)
            {
                AssignActorPanel(ctx, ram);
                return true;
            }
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            bool noSlot = ctx->GetS64(4) <= 0L;
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (noSlot)
            {
                return true;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is set to index − 1 before the branch. On the in-range path it is scaled
            // by 4 into the entry offset.
            ctx->SetS32(2, ctx->GetS32(4) - 1);
            if (outOfRange)
            {
                return true;
            }
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ReadLinkedEntry(ctx, ram);
            return true;
        }

        // LinkedModeTwo requires the slot byte at offset 3 of the record to be below the count
        // byte at offset 6 of register 16; otherwise it rejects with code 52. Register 22 comes
        // from sub_00255750 using the index at offset 4 of register 16. The other target comes
        // from the 16-bit slot table that sub_001E38D0 returns for register 16.
        static bool LinkedModeTwo(CpuContext* ctx, byte* ram)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            // This is an unsigned compare, and slots run from 0 to count − 1. Slot 3 with count 4
            // passes; slot 4 with count 4 is refused.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!inRange)
            {
                Reject(ctx, ram, 52, 4);
                return false;
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            ctx->SetU64(31, 2265172UL);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            sub_00255750(ctx, ram);
            // Bit 1 decides what the slot's value is used for. When set, it is a 1-based list
            // index giving register 21. When clear, it is passed to sub_00255750 to give register
            // 17.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) >>> 1);
            ctx->SetU64(3, ctx->GetU64(3) & 1ul);
            bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            if (!flagClear)
            {
                ctx->SetU64(31, 2265200UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E38D0(ctx, ram);
                // The slot's 16-bit value sits at the returned address plus slot × 2, so slot 3
                // reads offset 6. The slot byte is read again because the call can change register
                // 3.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
                ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                bool noSlot = ctx->GetS64(3) <= 0L;
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                if (noSlot)
                {
                    return true;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) - 1);
                if (outOfRange)
                {
                    return true;
                }
                ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ReadLinkedEntry(ctx, ram);
                return true;
            }

            ctx->SetU64(31, 2265272UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            // This path differs from the one above only in what the slot value feeds: here it goes
            // in register 5 to AssignPanel, and the result lands in register 17.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            AssignPanel(ctx, ram);
            return true;
        }

        // LinkedModeThree mirrors LinkedModeTwo. The slot table value goes through sub_00255750 to
        // become register 22, and the index at offset 4 of register 16 supplies register 17 when
        // bit 1 is clear or register 21 when it is set.
        static bool LinkedModeThree(CpuContext* ctx, byte* ram)
        {
            // Register 2 already holds the slot byte, loaded by SelectLinkedTargets just before
            // this call.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!inRange)
            {
                Reject(ctx, ram, 52, 4);
                return false;
            }

            ctx->SetU64(31, 2265344UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(31, 2265368UL);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            sub_00255750(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) >>> 1);
            ctx->SetU64(3, ctx->GetU64(3) & 1ul);
            bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            if (flagClear)
            {
                AssignActorPanel(ctx, ram);
                return true;
            }
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            bool noSlot = ctx->GetS64(4) <= 0L;
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (noSlot)
            {
                return true;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
            bool withinList = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(4) - 1);
            if (!withinList)
            {
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                return true;
            }
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ReadLinkedEntry(ctx, ram);
            return true;
        }

        // ReadLinkedEntry expects register 2 to hold the entry address computed by its caller, and
        // leaves the loaded word in register 21.
        static void ReadLinkedEntry(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // AssignActorPanel loads the arguments for sub_00255750: the index at offset 4 of register
        // 16 and the word at offset 180 of the first argument object. AssignPanel then stores the
        // result in register 17.
        static void AssignActorPanel(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            AssignPanel(ctx, ram);
        }

        // AssignPanel expects registers 4 and 5 to be set by its caller, and keeps the result of
        // sub_00255750 in register 17.
        static void AssignPanel(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2265472UL);
            sub_00255750(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // PickListedPair needs both register 23 and register 22 from SelectListedTargets, and
        // reports error 21 otherwise. It refuses kind byte 2 with error 86. It then sets register
        // 16 from offset 16 of register 23's object and register 21 from offset 4 of register 22's
        // object, and stores register 23 at sp+8.
        static bool PickListedPair(CpuContext* ctx, byte* ram)
        {
            if (!SelectListedTargets(ctx, ram))
            {
                return false;
            }

            bool noFirst = ctx->GetU64(23) == ctx->GetU64(0);
            // Register 4 gets the base value because RaiseError computes its write address from
            // register 4.
            ctx->SetS32(4, 5308416);
            if (noFirst || ctx->GetU64(22) == ctx->GetU64(0))
            {
                RaiseError(ctx, ram, 21);
                return false;
            }
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));

            ctx->SetS32(2, 2);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(4, 5308416);
                RaiseError(ctx, ram, 86);
                return false;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));

            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16U));
            // Bit 2 of the option byte turns on the marking step below.
            ctx->SetS32(2, ((int)ctx->GetU32(2)) >>> 2);
            ctx->SetS32(21, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4U));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool markClear = ctx->GetU64(2) == ctx->GetU64(0);
            // From here register 19 no longer holds the list header. It holds the word at offset
            // 180 of the first argument object, whose offset 20 receives the final mark.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            if (!markClear)
            {
                // The marking step passes the global word first read into register 19 in register
                // 4. Each chosen object gets 1 at offset 32, sub_002517A8 is called with the
                // object's 16-bit value at offset 188, and a nonzero result gets 1 at its own
                // offset 36. Register 17 holds the 1 written each time.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428U));
                ctx->SetS32(17, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32U, ctx->GetU32(17));
                ctx->SetU64(31, 2266508UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 188U));
                sub_002517A8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(17));
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428U));
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 188U));
                ctx->SetU64(31, 2266532UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32U, ctx->GetU32(17));
                sub_002517A8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(17));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20U, ctx->GetU32(17));
            }

            // This store runs whether or not marking happened, so PerformAction can compare
            // register 23 against the global object's word at offset 1424.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            return true;
        }

        // SelectListedTargets dispatches on the mode byte the way SelectLinkedTargets does, but
        // fills registers 23 and 22. Register 17 is set to 1 as the flag value for Reject. Modes
        // above 3 return true with register 22 zero, which PickListedPair turns into error 21.
        static bool SelectListedTargets(CpuContext* ctx, byte* ram)
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 1U));
            ctx->SetS32(17, 1);
            bool isModeOne = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            if (isModeOne)
            {
                return ListedModeOne(ctx, ram);
            }

            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    return true;
                }
                // Mode 0 loads the first argument object's handler table into register 3, which
                // ListedModeZero calls through.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80U));
                return ListedModeZero(ctx, ram);
            }

            ctx->SetS32(2, 2);
            bool isModeTwo = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (isModeTwo)
            {
                return ListedModeTwo(ctx, ram);
            }

            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                return true;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            return ListedModeThree(ctx, ram);
        }

        // ListedModeOne calls the first argument object's handler at table+20 and refuses a zero
        // result with code 28. Register 23 then comes from the index at offset 4 of register 16,
        // and register 22 from the index at offset 1376 of the handler result; both are looked up
        // in the list.
        static bool ListedModeOne(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80U));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 2265896UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool hasTarget = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!hasTarget)
            {
                Reject(ctx, ram, 28, 17);
                return false;
            }

            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            bool noSlot = ctx->GetS64(4) <= 0L;
            // Register 3 switches from the handler result to that result's second index, so the
            // result object itself is not kept.
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376U));
            if (!noSlot)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, ctx->GetS32(4) - 1);
                    ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            bool noOtherSlot = ctx->GetS64(3) <= 0L;
            // Register 22 is cleared so a missing second index leaves no target. Register 23 keeps
            // the zero set in Run when the first lookup misses.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            if (noOtherSlot)
            {
                return true;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) - 1);
            if (outOfRange)
            {
                return true;
            }
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ReadListedEntry(ctx, ram);
            return true;
        }

        // ListedModeZero makes the same handler call as ListedModeOne but passes the result's
        // index to FinishListedLookup, which swaps the roles. The result's index fills register
        // 23, and the index at offset 4 of register 16 fills register 22.
        static bool ListedModeZero(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 2265732UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool hasTarget = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!hasTarget)
            {
                Reject(ctx, ram, 28, 17);
                return false;
            }

            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376U));
            return FinishListedLookup(ctx, ram);
        }

        // ListedModeTwo checks the slot the same way LinkedModeTwo does (code 52). Register 23
        // comes from the index at offset 4 of register 16, and register 22 from the slot's value
        // in the table returned by sub_001E38D0.
        static bool ListedModeTwo(CpuContext* ctx, byte* ram)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!inRange)
            {
                Reject(ctx, ram, 52, 17);
                return false;
            }

            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            if (ctx->GetS64(3) > 0L)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                bool firstOutOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) - 1);
                if (!firstOutOfRange)
                {
                    ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            ctx->SetU64(31, 2266144UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            bool noSlot = ctx->GetS64(3) <= 0L;
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            if (noSlot)
            {
                return true;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) - 1);
            if (outOfRange)
            {
                return true;
            }
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ReadListedEntry(ctx, ram);
            return true;
        }

        // ListedModeThree swaps ListedModeTwo's roles. The slot value becomes the first index in
        // FinishListedLookup, so it fills register 23, and the index at offset 4 of register 16
        // fills register 22.
        static bool ListedModeThree(CpuContext* ctx, byte* ram)
        {
            // Register 2 holds the slot byte loaded by SelectListedTargets.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!inRange)
            {
                Reject(ctx, ram, 52, 17);
                return false;
            }

            ctx->SetU64(31, 2266256UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            return FinishListedLookup(ctx, ram);
        }

        // FinishListedLookup expects register 3 to hold the first 1-based index and register 16
        // the object whose offset 4 holds the second. A hit on the first index fills register 23,
        // and register 22 gets the second entry or zero. Each branch reloads the second index
        // because register 4 was used as the list begin.
        static bool FinishListedLookup(CpuContext* ctx, byte* ram)
        {
            if (!(ctx->GetS64(3) > 0L))
            {
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(3) - 1);
                    ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
                }
            }

            bool noSlot = ctx->GetS64(4) <= 0L;
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            if (noSlot)
            {
                return true;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
            bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(4) - 1);
            if (outOfRange)
            {
                return true;
            }
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ReadListedEntry(ctx, ram);
            return true;
        }

        // ReadListedEntry loads the word at the address in register 2 into register 22.
        static void ReadListedEntry(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // PickSelectedPair requires registers 17 and 22, and reports error 21 otherwise. If the
        // 16-bit values at offset 18 of both objects' offset-232 records are not both 2, it
        // returns after setting register 16 from offset 188 of register 17 and register 21 from
        // offset 192 of register 22. Otherwise it replaces these with list entries found through
        // each object's handler, and may run the marking step.
        static bool PickSelectedPair(CpuContext* ctx, byte* ram)
        {
            if (!SelectSelectedTargets(ctx, ram))
            {
                return false;
            }

            bool noSecond = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (noSecond || ctx->GetU64(22) == ctx->GetU64(0))
            {
                RaiseError(ctx, ram, 21);
                return false;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232U));

            ctx->SetS32(3, 2);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188U));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18U));
            // Register 4 keeps this value for the second comparison, so the pair counts only when
            // both records hold 2.
            bool notPaired = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(21, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 192U));
            if (notPaired)
            {
                return true;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 232U));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18U));
            if (!(ctx->GetU64(3) == ctx->GetU64(4)))
            {
                return true;
            }

            // Register 23 gets the list entry named by the index at offset 1376 of the result from
            // register 17's handler, or zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            uint firstHandler = ctx->GetU32(2);
            ctx->SetU64(31, 2266936UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376U));
            bool noSlot = ctx->GetS64(3) <= 0L;
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noSlot)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                bool outOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) - 1);
                if (!outOfRange)
                {
                    ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 80U));
            // Register 23 is stored at sp+8 for PerformAction's later comparison, even when it is
            // zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
            uint secondHandler = ctx->GetU32(2);
            ctx->SetU64(31, 2267020UL);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16U));
            RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(3, 2);
            bool kindAllowed = !(ctx->GetU64(4) == ctx->GetU64(3));
            // Register 21 now holds the index at offset 1376 of the second handler result. It is
            // passed to PerformAction's handlers and is also used below to find the partner entry.
            ctx->SetS32(21, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376U));
            if (!kindAllowed)
            {
                ctx->SetS32(4, 5308416);
                RaiseError(ctx, ram, 86);
                return false;
            }

            // Register 19 changes from the list header to the partner entry. It is zero when the
            // index is not positive or is past the end.
            if (!(ctx->GetS64(21) > 0L))
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1ul : 0ul);
                bool partnerOutOfRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!partnerOutOfRange)
                {
                    ctx->SetS32(2, ctx->GetS32(21) - 1);
                    ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
            ctx->SetS32(2, ((int)ctx->GetU32(2)) >>> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool markClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 22 is overwritten with the word at offset 180 of the first argument object
            // only after its last use as a target.
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            if (!markClear)
            {
                // This is the same marking as in PickListedPair, applied to register 23's entry
                // and the partner in register 19.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428U));
                ctx->SetS32(17, 1);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 188U));
                ctx->SetU64(31, 2267160UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32U, ctx->GetU32(17));
                sub_002517A8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(17));
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428U));
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 188U));
                ctx->SetU64(31, 2267184UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32U, ctx->GetU32(17));
                sub_002517A8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36U, ctx->GetU32(17));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20U, ctx->GetU32(17));
            }

            return true;
        }

        // SelectSelectedTargets fills registers 17 and 22 by mode. Mode 1 uses the first argument
        // object as register 22 and gets register 17 from sub_00255750; mode 0 swaps these. Mode 2
        // fills register 22 from the slot value and register 17 from the index at offset 4 of
        // register 16; mode 3 swaps these. Other modes leave both zero.
        static bool SelectSelectedTargets(CpuContext* ctx, byte* ram)
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 1U));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 4 holds 1 for the mode test and is the flag Reject writes for modes 2 and
            // 3.
            ctx->SetS32(4, 1);
            bool isModeOne = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            if (isModeOne)
            {
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
                ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
                AssignSecondPanel(ctx, ram);
                return true;
            }

            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    return true;
                }
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                AssignFirstPanel(ctx, ram);
                return true;
            }

            ctx->SetS32(2, 2);
            bool isModeTwo = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (isModeTwo)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                bool slotInRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!slotInRange)
                {
                    Reject(ctx, ram, 52, 4);
                    return false;
                }

                ctx->SetU64(31, 2266696UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E38D0(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
                ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 2266720UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                sub_00255750(ctx, ram);
                // Register 5 is loaded with the next index before AssignSecondPanel, because that
                // helper sets only register 4.
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                AssignSecondPanel(ctx, ram);
                return true;
            }

            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                return true;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));

            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!inRange)
            {
                Reject(ctx, ram, 52, 4);
                return false;
            }

            ctx->SetU64(31, 2266792UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(31, 2266816UL);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            sub_00255750(ctx, ram);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            AssignFirstPanel(ctx, ram);
            return true;
        }

        // AssignSecondPanel calls sub_00255750 with the word at offset 180 of the first argument
        // object and the caller's register 5, and keeps the result in register 17.
        static void AssignSecondPanel(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2266736UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            sub_00255750(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // AssignFirstPanel makes the same call but keeps the result in register 22.
        static void AssignFirstPanel(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2266832UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180U));
            sub_00255750(ctx, ram);
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        }

        // PerformAction works on the object in register 16 through its handler table, passing
        // register 21 as the second argument. It compares the kind byte with a limit from the
        // handler at table+36, and the handler at table+44 may raise that limit. It then runs
        // sub_00235968, after which bit 2 selects the marked ending or the plain ending through
        // sub_00238860.
        static void PerformAction(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
            uint limitHandler = ctx->GetU32(2);
            ctx->SetU64(31, 2267220UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(limitHandler, ctx, ram);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
            // This is a signed compare. Kind 2 with limit 3 goes straight on, with register 19
            // pointing at sp+4.
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(19, ctx->GetS32(29) + 4);
            }
            else
            {
                // When the kind is not below the limit and bit 0 of the option byte is set, the
                // function ends with 0.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    return;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // The raise handler receives kind + 1 in register 6, and the limit is then read
                // again; if the kind is still not below it, the function ends with 1. For example,
                // kind 2 with limit 2 asks for 3, and a new limit of 3 lets the action continue.
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44U));
                uint raiseHandler = ctx->GetU32(2);
                ctx->SetU64(31, 2267288UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(raiseHandler, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
                uint recheckHandler = ctx->GetU32(2);
                ctx->SetU64(31, 2267312UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(recheckHandler, ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
                bool stillShort = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(19, ctx->GetS32(29) + 4);
                if (stillShort)
                {
                    ctx->SetS32(2, 1);
                    return;
                }
            }

            // sub_00235968 receives the first argument object, the byte at offset 4 and the signed
            // 16-bit value at offset 6 of the record, the frame addresses sp+4 in register 7 and
            // sp in register 9, and zeros in registers 8 and 10. The code after it reads the word
            // at sp+4 and the 16-bit value at sp.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4U));
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6U));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2267360UL);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            // A result of -1 ends the function with -1.
            ctx->SetS32(3, -1);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, -1);
                return;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2U));

            ctx->SetS32(2, ((int)ctx->GetU32(2)) >>> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool markClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            if (!markClear)
            {
                // In the marked ending, the handler at table+68 yields a value kept in register
                // 17. The handler at table+76 then receives the 16-bit value at sp in register 7.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U));
                uint valueHandler = ctx->GetU32(2);
                ctx->SetU64(31, 2267420UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(valueHandler, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76U));
                uint applyHandler = ctx->GetU32(3);
                ctx->SetU64(31, 2267456UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(applyHandler, ctx, ram);
                // The chain below reads globals at fixed offsets from the base, and each missing
                // piece ends the function with 1. sub_002BBE58 runs only when all of these hold:
                // the global at 20132 is present, sp+8 is nonzero and equals that global's word at
                // 1424, the global at 19460 is nonzero, and register 17 is nonzero.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132U));
                bool noWatcher = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                if (noWatcher)
                {
                    ctx->SetS32(2, 1);
                    return;
                }

                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 1);
                    return;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424U));
                bool otherTarget = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 1);
                if (otherTarget)
                {
                    return;
                }

                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460U));
                bool noRecorder = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (noRecorder)
                {
                    return;
                }

                bool noAmount = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                if (noAmount)
                {
                    return;
                }

                // sub_002BBE58 receives the object at global offset 19460 in register 4 and, in
                // register 5, the 16-bit value at sp minus register 17. With 50 at sp and 30 in
                // register 17, it receives 20.
                ctx->SetU64(31, 2267524UL);
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(17));
                sub_002BBE58(ctx, ram);
                ctx->SetS32(2, 1);
                return;
            }

            // In the plain ending, a zero word at sp+4 is error 19.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            bool hit = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (!hit)
            {
                RaiseError(ctx, ram, 19);
                return;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U));
            // Register 4 must be computed from register 16 before register 16 is overwritten with
            // the record byte at offset 4, a few lines below.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6U));
            uint hitHandler = ctx->GetU32(2);
            ctx->SetU64(31, 2267632UL);
            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4U));
            RuntimeDispatcher.CallIndirect(hitHandler, ctx, ram);
            // Shifting left and then arithmetically right by 16 sign-extends the handler's low 16
            // bits, so a result of 65535 becomes -1 in register 8.
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 16);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2267660UL);
            ctx->SetS32(8, ctx->GetS32(2) >> 16);
            sub_00238860(ctx, ram);
            // Once sub_00238860 has run, the plain ending returns 1.
            ctx->SetS32(2, 1);
        }

        // Reject writes the value of flagRegister (set to 1 by each caller's selector) at a global
        // address computed from register 2, which callers set to the base. It then loads the first
        // argument object's table and passes control to Abort with the code in registers 3 and 5.
        static void Reject(CpuContext* ctx, byte* ram, int code, int flagRegister)
        {
            ctx->SetS32(3, code);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024U, ctx->GetU32(flagRegister));
            ctx->SetS32(5, code);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80U));
            Abort(ctx, ram);
        }

        // RaiseError writes 1 at a global address computed from register 4, which callers load
        // with the base, then passes the code to Abort the same way Reject does.
        static void RaiseError(CpuContext* ctx, byte* ram, int code)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024U, ctx->GetU32(2));
            ctx->SetS32(3, code);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80U));
            ctx->SetS32(5, code);
            Abort(ctx, ram);
        }

        // Abort stores the low 16 bits of the code at offset 72 of the first argument object. It
        // then calls the handler at table+60 with the object adjusted by table+56, and leaves -1
        // in register 2.
        static void Abort(CpuContext* ctx, byte* ram)
        {
            // Abort expects register 3 to hold the code and register 2 the first argument object's
            // table. Both callers set these just before the call.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72U, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
            uint failHandler = ctx->GetU32(3);
            ctx->SetU64(31, 2267588UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(failHandler, ctx, ram);
            ctx->SetS32(2, -1);
        }
    }
}
