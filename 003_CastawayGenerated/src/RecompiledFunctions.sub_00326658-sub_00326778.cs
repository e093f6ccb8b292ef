/*
 * Two routines that run on an emulated CPU register context (ctx) and a guest RAM buffer. Each
 * passes arguments in numbered registers 4–7, takes results from register 2, uses register 29 as
 * the stack pointer and register 31 as the return address. sub_00326658 gets an object from
 * sub_002517A8, derives a value from that object or from a global, clamps it into 1..limit, and
 * stores it along with a halfword taken from a second source. sub_00326778 takes an object and a
 * count. When the count is positive, it walks the object's table of 64-byte slots twice: the first
 * pass clears and refreshes each slot, and the second fills the first N slots through lookups and
 * helper calls. Both routines start with RuntimeDispatcher.CheckEntry, save the registers they
 * keep to a stack frame, and finish by restoring them and passing the saved return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_002517A8 with the word at base − 22868 and the word at base + 19376 + 172,
        /// where base is 5308416. It derives a value in register 16 and a halfword in register 17,
        /// then writes them into fields at base + 19760 and base + 19376.
        /// </summary>
        public static unsafe void sub_00326658(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, so no frame is built and no
            // register changes here.
            if (RuntimeDispatcher.CheckEntry(3303000u, ctx, ram)) return;

            // prologue
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Registers 2, 3 and 6 all get the same base, 5308416. Copies of it are kept in 19, 20
            // and 18, which this routine saves and restores itself, so those copies are relied on
            // across the calls below.
            ctx->SetS32(2, 5308416);
            // Saved registers are stored as 128-bit values at fixed frame offsets 16–80, and the
            // epilogue reads each one back from the same offset, so moving a slot means changing
            // both places.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            // Register 0 is used as zero throughout, so adding it is just a copy.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetS32(6, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(2) + 19376);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            ctx->SetS32(17, ctx->GetS32(3) + 19760);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // load constants
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            // The offset 4294944428u wraps around in 32-bit addition, so this reads the word at
            // base − 22868 (4294967296 − 4294944428 = 22868); it becomes the first argument of
            // sub_002517A8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944428u));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            // Second argument for sub_002517A8: the word at base + 19376 + 172.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
            // Register 16 starts at 0, so if no object is found, the clamp below turns it into 1.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

            // Before each call, register 31 gets the address to resume at, as a jump-and-link
            // would, and callees return through it via OnReturn.
            ctx->SetU64(31, 3303080ul);
            // Clears the word at base + 19760 + 376 before the lookup.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(0));
            sub_002517A8(ctx, ram);

            // The result is copied to register 5, where it serves both as the null test and as the
            // object pointer for the indirect call.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool noObject = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 2 is set to 5 before the branch so the mode word at +512 can be compared
            // against it.
            ctx->SetS32(2, 5);
            if (!noObject)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 512u));
                // Mode 5 takes the global fallback; any other mode asks the object itself.
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // The object's first word is a table pointer: the signed halfword at +184 is
                    // an adjustment added to the object address, and the word at +188 is the
                    // function address for CallIndirect.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                    uint target = ctx->GetU32(2);

                    // call: indirect
                    ctx->SetU64(31, 3303132ul);
                    // The adjusted pointer is the callee's first argument; for example, an object
                    // at 4096 with adjustment 8 passes 4104.
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);

                    // The indirect call's result becomes the candidate value.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, 4849664);
                    // 4294944504u wraps around, so this reads the word at 4849664 − 22792, the
                    // fallback used for mode 5.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u));
                }
            }

            // Values of 0 or below, and values above the limit word at 4784128 + 10172, are
            // replaced by 1. With a limit of 10, 7 stays 7, while 0 and 12 both become 1.
            bool needsReset = ctx->GetS64(16) <= 0L;
            ctx->SetS32(3, 4784128);
            if (!needsReset)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10172u));
                // Sets register 2 to 1 when limit < value, using a signed 64-bit compare; that is
                // the too-large case.
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0));
                needsReset = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Both paths load the same pointer, the word at base − 22868 reached through
                // register 18, for the halfword store below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
            }
            if (needsReset)
            {
                ctx->SetS32(16, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
            }

            ctx->SetS32(4, ctx->GetS32(20) + 19760);
            // The clamped value is written in full at base + 19760 + 1168, and its low 16 bits go
            // to offset 30 of the object that the word at base − 22868 points to.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1168u, ctx->GetU32(16));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 30u, (ushort)ctx->GetU32(16));
            ctx->SetS32(3, 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512u));
            // Mode 4 reads the halfword straight from base + 19760 + 1224; other modes fetch it
            // through sub_0034E188. Register 17 stays 0 if neither path sets it.
            bool sameMode = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (sameMode)
            {
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1224u));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(19) + 19376);
                ctx->SetS32(4, ctx->GetS32(2) + 200);
                // The computed address base + 19376 + 200 is checked against zero before it is
                // passed to sub_0034E188.
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 3303228ul);
                    sub_0034E188(ctx, ram);

                    // A null result leaves register 17 at 0; otherwise the signed halfword at
                    // result + 4 is used.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                    }
                }
            }

            ctx->SetS32(2, ctx->GetS32(19) + 19376);
            ctx->SetS32(4, ctx->GetS32(20) + 19760);
            // Stores the sign-extended halfword at base + 19376 + 168.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 168u, ctx->GetU32(17));
            ctx->SetS32(3, 1);

            // epilogue: restore registers
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

            // This store runs after the restore sequence but uses only registers 3 and 4, which
            // the epilogue does not reload, so it still writes 1 to base + 19760 + 1172.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1172u, ctx->GetU32(3));

            // epilogue: stack
            ctx->SetS32(29, ctx->GetS32(29) + 96);

            // epilogue: jump
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // The frame release of 96 must match the prologue's −96 before control goes to the
            // restored return address.
            return;
        }

        /// <summary>
        /// Takes an object in register 4 and a signed count in register 5, and stores the count at
        /// object + 68. If the count is positive and sub_002517A8 returns a second object, it
        /// refreshes every slot of the table at object + 108, then fills the first N slots, with N
        /// coming from a handler of the second object.
        /// </summary>
        public static unsafe void sub_00326778(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3303288u, ctx, ram)) return;

            // prologue
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // Registers 16–23 and 30 are saved as 128-bit values and register 31 at sp + 48. The
            // space below is used for two scratch areas at sp and sp + 16 and the entry count at
            // sp + 32.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
            // Register 23 keeps the incoming object for the whole routine.
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));

            // The count is stored even when it is 0 or negative; only the remaining work is
            // skipped.
            bool noCount = ctx->GetS64(5) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 68u, ctx->GetU32(5));

            if (!noCount)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 3303356ul);
                // sub_002517A8 gets the word at 5308416 − 22868, through the wrap-around offset,
                // as its first argument and the incoming count, still in register 5, as its
                // second.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                sub_002517A8(ctx, ram);

                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                bool noObject = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                if (!noObject)
                {
                    // The word at object + 108 is the base of the slot table; the word at its +384
                    // decides whether the reset handler runs.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 384u));
                    bool noReset = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(3, 4784128);
                    if (!noReset)
                    {
                        // Reset handler: the second object's table (its first word) supplies a
                        // signed adjustment at +144 and a function at +148, and register 5 still
                        // holds the +384 word as the second argument.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
                        uint resetHandler = ctx->GetU32(3);

                        // call: indirect
                        ctx->SetU64(31, 3303404ul);
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(resetHandler, ctx, ram);

                        // Register 3 is reloaded with 4784128 because the indirect call may
                        // replace it, and the slot count is read through it.
                        ctx->SetS32(3, 4784128);
                    }

                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    // The slot count is the word at 4784128 + 10180; a count of 0 or less skips
                    // the first loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180u));
                    bool noSlots = ctx->GetS64(2) <= 0L;
                    // Register 18 keeps 4784128 so the loop test can re-read the count on every
                    // pass.
                    ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!noSlots)
                    {
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));
                            // Slot offset is index << 6, that is index × 64, so index 3 gives
                            // offset 192. The index is incremented at once, so the loop test
                            // compares the next index.
                            ctx->SetS32(5, (int)ctx->GetU32(20) << 6);
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                            // Clears words +52, +36 and +40 of the slot, re-reading the table
                            // pointer at object + 108 before each store.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));
                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));

                            ctx->SetU64(31, 3303484ul);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                            // sub_002509F8 gets the slot address; its result is the object whose
                            // table at +816 is used next.
                            sub_002509F8(ctx, ram);

                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            // Register 16 ends as table + 64, so the signed adjustment comes from
                            // table + 64 and the handler address from table + 68.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816u));
                            // sub_001249A0 gets result + 136 and 0; register 17 is adjusted only
                            // after register 4 is set, so it receives the unadjusted address.
                            ctx->SetS32(4, ctx->GetS32(17) + 136);
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 64u));
                            ctx->SetS32(16, ctx->GetS32(16) + 64);

                            ctx->SetU64(31, 3303516ul);
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                            sub_001249A0(ctx, ram);

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            // The handler gets the adjusted object, sub_001249A0's result, 0 and 1
                            // in registers 4–7.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            uint updateHandler = ctx->GetU32(3);

                            // call: indirect
                            ctx->SetU64(31, 3303540ul);
                            ctx->SetS32(7, 1);
                            RuntimeDispatcher.CallIndirect(updateHandler, ctx, ram);

                            // The count is re-read from 4784128 + 10180 on every pass; a count of
                            // 3 visits indices 0, 1 and 2.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }

                    // The second object's table supplies a signed adjustment at +64 and a handler
                    // at +68, whose result is the number of entries for the fill loop.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                    uint countHandler = ctx->GetU32(2);

                    // call: indirect
                    ctx->SetU64(31, 3303580ul);
                    ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(countHandler, ctx, ram);

                    bool noEntries = ctx->GetS64(2) <= 0L;
                    // The entry count is kept at sp + 32 because every call in the loop overwrites
                    // register 2, and the loop test reloads it from there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                    if (!noEntries)
                    {
                        // Register 30 points at the second scratch area, sp + 16; the first one is
                        // at sp itself.
                        ctx->SetS32(30, ctx->GetS32(29) + 16);
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 108u));
                            // Register 18 holds table + index × 64 for the whole pass. Word +52 is
                            // set to 1 here, where the first loop wrote 0.
                            ctx->SetS32(2, (int)ctx->GetU32(20) << 6);
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                            // The +72/+76 entry of the second object's table is called twice with
                            // the index in register 5, and the first word of each returned pointer
                            // is read.
                            uint firstLookup = ctx->GetU32(2);

                            // call: indirect
                            ctx->SetU64(31, 3303640ul);
                            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(firstLookup, ctx, ram);

                            // The first lookup's word is stored at slot + 36.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, 5308416);
                            // Register 16 holds the word at 5308416 − 22868, which becomes
                            // sub_002515B8's first argument alongside the second lookup's word.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                            uint secondLookup = ctx->GetU32(2);

                            // call: indirect
                            ctx->SetU64(31, 3303680ul);
                            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(secondLookup, ctx, ram);

                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

                            ctx->SetU64(31, 3303692ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002515B8(ctx, ram);

                            // Register 17 keeps sub_002515B8's result. Its signed halfword at +4
                            // is written to slot + 40 and is also the second argument of
                            // sub_002516E8.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(2));

                            ctx->SetU64(31, 3303720ul);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
                            sub_002516E8(ctx, ram);

                            // Register 21 keeps sub_002516E8's result; it is read at +188 and
                            // later passed to sub_001D9F78 and sub_001DA068.
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));

                            ctx->SetU64(31, 3303732ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            // sub_002509F8 is called for the slot again, and this time the result
                            // is kept in register 19.
                            sub_002509F8(ctx, ram);

                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 188u));
                            // When the word at +188 of register 21's object is nonzero, register
                            // 19's object is called through the +72/+76 entry of its table at
                            // +816, with that word as the second argument.
                            bool noChild = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!noChild)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816u));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                                uint childHandler = ctx->GetU32(3);

                                // call: indirect
                                ctx->SetU64(31, 3303764ul);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(childHandler, ctx, ram);
                            }

                            // sub_00250A00 is called five times with the slot and register 17's
                            // object, using the pairs (0,2), (4,6), (8,17), (32,35) and (48,48) in
                            // registers 6 and 7.
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3303784ul);
                            ctx->SetS32(7, 2);
                            sub_00250A00(ctx, ram);

                            // Register 16 is repointed to register 19's object + 64 for the second
                            // sub_003DFCD0 call.
                            ctx->SetS32(16, ctx->GetS32(19) + 64);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 4);
                            ctx->SetU64(31, 3303808ul);
                            ctx->SetS32(7, 6);
                            sub_00250A00(ctx, ram);

                            // The index advances here, in the middle of the pass. Register 5 was
                            // loaded from it earlier, so the later calls don't see the new value,
                            // and the loop test compares it against the saved count.
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 8);
                            ctx->SetU64(31, 3303832ul);
                            ctx->SetS32(7, 17);
                            sub_00250A00(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 32);
                            ctx->SetU64(31, 3303852ul);
                            ctx->SetS32(7, 35);
                            sub_00250A00(ctx, ram);

                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(6, 48);
                            ctx->SetS32(7, 48);
                            ctx->SetU64(31, 3303872ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00250A00(ctx, ram);

                            ctx->SetU64(31, 3303880ul);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_001D9F78(ctx, ram);

                            // Register 7 = −65536 | 65535, whose low 32 bits are all ones.
                            ctx->SetS32(7, -65536);
                            // The scratch area at sp is built from sub_001D9F78's result by
                            // sub_0025E8B0 (third argument 0), then passed to sub_00261C50. That
                            // result goes with 32 to sub_003DFCD0 for register 19's object.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3303904ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0025E8B0(ctx, ram);

                            ctx->SetU64(31, 3303912ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00261C50(ctx, ram);

                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, 32);
                            ctx->SetU64(31, 3303928ul);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_003DFCD0(ctx, ram);

                            // Zeroes the halfword at register 19 + 62; the later store at +126
                            // hits the same offset, 62, in the block that starts at +64.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 62u, (ushort)ctx->GetU32(0));

                            ctx->SetU64(31, 3303940ul);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            // The same sequence repeats with sub_001DA068's result, the scratch
                            // area at sp + 16, and register 19 + 64.
                            sub_001DA068(ctx, ram);

                            ctx->SetS32(7, -65536);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3303964ul);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            sub_0025E8B0(ctx, ram);

                            ctx->SetU64(31, 3303972ul);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            sub_00261C50(ctx, ram);

                            ctx->SetS32(6, 32);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3303988ul);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003DFCD0(ctx, ram);

                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 126u, (ushort)ctx->GetU32(0));

                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 3304004ul);
                            ctx->SetS32(5, 2);
                            // sub_00261698 is called with 2 on both scratch areas, the one at sp +
                            // 16 first.
                            sub_00261698(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3304016ul);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);

                            // The loop continues while the index is below the count saved at sp +
                            // 32; with 2 entries, passes run for index 0 and 1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(3)) ? 1 : 0));
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                }
            }

            // epilogue: restore registers
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            // Each register is restored from the offset it was saved to, and the frame release of
            // 208 must match the prologue.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));

            // epilogue: stack
            ctx->SetS32(29, ctx->GetS32(29) + 208);

            // epilogue: jump
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
