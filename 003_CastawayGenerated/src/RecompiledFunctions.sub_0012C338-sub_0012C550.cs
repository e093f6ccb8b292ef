/*
 * Three routines work on a shared register context and a RAM buffer. Each first lets
 * RuntimeDispatcher.CheckEntry take over its address and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Register 29 serves as the stack pointer: each routine opens a frame,
 * saves register 31 (the larger two also save full 128-bit registers 16–19) and restores them
 * before returning. The first two share a bounds-checked lookup: a byte index at offset 251
 * selects a 12-byte row in a table whose element count sits in the word before the table, and a
 * second index is checked against that row's own counted array. The third calls a series of
 * (signed 16-bit offset, target) slots through RuntimeDispatcher.CallIndirect and gathers the
 * results into the record passed in register 7.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Runs the lookup on the object in register 4, using register 5 as multiplier. Returns
        /// zero in register 2 when the row or entry index is out of range. Otherwise register 2
        /// holds the entry word, or whatever sub_003D9930 leaves there when it is called.
        /// </summary>
        public static unsafe void sub_0012C338(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this address the routine returns before building a
            // frame, so nothing needs unwinding.
            if (RuntimeDispatcher.CheckEntry(0x0012C338u, ctx, ram))
            {
                return;
            }
            // A 16-byte frame in which only register 31 is saved, at the frame base; every path
            // reloads it before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) - 16);
            // Adding register 0 copies each argument into registers 7–9, because registers 4–6 are
            // overwritten by the lookup.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
            // Follows the word at object+140, then the word at +68 of that, to reach the table
            // base.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            bool tableIsNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 251u));
            // A non-null table keeps its element count in the word at base−4. A null table counts
            // as empty, so every index fails the check below.
            if (!tableIsNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Signed compare of the zero-extended byte index (0–255) with the count. Index 3
            // against count 3 gives 0 and the lookup fails, as it does for any index when the
            // count is zero or negative.
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 12);
            bool entryFound = false;
            if (!outOfRange)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 144u));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 251u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 52u));
                // Row offset is index × 12, for example index 5 gives 60. The 64-bit product goes
                // to LO and HI as sign-extended low and high halves, and only the low half is
                // kept.
                long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 140u));
                // The byte at +52 of the object found at +144 is multiplied by the second
                // argument.
                long scaled = (long)ctx->GetS32(5) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)(int)scaled;
                ctx->HI = (ulong)(int)(scaled >> 32);
                ctx->SetS32(5, (int)scaled);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 252u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The entry index is the byte at offset 252 plus that product, masked to 8 bits,
                // so it wraps: 250 + 2×5 = 260 becomes 4.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                bool rowIsNull = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) & 255ul);
                if (!rowIsNull)
                {
                    // The row's word at +4 points to its entry array, whose count is again stored
                    // at pointer−4. A null array counts as empty.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    bool entriesAreNull = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!entriesAreNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 4u));
                    }
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
                    entryFound = ctx->GetU64(2) != ctx->GetU64(0);
                    // Scales the entry index by 4 to get a byte offset into the array of 32-bit
                    // words.
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                }
            }

            if (!entryFound)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                // The word at this constant plus 20856 is read as a switch. The indexed entry word
                // is loaded in the same step.
                ctx->SetS32(3, 5308416);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20856u));
                bool flagIsClear = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool callHelper;
                // If the switch word is nonzero, any non-null entry goes to the helper. If it is
                // zero, the helper runs only when the third argument in register 9 is also
                // nonzero.
                if (!flagIsClear)
                {
                    bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    callHelper = !entryIsNull;
                }
                else
                {
                    bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    callHelper = !entryIsNull && ctx->GetU64(9) != ctx->GetU64(0);
                }
                if (callHelper)
                {
                    // The helper gets a constant in register 4 and the entry in register 5.
                    // Register 31 is reloaded from the frame afterwards, so the routine still
                    // returns to its own caller.
                    ctx->SetS32(4, 4915200);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1229836ul);
                    ctx->SetS32(4, ctx->GetS32(4) - 26336);
                    sub_003D9930(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                }
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Passes a stack buffer to sub_003DE498 and runs the same lookup on the object in register
        /// 5 with the multiplier in register 6. It then builds a result through the object in
        /// register 4, which both paths return in register 2.
        /// </summary>
        public static unsafe void sub_0012C418(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012C418u, ctx, ram))
            {
                return;
            }
            // A 96-byte frame: registers 16–19 are saved whole at +80 down to +32 and register 31
            // at +16. The words from sp+0 are scratch shared with the helpers.
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            // Arguments move into registers 16–19 (4→17, 5→16, 6→18, 7→19) so the later steps can
            // read them after the helper calls.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 1229896ul);
            // sub_003DE498 receives the frame base. The word at sp+0 is read back later and passed
            // to sub_003DE4A8 on both paths.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE498(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            bool tableIsNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 251u));
            if (!tableIsNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 12);
            bool entryFound = false;
            if (!outOfRange)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 251u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 52u));
                long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                long scaled = (long)ctx->GetS32(5) * (long)ctx->GetS32(18);
                ctx->LO = (ulong)(int)scaled;
                ctx->HI = (ulong)(int)(scaled >> 32);
                ctx->SetS32(5, (int)scaled);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 252u));
                // Register 6 was just loaded from object+140, so this read gives the same table
                // base used in the count check.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                bool rowIsNull = ctx->GetU64(3) == ctx->GetU64(0);
                // The 8-bit wrapped entry index is kept in register 6. Here it is used only for
                // the range check.
                ctx->SetU64(6, ctx->GetU64(2) & 255ul);
                if (!rowIsNull)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    bool entriesAreNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!entriesAreNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 4u));
                    }
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0ul);
                    entryFound = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4915200);
                }
            }

            // Out of range: sub_003DE498 and then sub_003DE9E8 (with zero as second argument) run
            // on the first argument, before the shared cleanup.
            if (!entryFound)
            {
                ctx->SetU64(31, 1230020ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DE498(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1230032ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 1230044ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                // Register 7 gets the byte at offset 252 and register 5 gets a constant minus
                // 25752. Register 8 is chosen by the fourth argument.
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 252u));
                bool flagIsClear = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) - 25752);
                ctx->SetS32(2, 4915200);
                // A nonzero fourth argument selects 4915200 − 26336, and zero selects 4915200 −
                // 28976.
                if (!flagIsClear)
                {
                    ctx->SetS32(8, ctx->GetS32(2) - 26336);
                }
                else
                {
                    ctx->SetS32(8, ctx->GetS32(2) - 28976);
                }
                // Register 6 gets the row's first word (row+0), not the indexed entry.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, 1230096ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_003D1FB8 gets the stack buffer plus registers 5–8. sub_00141AF0 then runs on
                // the same buffer, and its register 2 result goes to sub_003DE540 together with
                // the first argument.
                sub_003D1FB8(ctx, ram);
                ctx->SetU64(31, 1230104ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00141AF0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1230116ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DE540(ctx, ram);
                // Both paths end the same way: the word at sp+0 goes to sub_003DE4A8, and the
                // first argument is returned in register 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 1230128ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills the record in register 7 from six indirect calls made through the object in
        /// register 4, and stores register 5 at record+16. Register 2 is left holding the last
        /// call's result.
        /// </summary>
        public static unsafe void sub_0012C550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012C550u, ctx, ram))
            {
                return;
            }
            // Same 96-byte frame layout as above, with 4→16, 7→17, 5→18 and 6→19.
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));

            // The word at object+816 points to a slot table. Each slot is a signed halfword offset
            // followed by a target word, here +512 and +516, and the offset is added to the object
            // pointer passed as first argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
            uint indexTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1230220ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indexTarget, ctx, ram);
            // Register 18 is read after the call, so the second argument is expected to be kept
            // there across it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(18));

            // The first call's result is used as an index: element address = object + 148 + result
            // × 4. For example, result 2 selects object+156, and register 16 keeps this address to
            // the end.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(16, ctx->GetS32(16) + 148);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The element's word at +32 is its slot table. The slot at +168/+172 is called with
            // the frame base in register 4 and the adjusted element pointer in register 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 168u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
            uint vectorTarget = ctx->GetU32(3);
            ctx->SetU64(31, 1230264ul);
            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(vectorTarget, ctx, ram);

            // That call leaves four halfwords at sp+0..+6, which are copied one by one to
            // record+8..+14.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, ctx->GetS32(17) + 8);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8u, (ushort)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3));

            // The element pointer is reloaded through register 16 before each call, because
            // registers 5 and 6 are reused as arguments. The slot at +160/+164 result goes to
            // record+20.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
            uint fieldTarget20 = ctx->GetU32(2);
            ctx->SetU64(31, 1230324ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fieldTarget20, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));

            // The third argument in register 19 becomes the second argument for slots +344/+348
            // (result at record+0) and +352/+356 (result at record+4).
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 344u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348u));
            uint fieldTarget0 = ctx->GetU32(2);
            ctx->SetU64(31, 1230356ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fieldTarget0, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));

            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356u));
            uint fieldTarget4 = ctx->GetU32(2);
            ctx->SetU64(31, 1230388ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fieldTarget4, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));

            // Last slot is +136/+140, with register 5 still holding the element pointer. The
            // result is written to record+24 and stays in register 2 on return.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
            uint fieldTarget24 = ctx->GetU32(2);
            ctx->SetU64(31, 1230416ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fieldTarget24, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));

            // Restores registers 16–19 and 31 from the same offsets used to save them, then
            // releases the 96-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
