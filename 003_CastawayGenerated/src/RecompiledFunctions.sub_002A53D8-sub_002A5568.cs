/*
 * Two routines work on one object in guest memory. Its address arrives in register 4 and stays in
 * register 16 or 17 for the whole call. sub_002A53D8 writes two pointer fields at offsets 132 and
 * 140. It passes a series of the object's fields and embedded blocks to other routines, then
 * always calls sub_002A5568 and sub_002BD0B0 on the same object before writing new values to those
 * two fields. sub_002A5568 walks a table of 16-byte entries at offset 148, passing each nonzero
 * word to sub_00344060 and zeroing it. It then hands the table block to sub_003C0540 and clears
 * the table pointer, its count and one global word. Both routines reserve a stack frame, spill the
 * callee-saved registers they use plus register 31, and restore them before giving the return
 * address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is the object; register 5 is a flag word of which only bit 0 is used, near
        /// the end.
        /// </summary>
        public static unsafe void sub_002A53D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, including the stack
            // adjustment.
            if (RuntimeDispatcher.CheckEntry(0x002A53D8u, ctx, ram)) return;
            // 48-byte frame: registers 16 and 17 are saved as 128-bit values at +32 and +16, and
            // register 31 at +0; the epilogue reads the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Adding register 0, which always reads zero, is a plain copy; register 16 keeps the
            // object pointer across every call below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -7112);
            ctx->SetS32(3, ctx->GetS32(3) + -7008);
            // Register 17 keeps the flag argument so bit 0 can still be tested after all the
            // calls.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The word at +164 is loaded only for the test; register 4 is overwritten before
            // either call in the block uses it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
            bool cond_1 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
            if (!cond_1)
            {
                // Runs only when +164 is nonzero: sub_00277398 gets a global word read from
                // 5308416 + 20256 and the value 23.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 23);
                // Register 31 is loaded with an address inside this routine before each call,
                // matching the return address a call leaves for the callee; every call site here
                // does the same.
                ctx->SetU64(31, 2774048ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
                sub_00277398(ctx, ram);
                // The argument is built in two steps: this constant supplies the upper bits, then
                // 22524 is ORed into the low bits.
                ctx->SetS32(4, -1443233792);
                ctx->SetU64(31, 2774060ul);
                ctx->SetU64(4, ctx->GetU64(4) | 22524ul);
                sub_002E90C0(ctx, ram);
                // Clearing +164 afterwards means this block does not repeat until a nonzero value
                // is stored there again.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
            }
            // When the word at +0 is zero, everything up to the call to sub_002A5568 is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Three calls of the same shape: register 4 holds the field at +4, +8 or +12, and
                // register 5 the address of the block at +40, +56 or +72.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 2774088ul);
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(31, 2774100ul);
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(31, 2774112ul);
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                // Register 4 becomes a 0/1 flag. It is 1 when the word at +96 (offset 8 of the
                // block at +88) is nonzero, or failing that when the word at +88 is nonzero.
                // Register 5 is left pointing at the block at +88.
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool cond_33 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!cond_33)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
                bool cond_43 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 3 is preloaded with +104 here and set again after the call, because the
                // callee is not required to preserve register 3.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
                if (!cond_43)
                {
                    // With the flag set, sub_002807D8 gets the word at +16, and register 5 still
                    // holds the block at +88.
                    ctx->SetU64(31, 2774164ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 104);
                }
                // Same 0/1 test for the block at +104, using the words at +112 and +104; register
                // 5 now points at +104.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool cond_71 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!cond_71)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
                // The +104 flag decides whether sub_0027C518 runs with the word at +20. Both
                // branches leave register 4 holding the word at +24 for the next test.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                }
                else
                {
                    ctx->SetU64(31, 2774216ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                }
                // Chain over fields +24, +28, +32 and +36. Each nonzero field goes in register 4
                // to its own routine, with the word at +124 in register 5, and each branch then
                // loads the next field. Example: +24 zero and +28 nonzero skips sub_00280B68 and
                // calls sub_0027A488.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                }
                else
                {
                    ctx->SetU64(31, 2774236ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                }
                else
                {
                    ctx->SetU64(31, 2774256ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                }
                else
                {
                    ctx->SetU64(31, 2774276ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2774296ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    sub_0027B058(ctx, ram);
                }
            }
            // Reached whether or not the word at +0 was zero: sub_002A5568 runs and then
            // sub_002BD0B0, both on the same object.
            ctx->SetU64(31, 2774304ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002A5568(ctx, ram);
            ctx->SetU64(31, 2774312ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002BD0B0(ctx, ram);
            // Offsets 140 and 132 get new values, each built from an upper constant plus a
            // negative adjustment. These replace the values written on entry.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, ctx->GetS32(2) + -3272);
            ctx->SetS32(3, ctx->GetS32(3) + -2192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
            // Bit 0 of the saved flag argument selects the final call to sub_003C0480, which
            // receives the object.
            ctx->SetU64(4, ctx->GetU64(17) & 1ul);
            bool cond_149 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
            if (!cond_149)
            {
                ctx->SetU64(31, 2774352ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Restores the registers from the prologue offsets and pops the frame. The restored
            // register 31 is handed to the dispatcher rather than jumped to directly.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// The table pointer is at +148 of the object in register 4 and its entry count at +152.
        /// </summary>
        public static unsafe void sub_002A5568(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002A5568u, ctx, ram)) return;
            // 80-byte frame: registers 16 to 19 are saved as 128-bit values and register 31 at +0.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            bool cond_13 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 19 holds a global base used only by the final store.
            ctx->SetS32(19, 4849664);
            if (!cond_13)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                // The count is compared as signed: zero or negative skips the per-entry loop but
                // not the table handling after it.
                bool cond_22 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_22)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                    while (true)
                    {
                        // Entry i starts at table + (i << 4); for example, i = 3 gives offset 48.
                        // The table base is reloaded from +148 instead of being kept in a
                        // register.
                        ctx->SetS32(16, (int)ctx->GetU32(18) << 4);
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        // When the word at entry+4 is nonzero, it goes to sub_00344060 in register
                        // 4 and is then stored as zero.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                        }
                        else
                        {
                            ctx->SetU64(31, 2774460ul);
                            sub_00344060(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                        }
                        // Same handling for the word at entry+0; afterwards register 2 holds the
                        // count from +152 on both paths.
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        }
                        else
                        {
                            ctx->SetU64(31, 2774512ul);
                            sub_00344060(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        }
                        // i is incremented and compared with the count reloaded from +152 on every
                        // pass, so the loop ends once i reaches that count.
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
                }
                else
                {
                    // Adding 4294967280 wraps to table − 16, so the word just before the table is
                    // read as an element count. table + count*16 is the end address; for example,
                    // a count of 5 gives table + 80.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967280u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    bool cond_76 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!cond_76)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + -16);
                        bool cond_84;
                        do
                        {
                            cond_84 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, ctx->GetS32(2) + -16);
                        } while (cond_84);
                    }
                    ctx->SetU64(31, 2774624ul);
                    // sub_003C0540 receives table − 16, the start of the block that holds that
                    // count word, and the pointer at +148 is cleared afterwards.
                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                    sub_003C0540(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
                }
            }
            // Both paths end here. The count at +152 is zeroed, and a global word is cleared at
            // register 19 + 4294940672, which wraps to 4849664 − 26624.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294940672u, ctx->GetU32(0));
            // Registers 16 to 19 and 31 come back from the prologue offsets before the 80 bytes
            // are released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
