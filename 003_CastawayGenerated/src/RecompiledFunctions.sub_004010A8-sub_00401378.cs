/*
 * Three guest routines run here against a CpuContext register file and a flat guest RAM block,
 * following MIPS register use: register 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments, 2 the result, and register 0 reads as zero, so "x + register 0" is a plain move.
 * sub_004010A8 resizes a three-word record of 4-byte elements: a block address at +0, an element
 * count at +4 and a slot count at +8. When the slot count changes, it gets a new block from
 * sub_003BFB58, copies the surviving elements and hands the old block to sub_003BFF60.
 * sub_00401298 and sub_00401378 hand 4-byte stack slots, one call at a time, to a method found
 * through a table behind their first argument's +24 word. Each routine lets
 * RuntimeDispatcher.CheckEntry take over first, saves the registers it uses in a stack frame,
 * restores them from the same offsets and leaves through RuntimeDispatcher.OnReturn with register
 * 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the record address in register 4, the new element count in register 5 and an
        /// optional slot count in register 6; a zero register 6 means the slot count equals the new
        /// count (count 3, register 6 zero → 3 slots; register 6 = 8 → 8 slots).
        /// </summary>
        public static unsafe void sub_004010A8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the whole body is skipped, so
            // nothing is saved, changed or restored.
            if (RuntimeDispatcher.CheckEntry(0x004010A8u, ctx, ram))
            {
                return;
            }

            // Opens a 128-byte frame: registers 16 to 22 go to 16-byte slots from +16 to +112 and
            // the return address to +0; the epilogue reads the same offsets back, so both sides
            // must change together.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
            // From here register 17 holds the record, register 18 the new count and register 19
            // the wanted slot count.
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
            ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            ctx->SetU64(19, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
            // Register 21 is the current count from +4, and register 2 becomes 1 when the new
            // count is below it, using a signed 64-bit compare.
            ctx->SetS32(21, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u)))));
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(18) < ctx->GetS64(21)) ? 1 : 0)));
            bool cond_102 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            // A nonzero third argument overrides the slot count; cond_102 was taken before this,
            // so the override does not affect it.
            if ((ctx->GetU64(6) != 0ul))
            {
                ctx->SetU64(19, ctx->GetU64(6));
            }
            // On shrinking, this loop steps register 3 from (current − new − 1) down to -1, one
            // step per surplus element (current 5, new 2 → 2, 1, 0, -1), and changes no memory.
            if (!cond_102)
            {
                ctx->SetS32(3, unchecked(ctx->GetS32(21) - ctx->GetS32(18)));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                while (true)
                {
                    if ((ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                }
            }
            // A nonzero slot count keeps or rebuilds the block; a zero slot count takes the else
            // branch, which empties the record.
            if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                // The word at +8 is compared with the wanted slot count, and register 16 gets the
                // byte size, slots × 4, wrapped to 32 bits (8 slots → 32 bytes).
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)))));
                bool cond_404 = !(ctx->GetU64(2) == ctx->GetU64(19));
                ctx->SetS32(16, unchecked((int)((ctx->GetU32(19)) << 2)));
                if (!cond_404)
                {
                    // Same slot count: only the count at +4 is rewritten, and the block address
                    // and +8 stay as they are.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(18));
                    // Register 22 records growth (current < new) for the trailing loop; being a
                    // saved register, it survives the calls below.
                    ctx->SetU64(22, unchecked((ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0)));
                }
                else
                {
                    ctx->SetU64(22, unchecked((ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0)));
                    // The left shift followed by a logical right shift keeps only the low 32 bits
                    // of the byte size and clears the upper half.
                    ctx->SetU64(16, unchecked(ctx->GetU64(16) << 32));
                    // Each value put in register 31 before a call is the address the callee's
                    // OnReturn receives when it leaves.
                    ctx->SetU64(31, 4198756ul);
                    ctx->SetU64(16, unchecked(ctx->GetU64(16) >> 32));
                    sub_003BD250(ctx, ram);
                    // The result of sub_003BD250 becomes the first argument of sub_003BFB58, with
                    // the byte size sign-extended from 32 bits as the second argument and zero as
                    // the third.
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) << 32));
                    ctx->SetS64(5, unchecked((long)(ctx->GetS64(5)) >> 32));
                    ctx->SetU64(31, 4198776ul);
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003BFB58(ctx, ram);
                    // The new block address is kept in register 20; if it is zero, the record is
                    // left untouched, though register 22 was already set for the trailing loop.
                    ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
                        // With no old block there is nothing to copy or release, so only the slot
                        // count is stored here, and +0 and +4 are stored below.
                        if ((ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(19));
                        }
                        else
                        {
                            // Register 6 becomes min(current count, new count), the number of
                            // elements to keep (current 5, new 3 → 3; current 2, new 7 → 2).
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u)))));
                            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(3) < ctx->GetS64(18)) ? 1 : 0)));
                            ctx->SetU64(6, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                            if ((ctx->GetU64(2) == 0ul))
                            {
                                ctx->SetU64(6, ctx->GetU64(18));
                            }
                            bool cond_502 = ((ctx->GetU64(6) == ctx->GetU64(0)));
                            ctx->SetS32(2, unchecked(ctx->GetS32(6) + -1));
                            // This counting loop runs register 2 down from n − 2 until it has
                            // tested -1, which is n passes for n elements kept, and it changes
                            // only registers 2 and 3.
                            if (!cond_502)
                            {
                                ctx->SetS32(3, -1);
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                bool cond_516;
                                do
                                {
                                    cond_516 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                }
                                while (cond_516);
                            }
                            // Sets up the copy: register 5 is the source (the old block), register
                            // 4 the destination (the new block), and register 3 counts from n − 1.
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            bool cond_542 = ((ctx->GetU64(6) == ctx->GetU64(0)));
                            ctx->SetS32(3, unchecked(ctx->GetS32(6) + -1));
                            // Copies n 4-byte words, moving both addresses on by 4 each pass, and
                            // stops once the counter reaches -1 (n = 3 → the counter goes 2, 1, 0
                            // → three words).
                            if (!cond_542)
                            {
                                ctx->SetS32(6, -1);
                                bool cond_560;
                                do
                                {
                                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))))));
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 4));
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
                                    cond_560 = !(ctx->GetU64(3) == ctx->GetU64(6));
                                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
                                }
                                while (cond_560);
                            }
                            // Another counting loop, over the current count, that touches only
                            // registers 2 and 3; register 16 is reloaded with the old block
                            // address for the release call below.
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u)))));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                            bool cond_598;
                            do
                            {
                                cond_598 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                            }
                            while (cond_598);
                            ctx->SetU64(31, 4198952ul);
                            // The result of sub_003BD250 goes in as the first argument, and the
                            // old block in register 16 as the second, to sub_003BFF60.
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 4198964ul);
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_003BFF60(ctx, ram);
                            // The new slot count is stored only after the old block has been
                            // handed off; the block address and count follow below on both inner
                            // paths.
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(19));
                        }
                        // Stores the new block and the new count; these two writes also run when
                        // there was no old block.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(18));
                    }
                }
            }
            else
            {
                // Zero slot count: the old block address at +0 is passed to sub_003BFF60 even when
                // it is zero, and then all three words are cleared whatever the new count.
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
                ctx->SetU64(31, 4198692ul);
                ctx->SetU64(22, unchecked((ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 4198704ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(0));
            }
            // When the record grew, register 5 counts down new − current steps to -1 (new 7,
            // current 4 → 2, 1, 0, -1), with no memory touched; both paths restore register 16
            // before the common epilogue.
            if ((ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            }
            else
            {
                ctx->SetS32(5, unchecked(ctx->GetS32(18) - ctx->GetS32(21)));
                ctx->SetS32(2, -1);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -1));
                while (true)
                {
                    if ((ctx->GetU64(5) == ctx->GetU64(2)))
                    {
                        break;
                    }
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + -1));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            }
            // Restores the saved registers from the same frame offsets the prologue used, and then
            // pops the 128 bytes.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes an object in register 4, whose +24 word points at a method table, and a record in
        /// register 5, whose +0 word heads a chain of nodes linked through +4, and returns the
        /// object in register 2.
        /// </summary>
        public static unsafe void sub_00401298(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00401298u, ctx, ram))
            {
                return;
            }

            // Opens a 64-byte frame: registers 16 and 17 go at +48 and +32 and the return address
            // at +16, with 4-byte value slots at +0, +4, +8 and +12.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
            ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            // Each indirect call gets as its first argument the object plus the signed halfword at
            // table+56, a stack slot address as the second, 4 as the third, and the word at
            // table+60 as its target.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 24u)))));
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))));
            // The halfword is sign-extended, so a stored -8 gives an object address 8 bytes lower.
            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u)))));
            // The record's +12 word is placed in slot +0 and is also left in register 7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
            uint tmp_114 = ctx->GetU32(2);
            ctx->SetU64(31, 4199124ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_114, ctx, ram);
            ctx->SetU64(31, 4199132ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003DAF88 gets the record, and its result is stored in slot +4 and sent through
            // the same method.
            sub_003DAF88(ctx, ram);
            // The table is reread before every indirect call because register 3 is not kept across
            // calls.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 24u)))));
            // OR-ing 4 into the stack address gives sp+4 provided sp is a multiple of 8.
            ctx->SetU64(5, unchecked(ctx->GetU64(29) | 4ul));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(2));
            ctx->SetS32(6, 4);
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u)))));
            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u))))));
            uint tmp_180 = ctx->GetU32(2);
            ctx->SetU64(31, 4199164ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_180, ctx, ram);
            // Register 16 becomes the first node; a zero head skips the loop.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            bool cond_190 = ((ctx->GetU64(16) == ctx->GetU64(0)));
            // The return value, the object, is set before the branch and set again after the loop,
            // because the calls overwrite register 2.
            ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            if (!cond_190)
            {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 24u)))));
                while (true)
                {
                    // For each node, its +12 word goes out through slot +8 and then its +16 word
                    // through slot +12, so a three-node chain makes six calls after the first two.
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 8));
                    ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u))))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u)))));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(7));
                    uint tmp_236 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199216ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_236, ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 24u)))));
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 12));
                    ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u)))));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u))))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u)))));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(7));
                    uint tmp_310 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199252ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_310, ctx, ram);
                    // Follows the +4 link, and a zero link ends the loop.
                    ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))));
                    if ((ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 24u)))));
                }
                ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes an object in register 4, whose +24 word leads to a table (signed offset halfword
        /// at +48, target at +52), and a second address in register 5 that is passed first to
        /// sub_003DAF18, sub_003DB038 and sub_003DABF8; it returns the object.
        /// </summary>
        public static unsafe void sub_00401378(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00401378u, ctx, ram))
            {
                return;
            }

            // Opens an 80-byte frame: registers 16 to 18 go at +64, +48 and +32 and the return
            // address at +16, with 4-byte slots at +0 to +12.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetU64(31, 4199324ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DAF18(ctx, ram);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u)))));
            // The first indirect call receives slot +0 with length 4; the word then in slot +0
            // becomes the second argument of sub_003DB038.
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u)))));
            uint tmp_102 = ctx->GetU32(2);
            ctx->SetU64(31, 4199352ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_102, ctx, ram);
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
            ctx->SetU64(31, 4199364ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DB038(ctx, ram);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u)))));
            // The second indirect call receives slot +4, whose word then serves as the pass count.
            ctx->SetU64(5, unchecked(ctx->GetU64(29) | 4ul));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u)))));
            uint tmp_168 = ctx->GetU32(2);
            ctx->SetU64(31, 4199392ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_168, ctx, ram);
            // The count is decremented and written back before the test, so 0 becomes -1 and skips
            // the loop, while 3 gives 2, 1, 0 and three passes.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)))));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            bool cond_186 = (ctx->GetU64(3) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(3));
            if (!cond_186)
            {
                // The counter lives in slot +4 because register 3 is reused for every call, while
                // the -1 it is compared with is held in register 18.
                ctx->SetS32(18, -1);
                bool cond_424;
                do
                {
                    // Each pass fills slot +8 and then slot +12 through two indirect calls, and
                    // then calls sub_003DABF8 with the second argument, the two words and 1.
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u)))));
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 8));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u)))));
                    uint tmp_198 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199444ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_198, ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u)))));
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 12));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u)))));
                    uint tmp_230 = ctx->GetU32(2);
                    ctx->SetU64(31, 4199472ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_230, ctx, ram);
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)))));
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)))));
                    ctx->SetU64(31, 4199492ul);
                    ctx->SetS32(7, 1);
                    sub_003DABF8(ctx, ram);
                    // The stored counter is reread, decremented and written back, and the loop
                    // repeats until the value stored is -1.
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                    cond_424 = !(ctx->GetU64(3) == ctx->GetU64(18));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(3));
                }
                while (cond_424);
            }
            // The object is returned in register 2, and the frame is then restored from the same
            // offsets before OnReturn.
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
