/*
 * Two translated guest routines run against the emulated CPU context and RAM, with guest
 * registers, stack and calling convention. sub_003A4DA0 walks twelve consecutive 32-bit slots. For
 * each non-null slot it makes an indirect call through a target found from the slot's object, then
 * zeroes the slot. sub_003A5060 picks an object from its argument and asks for a handle for it. On
 * success it returns a list node or a freshly built object, after helper calls placed between a
 * 16-bit counter increment and decrement; on failure it returns a fixed word. Each method first
 * asks RuntimeDispatcher.CheckEntry whether to run, sets register 31 to the guest address after
 * each call it makes, and finishes by restoring saved registers and handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Clears a fixed table of twelve object slots, calling each occupied slot's routine once
        /// before zeroing it.
        /// </summary>
        public static void sub_003A4DA0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it handled this entry address, the method returns at
            // once, before any frame is built or register changed.
            if (RuntimeDispatcher.CheckEntry(0x003A4DA0, ctx, ram)) return;
            // Opens a 32-byte frame: register 16 is saved as 128 bits at sp+16 and return register
            // 31 at sp+0, and both come back from the same slots at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // Base 4849664; adding 4294963968u wraps in 32-bit unsigned arithmetic to a
            // subtraction of 3328, so the first slot is at 4846336. The twelve blocks use offsets
            // -3328 through -3284, four bytes apart, ending at 4846380.
            ctx->SetS32(16, 4849664);
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            bool slotEmpty;

            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963968u)));
            // Register 0 is the MIPS zero register, so this tests for a null slot; a null slot
            // skips both the call and the clearing store.
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                // The slot's object holds at +8 a pointer to a record; that record's signed
                // halfword at +16 and word at +20 supply the argument offset and the call target.
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                // Registers 5 and 6 get two fixed addresses, 5173368 and 5173416 (5177344 minus
                // 3976 and minus 3928), the same in every block.
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                // Register 7 carries a per-slot number: 155 for this first slot, one more per
                // block, up to 166 for the last.
                ctx->SetS32(7, 155);
                // Guest return address of this call site, 64 bytes past the entry 3820960; each
                // later block's value is 56 larger.
                ctx->SetU64(31, 3821024u);
                // The first argument is the object pointer plus the sign-extended halfword, so a
                // stored -8 yields an address 8 bytes below the object.
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                // The target is resolved at run time from the guest address in register 2; the
                // slot still holds its object during the call and is zeroed only afterwards.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963968u, ctx->GetU32(0));
            }

            // Each following block reloads the same base and repeats the pattern on the next
            // 4-byte slot; blocks do not depend on one another, so a null slot only skips its own
            // call.
            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963972u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 156);
                ctx->SetU64(31, 3821080u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963972u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963976u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 157);
                ctx->SetU64(31, 3821136u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963976u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963980u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 158);
                ctx->SetU64(31, 3821192u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963980u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963984u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 159);
                ctx->SetU64(31, 3821248u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963984u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963988u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 160);
                ctx->SetU64(31, 3821304u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963988u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963992u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 161);
                ctx->SetU64(31, 3821360u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963992u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294963996u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 162);
                ctx->SetU64(31, 3821416u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294963996u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294964000u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 163);
                ctx->SetU64(31, 3821472u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294964000u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294964004u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 164);
                ctx->SetU64(31, 3821528u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294964004u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294964008u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 165);
                ctx->SetU64(31, 3821584u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294964008u, ctx->GetU32(0));
            }

            ctx->SetS32(16, 4849664);
            ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4294964012u)));
            slotEmpty = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!slotEmpty)
            {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 8)));
                ctx->SetS32(6, 5177344);
                ctx->SetS32(5, ctx->GetS32(5) + -3976);
                ctx->SetS32(4, unchecked((int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(6, ctx->GetS32(6) + -3928);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetS32(7, 166);
                ctx->SetU64(31, 3821640u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 4294964012u, ctx->GetU32(0));
            }

            // Epilogue mirrors the prologue: register 16 and the return address are restored, the
            // 32 bytes released, and the dispatcher resumes at register 31.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object pointer in register 4 and returns in register 2 either an object
        /// prepared through several helpers or, when no handle is obtained, the word stored at
        /// 5417964.
        /// </summary>
        public static void sub_003A5060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003A5060, ctx, ram)) return;
            // 64-byte frame: register 16 at sp+48, register 17 at sp+32, return address at sp+16,
            // and sp+0 as a word later passed by reference.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 5439488);
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Adding register 0 is a plain copy; register 16 keeps the argument across the calls
            // that follow.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // 5439488 plus 4294941016u wraps to 5413208; the word there is used as a count, and
            // the word at 5413216 points to an array of words.
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 4294941016u)));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 8)));
            // The address count*4 + base - 4 picks the last element: count 3 reads base+8, element
            // index 2. A count of 0 reads the word just before base.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetU64(31, 3821716u);
            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
            // sub_003A8700 receives that last element in register 4; its register 2 result is
            // copied to register 5, and its sign decides whether a handle is requested.
            sub_003A8700(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 1);
            // Shifting by 25 keeps the top seven bits of the object's first word; for example
            // 0x02000000 gives 1 and keeps the argument, and any other value swaps in the pointer
            // stored at the object's +36.
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 25)));
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 36)));
            }

            // A negative result skips sub_003B4578 altogether, so acquired stays false and the
            // failure value is returned.
            bool isNegative = ctx->GetS64(5) < 0;
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            bool acquired = false;
            if (!isNegative)
            {
                ctx->SetU64(31, 3821756u);
                // sub_003B4578 gets the object's +12 address in register 4 and the earlier result
                // in register 5; a nonzero register 2 counts as success and becomes the handle
                // passed on.
                sub_003B4578(ctx, ram);
                acquired = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(7, 4849664);
            }

            if (!acquired)
            {
                // Failure path: the value returned in register 2 is the word at 5417964 (5439488
                // minus 21524), not the object.
                ctx->SetS32(3, 5439488);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // The halfword at 4847144 (4849664 minus 2520) is incremented and stored before
                // sub_003B4848 runs; only the low 16 bits are stored, so 65535 becomes 0.
                ctx->SetZ32(3, unchecked((uint)Read16(ctx, ram, ctx->GetU32(7) + 4294964776u)));
                ctx->SetS32(2, ctx->GetS32(7) + -2520);
                // The counter's address is placed at sp+0 and register 4 points at that stack
                // word, so sub_003B4848 receives it by reference, with the handle in register 5
                // and 1 in register 6.
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3821812u);
                Write16(ctx, ram, ctx->GetU32(7) + 4294964776u, unchecked((ushort)ctx->GetU32(3)));
                sub_003B4848(ctx, ram);
                ctx->SetS32(7, 4849664);
                // The word at 4847168 is a list head; a non-null head supplies the returned object
                // instead of building a new one.
                ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(7) + 4294964800u)));
                bool freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664);
                if (!freeListEmpty)
                {
                    // Unlinks the head: the node's word at +16 becomes the new head, and bit 2
                    // (value 4) is set in the node's first word.
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 16)));
                    // The word at 4841332 points to a three-word block: a limit at +0, a count at
                    // +4 and an array base at +8.
                    ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
                    ctx->SetU64(6, ctx->GetU64(2) | 4u);
                    Write32(ctx, ram, ctx->GetU32(7) + 4294964800u, ctx->GetU32(4));
                    Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                    // Signed count below limit: the node is appended at base + count*4 and the
                    // count is bumped, e.g. count 3, limit 8 stores at base+12 and writes 4.
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(5) + 8)));
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        // -5 is the complement of 4, so when the array is full the node ends with
                        // bit 2 clear, whatever that bit held before.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }

                    // Register 17 keeps node+12 across sub_00364250 so the same address can go to
                    // sub_003B3B98.
                    ctx->SetS32(17, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 3821920u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00364250(ctx, ram);
                    // A zero result from sub_00364250 leads to sub_003B3B98 on node+12 with 0 in
                    // register 5; either way register 5 is then reset to point at sp+0.
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!found)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3821940u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003B3B98(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                }
                else
                {
                    // Empty list: sub_003AD6B8 gets the word at 5413144 and the value 20, its
                    // result goes to sub_003A4BC0, and that result becomes the object in register
                    // 16.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 20);
                    ctx->SetU64(31, 3821964u);
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(31, 3821972u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003A4BC0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                }

                ctx->SetU64(31, 3821988u);
                // Both branches meet with register 16 as the object and register 5 at sp+0;
                // sub_00364340 receives the object's +12 address.
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                sub_00364340(ctx, ram);
                // The counter address is read back from sp+0 rather than rebuilt, so the decrement
                // goes to whatever that word holds after sub_003B4848 and the later calls.
                ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetZ32(2, unchecked((uint)Read16(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // Masking to 16 bits makes the zero test match the stored halfword: a counter of 0
                // decrements to 65535 and counts as nonzero.
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
                Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                if (!stillReferenced)
                {
                    // When the counter reaches zero, sub_003AD7F8 gets the word at 5413144, the
                    // counter's address, and the halfword at counter+4 plus 9, e.g. 7 becomes 16.
                    ctx->SetZ32(6, unchecked((uint)Read16(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 3822032u);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }

                // On success the object itself is returned in register 2.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }

            // Restores registers 16, 17 and 31 from the frame, releases the 64 bytes, and lets the
            // dispatcher resume at register 31.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
