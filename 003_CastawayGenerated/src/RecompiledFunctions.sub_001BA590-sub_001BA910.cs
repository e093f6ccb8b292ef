// RecompiledFunctions.cs — statically recompiled routines.

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// sub_001BA590 (0x001BA590).
        /// Walks a list of entries and updates the counters of the
        /// structure passed in a0.
        /// </summary>
        public static void sub_001BA590(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true the routine returns at once, before
            // the stack pointer or any saved register is touched, so no matching restore is
            // needed.
            if (RuntimeDispatcher.CheckEntry(0x001BA590u, ctx, ram)) return;
            // Opens a 160-byte frame. Registers 16 to 20 are saved as 128-bit values at sp+80 to
            // sp+144 and the return address at sp+64; the block at the end reloads them from the
            // same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, (*ctx).GetVec(20));
            // Register 16 keeps the a0 structure for the whole routine, since a0 is overwritten
            // before every call. Adding register 0, the zero register, acts as a plain copy here
            // and throughout.
            ctx->SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, (*ctx).GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, (*ctx).GetU64(31));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (*ctx).GetU32(3));
            // The word at sp+4 is the loop cursor. If it is already zero the loop is skipped and
            // the routine only restores registers.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            var cc = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 20 points at the local copy; it is passed to sub_00220208 at the end of
            // each pass.
            ctx->SetU64(20, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            if (!cc)
            {
                // The counter at [s0+92] is loaded once here and reloaded at the bottom of each
                // pass. Each pass adds exactly 1 to it, so it ends up counting the entries
                // visited.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
                do
                {
                    // Register 17 is the current entry, read from sp+4. Every sub_00215868 call
                    // takes a0 = entry+132 and a1 = a small selector (59 here). It returns in v0
                    // an address whose halfword is read straight after.
                    ctx->SetS32(5, 59);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, (*ctx).GetU32(2));
                    // The return-address register is set before each call because the callee
                    // returns through RuntimeDispatcher.OnReturn using that register.
                    ctx->SetU64(31, 0x001BA5F0u);
                    ctx->SetS32(4, ctx->GetS32(17) + 132);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // The two tests sort the signed halfword into ranges. A value of 4 bumps
                    // [s0+116], and 5 to 7 bump [s0+120]; anything below 4 except 4 itself, or 8
                    // and above, bumps neither. For example, 6 fails "below 5" but passes "below
                    // 8", so [s0+120] goes up.
                    ctx->SetU64(2, ctx->GetS64(3) < 8 ? 1UL : 0);
                    var comparison = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(3) < 5 ? 1UL : 0);
                    // Both branches end with v0 = [entry+232]. The flag only stops that pointer
                    // being loaded a second time on the path that already read it.
                    var entryLoaded = false;
                    if (!comparison)
                    {
                        var comparison1 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4);
                        if (!comparison1)
                        {
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, (*ctx).GetU32(2));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                                entryLoaded = true;
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, (*ctx).GetU32(2));
                        }
                    }

                    if (!entryLoaded)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));

                    // The signed halfword at offset 18 of the [entry+232] record is compared with
                    // 2; a match bumps [s0+168]. a0 is reset to entry+132 afterwards because the
                    // next call needs it.
                    ctx->SetS32(4, 2);
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                    var comparison2 = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(4, ctx->GetS32(17) + 132);
                    if (!comparison2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, (*ctx).GetU32(2));
                    }

                    ctx->SetS32(5, 40);
                    ctx->SetU64(31, 0x001BA658u);
                    // Register 19 keeps entry+132 so later calls can restore a0 without
                    // recomputing it.
                    ctx->SetU64(19, ctx->GetU64(4) + (*ctx).GetU64(0));
                    sub_00215868(ctx, ram);
                    // Takes bit 10 of the unsigned halfword for selector 40. When that bit is
                    // clear, the whole block down to the selector-39 call is skipped.
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 10);
                    ctx->SetU64(3, ctx->GetU64(3) & 1);
                    var comparison3 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                    if (!comparison3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                        // Register 18 holds 8, the kind value compared against offset 18 of the
                        // [entry+232] record twice below. A kind other than 8 bumps [s0+164].
                        ctx->SetS32(18, 8);
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                        if (ctx->GetU64(2) != ctx->GetU64(18))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, (*ctx).GetU32(2));
                        }

                        ctx->SetU64(31, 0x001BA694u);
                        ctx->SetS32(5, 51);
                        sub_00215868(ctx, ram);
                        // The signed halfword for selector 51 is an amount. Zero skips the rest of
                        // the block. Otherwise the amount is added to [s0+96] when the record kind
                        // is 8, or to [s0+100] for any other kind. For example, amount 3 with kind
                        // 8 raises [s0+96] by 3.
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                            if (ctx->GetU64(3) != ctx->GetU64(18))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
                                ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetU64(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, (*ctx).GetU32(2));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                                ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetU64(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, (*ctx).GetU32(2));
                            }

                            ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                            ctx->SetU64(31, 0x001BA6D4u);
                            ctx->SetS32(5, 16);
                            sub_00215868(ctx, ram);
                            // Only when the selector-16 halfword equals 1 is a 12-byte item built
                            // and appended below.
                            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(2, 1);
                            var comparison4 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                            if (!comparison4)
                            {
                                // Copies 8 unaligned bytes from entry+196 into sp+16 as input for
                                // sub_00262170.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 203u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 196u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                                // sub_00262170 gets a0 = sp+32, where three words are read back
                                // afterwards, a1 = sp+16, and a2 = sp+48, which is zeroed first.
                                // Register 18 keeps sp+32 for the slow path.
                                ctx->SetS32(18, ctx->GetS32(29) + 32);
                                ctx->SetU64(4, ctx->GetU64(18) + (*ctx).GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(29) + 16);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, 0);
                                ctx->SetU64(31, 0x001BA70Cu);
                                ctx->SetS32(6, ctx->GetS32(29) + 48);
                                sub_00262170(ctx, ram);
                                // The middle word at sp+36 is treated as a float. The float whose
                                // bit pattern is loaded into register 1 is added to it with
                                // Ps2Float.Add and the sum is stored back before it is appended.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(4, ctx->GetS32(16) + 28);
                                ctx->SetS32(1, 1084227584);
                                ctx->SetFpuBits(1, (*ctx).GetU32(1));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (*ctx).GetFpuBits(0));
                                // The words at [s0+32] and [s0+36] act as a write position and a
                                // limit. The unsigned test picks the inline path only while the
                                // position is below the limit.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
                                var comparison5 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                if (!comparison5)
                                {
                                    // The inline path writes the three words from sp+32, sp+36 and
                                    // sp+40 at the old position and advances the position by 12.
                                    // For example, position 0x1000 becomes 0x100C.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                    ctx->SetU64(3, ctx->GetU64(2) + (*ctx).GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, (*ctx).GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (*ctx).GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (*ctx).GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, (*ctx).GetFpuBits(1));
                                }
                                else
                                {
                                    // Otherwise sub_001D4F90 receives a0 = s0+28, a1 = the current
                                    // position (still in register 5), and a2 = sp+32, the 12-byte
                                    // item.
                                    ctx->SetU64(31, 0x001BA76Cu);
                                    ctx->SetU64(6, ctx->GetU64(18) + (*ctx).GetU64(0));
                                    sub_001D4F90(ctx, ram);
                                }

                                ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                            }
                        }
                    }

                    ctx->SetU64(31, 0x001BA778u);
                    ctx->SetS32(5, 39);
                    sub_00215868(ctx, ram);
                    // The signed selector-39 halfword is added to [s0+104] unconditionally.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(4, ctx->GetU64(19) + (*ctx).GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                    ctx->SetS32(5, 7);
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetU64(3));
                    ctx->SetU64(31, 0x001BA794u);
                    // The running sum is stored before the selector-7 call because v0 is about to
                    // be replaced by that call's result.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, (*ctx).GetU32(2));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetU64(3));
                    // The selector-7 halfword is added to [s0+108] whatever its sign. Only a value
                    // of zero or above also bumps [s0+112].
                    var comparison6 = ctx->GetS64(3) < 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, (*ctx).GetU32(2));
                    if (!comparison6)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, (*ctx).GetU32(2));
                    }

                    ctx->SetU64(31, 0x001BA7BCu);
                    // sub_00220208 gets the local copy. The loop relies on that call to change the
                    // word at sp+4, and ends only when that word reads zero.
                    ctx->SetU64(4, ctx->GetU64(20) + (*ctx).GetU64(0));
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
                }
                while (true);
            }

            // Restores registers 16 to 20 and the return address from the same frame offsets used
            // on entry, then releases the 160 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_001BA7E8 (0x001BA7E8).
        /// Returns the flag cached at [a0+148]; when [a0+144] is not yet set,
        /// computes the flag, stores it and marks it as cached.
        /// Returns 0 when [a0+60] is 0.
        /// </summary>
        public static void sub_001BA7E8(CpuContext* ctx, byte* ram)
        {
            // The same early dispatcher exit applies here; it happens before the 96-byte frame is
            // opened.
            if (RuntimeDispatcher.CheckEntry(0x001BA7E8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, (*ctx).GetVec(16));
            // Register 19 keeps the structure for the whole routine. The return value goes out in
            // v0.
            ctx->SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, (*ctx).GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (*ctx).GetU64(31));
            // A zero word at [a0+60] jumps to the final else branch, which returns 0 without
            // touching the cache fields.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // A nonzero word at [a0+144] means [a0+148] already holds the answer, so it is
                // returned without any calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(19) + 12);
                    // The words at [a0+12] and [a0+16] bound a range walked in 3-byte steps.
                    // Register 18 is the cursor and register 20 holds a0+12, so the end is reread
                    // as [s4+4] on each pass.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    var comparison = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(20, ctx->GetU64(3) + (*ctx).GetU64(0));
                    var found = false;
                    if (!comparison)
                    {
                        // The global pointer is read from 5308416 plus 4294944416. With 32-bit
                        // wraparound that is 5308416 - 22880 = 5285536. It is reread after every
                        // call because the calls may change it.
                        ctx->SetS32(16, 5308416);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                        bool comparison2;
                        do
                        {
                            ctx->SetU64(31, 0x001BA890u);
                            ctx->SetU64(5, ctx->GetU64(18) + (*ctx).GetU64(0));
                            // sub_001E4540 is called with a0 = that global and a1 = the cursor. A
                            // result equal to the unsigned halfword at [a0+8] ends the search with
                            // the cursor left on the match.
                            sub_001E4540(ctx, ram);
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 8u));
                            var comparison1 = ctx->GetU64(2) == ctx->GetU64(3);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                            if (comparison1)
                            {
                                found = true;
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            // The search stops only when the cursor equals the end word exactly,
                            // or when a match is found.
                            ctx->SetS32(18, ctx->GetS32(18) + 3);
                            comparison2 = ctx->GetU64(18) != ctx->GetU64(2);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                        }
                        while (comparison2);
                    }

                    if (found)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + (*ctx).GetU64(0));
                        ctx->SetU64(31, 0x001BA828u);
                        // Register 17 = [global+32], read before the two calls so it survives
                        // them. sub_00248DB8 yields an index and sub_00248DC0 yields an offset for
                        // the same cursor.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                        sub_00248DB8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + (*ctx).GetU64(0));
                        ctx->SetU64(31, 0x001BA834u);
                        ctx->SetU64(4, ctx->GetU64(18) + (*ctx).GetU64(0));
                        sub_00248DC0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        // The index times 4 selects a word in the table at [s1+12]. That word plus
                        // the offset addresses one byte. For example, index 2 reads the word at
                        // table+8.
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(5, 1);
                        ctx->SetS32(16, ctx->GetS32(16) + (int)ctx->GetU64(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetU64(2));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        // Marks the cache as filled. The stored flag is bit 2 of that byte, so a
                        // byte of 6 gives 1 and a byte of 3 gives 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 144u, (*ctx).GetU32(5));
                        ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, (*ctx).GetU32(2));
                    }

                    // After a match, [a0+144] is 1 here, so the cached flag is returned. The else
                    // branch handles a search that ran to the end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                    }
                    else
                    {
                        // Without a match, the range length (end minus start) is multiplied by the
                        // constant built in register 2. LO and HI get the low and high halves as a
                        // MIPS multiply leaves them, and v1 keeps the low 32 bits.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(2, -1431699456);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                        ctx->SetU64(2, ctx->GetU64(2) | 43691);
                        ctx->SetS32(5, 1);
                        ctx->SetS32(3, ctx->GetS32(3) - (int)ctx->GetU64(4));
                        var result = (long)ctx->GetS32(3) * (long)(int)ctx->GetS32(2);
                        ctx->LO = (ulong)((int)result);
                        ctx->HI = (ulong)(int)((ulong)result >> 32);
                        ctx->SetS32(3, (int)result);
                        var comparison3 = ctx->GetU64(3) != ctx->GetU64(5);
                        // The flag is 1 only when that low word equals 1, and 0 otherwise. Either
                        // way the cache is marked filled, so later calls return it directly.
                        if (comparison3)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, (*ctx).GetU32(0));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(3));
                        }

                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 144u, (*ctx).GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148u));
                    }
                }
            }
            else
            {
                // v0 is cleared to 0 for the case where [a0+60] is 0.
                ctx->SetU64(2, ctx->GetU64(0) + (*ctx).GetU64(0));
            }

            // Restores registers 16 to 20 and the return address, then releases the 96-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_001BA910 (0x001BA910).
        /// Walks a pointer table and counts the entries whose halfword at
        /// [entry+1508] equals the halfword at [a0+8]; returns the count.
        /// </summary>
        public static void sub_001BA910(CpuContext* ctx, byte* ram)
        {
            // A leaf routine: it makes no calls, opens no frame, and returns through the unchanged
            // return-address register.
            if (RuntimeDispatcher.CheckEntry(0x001BA910u, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            // a0 is copied to register 8 because register 4 is reused below for the table start
            // and for each entry.
            ctx->SetU64(8, ctx->GetU64(4) + (*ctx).GetU64(0));
            // The table header is read from 5308416 + 4294944388, which wraps to 5308416 - 22908 =
            // 5285508. Its words at +8272 and +8276 are the start and end of a pointer table.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8276u));
            ctx->SetS32(2, ctx->GetS32(2) - (int)ctx->GetU64(4));
            // The byte span divided by 4 is the entry count. For example, start 0x1000 and end
            // 0x1010 give 4 entries. A count of zero or less returns 0 without reading any entry.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            var comparison = ctx->GetS64(2) <= 0;
            // Register 5 is the match count. Register 7 walks the table 4 bytes at a time and
            // register 6 counts down the remaining entries.
            ctx->SetU64(5, ctx->GetU64(0) + (*ctx).GetU64(0));
            if (!comparison)
            {
                ctx->SetU64(7, ctx->GetU64(4) + (*ctx).GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + (*ctx).GetU64(0));
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    // An entry is excluded when its signed halfword at +1376 is nonzero and bit 2
                    // of the unsigned halfword at [[entry+1424]+192] is set. When +1376 is zero
                    // the entry is never excluded.
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1376u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1424u));
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + (*ctx).GetU64(0));
                    }

                    var comparison1 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    if (!comparison1)
                    {
                        // For entries that are not excluded, the unsigned halfwords at
                        // [entry+1508] and [a0+8] are compared with XOR, which gives zero only
                        // when they are equal.
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1508u));
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8u));
                        // count+1 is computed on every pass but copied into the count only when
                        // the XOR is zero.
                        ctx->SetS32(4, ctx->GetS32(5) + 1);
                        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(5, (*ctx).GetU64(4));
                        }
                    }

                    ctx->SetS32(7, ctx->GetS32(7) + 4);
                }
                while (ctx->GetU64(6) != ctx->GetU64(0));
            }

            // The count is returned in v0.
            ctx->SetU64(2, ctx->GetU64(5) + (*ctx).GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
