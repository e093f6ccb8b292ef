/*
 * Two routines work over one structure whose base address arrives in register 4. sub_001191B8
 * handles slots 0 and 1, spaced 0x224 bytes apart. For each slot it calls sub_004127D8 with a
 * constant for that index and stores the result in the slot's +0x161C word. A zero result ends the
 * whole walk; otherwise it passes the base and index to sub_001192D0, then gives the stored word
 * to sub_00454A28 and clears the +0x1610 word when that returns nonzero. sub_001192D0 chains three
 * calls on the slot's +0x161C word, keeps their results at +0x1618 and +0x1614, then writes one
 * 16-byte record per element of the object's nested arrays. Both lower register 29 to save the
 * registers they reuse and register 31, and restore them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Static-recompiled PS2 game functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_001191B8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has handled this entry address, the body is skipped,
            // including the frame setup, so nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x001191B8, ctx, ram)) return;
            // Reserves a 0xA0-byte frame: offsets 0x10 to 0x90 hold the 128-bit registers 16 to 23
            // and 30, and offset 0 holds register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -0xA0);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
            // Register 19 keeps the base for the whole call because register 4 is reused for
            // callee arguments.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x50u, ctx->GetVec(20));
            // Register 17 is a 1-based counter that runs 1 then 2. Register 20, zeroed below,
            // grows by 0x224 per pass as the current slot's byte offset.
            ctx->SetS32(17, 1);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x40u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x30u, ctx->GetVec(22));
            // Registers 21 and 22 point at slot 0's +0x1610 and +0x161C words; adding a slot
            // offset reaches the same words of later slots.
            ctx->SetS32(21, ctx->GetS32(19) + 0x1610);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x20u, ctx->GetVec(23));
            ctx->SetS32(22, ctx->GetS32(19) + 0x161C);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, ctx->GetVec(30));
            ctx->SetS32(23, 0x224);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
            ctx->SetS32(30, 0x590000);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            do
            {
                ctx->SetS32(2, 1);
                // The equality with 1 is captured before register 2 is overwritten by the
                // less-than-2 test. Counter 1 takes the 0xD05A constant, counter 2 the 0x1BF1 one,
                // and any other counter the 0x711C one.
                bool _zcT0 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetS64(17) < 2L ? 1UL : 0));
                if (!_zcT0)
                {
                    ctx->SetS32(5, unchecked((int)0x711C0000));
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(5, (ctx->GetU64(5) | (ulong)0xCE9F));
                    }
                    else
                    {
                        ctx->SetS32(2, 2);
                        if (ctx->GetU64(17) == ctx->GetU64(2))
                        {
                            ctx->SetS32(5, 0x1BF10000);
                            ctx->SetU64(5, (ctx->GetU64(5) | (ulong)0xE367));
                        }
                        else
                        {
                            ctx->SetU64(5, (ctx->GetU64(5) | (ulong)0xCE9F));
                        }
                    }
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)0xD05A0000));
                    ctx->SetU64(5, (ctx->GetU64(5) | (ulong)0x984D));
                }
                ctx->SetS32(16, ctx->GetS32(17) + -0x1);
                ctx->SetS32(18, ctx->GetS32(19) + 0x161C);
                // Each constant chosen above is nonzero, so this block runs on every pass.
                if ((ctx->GetU64(5) != ctx->GetU64(0)))
                {
                    // Arguments for sub_004127D8: register 4 = 0x590000 - 0x40C0 = 0x58BF40,
                    // register 5 = the chosen constant, registers 6 and 7 zero.
                    ctx->SetS32(4, ctx->GetS32(30) + -0x40C0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x11925Cu);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(20));
                    // The zero test is taken before the store, so a zero result is still written
                    // into the slot's +0x161C word before the break jumps to the epilogue.
                    bool _zcT4 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                    if (_zcT4)
                    {
                        break;
                    }
                    // sub_001192D0 receives the base and the 0-based index, for example the base
                    // and 1 for the second slot.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x119274u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001192D0(ctx, ram);
                }
                {
                    // Computes the slot offset with 32-bit signed multiply semantics: LO gets the
                    // low and HI the high 32 bits. Index 1 gives 0x224 with HI 0, so the next read
                    // is base + 0x161C + 0x224 = base + 0x1840, the word stored above.
                    long _zcT5 = (long)ctx->GetS32(16) * (long)ctx->GetS32(23);
                    ctx->LO = (ulong)(int)_zcT5;
                    ctx->HI = (ulong)(int)(_zcT5 >> 32);
                    ctx->SetS32(16, (int)_zcT5);
                }
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(16));
                ctx->SetU64(31, 0x119284u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                sub_00454A28(ctx, ram);
                // The result is tested before register 2 is reused for the +0x1610 address.
                bool _zcT6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(16));
                if (!_zcT6)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(0));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 0x1);
                // After the last pass register 2 is 0, and the break path also leaves 0 there, so
                // both exits return with register 2 zero.
                ctx->SetU64(2, (ctx->GetU64(17) < 0x3UL ? 1UL : 0));
                ctx->SetS32(20, ctx->GetS32(20) + 0x224);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x90u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x70u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x60u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x40u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x30u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x20u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Expects the base in register 4 and a 0-based slot index in register 5; it does nothing
        /// more when the slot's +0x161C word is zero.
        /// </summary>
        public static void sub_001192D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001192D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -0x90);
            ctx->SetS32(3, 0x224);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
            {
                // Register 17 keeps index × 0x224. For index 1 that is 0x224, so register 19
                // becomes base + 0x1840.
                long _zcT7 = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_zcT7;
                ctx->HI = (ulong)(int)(_zcT7 >> 32);
                ctx->SetS32(17, (int)_zcT7);
            }
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
            // Register 18 holds the base until sub_003BFB58 returns; after that it is the record
            // write cursor.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(18) + 0x161C);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
            ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
            bool _zcT8 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is restored here because the zero path goes straight to the epilogue,
            // which does not restore it. The other path overwrites it and restores it again before
            // leaving.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u));
            if (!_zcT8)
            {
                ctx->SetU64(31, 0x119320u);
                // sub_00453B50 takes the slot word; its result goes to the slot's +0x1618 word,
                // and zero stops further work.
                sub_00453B50(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(18) + 0x1618);
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(17));
                bool _zcT9 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU32(2));
                if (!_zcT9)
                {
                    ctx->SetU64(31, 0x119338u);
                    sub_003BD250(ctx, ram);
                    // Arguments for sub_003BFB58: register 4 is sub_003BD250's result, register 5
                    // the +0x1618 value shifted left 4 (3 becomes 48), and register 6 zero.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x11934Cu);
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 4));
                    sub_003BFB58(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(17));
                    // The sub_003BFB58 result is saved at the slot's +0x1614 word and also becomes
                    // the cursor.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 0x1614u, (uint)ctx->GetU32(2));
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    // The outer count is the +0x50 word of the object the slot points to; a count
                    // of zero or less skips both loops.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x50u));
                    bool _zcT10 = ctx->GetS64(3) <= 0L;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_zcT10)
                    {
                        // The slot address moves to register 21 because register 19 becomes the
                        // inner counter.
                        ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21)));
                        ctx->SetS32(4, (int)(ctx->GetU32(5) << 5));
                        do
                        {
                            // Outer entries are 32 bytes each (index shifted by 5) in the array
                            // whose address is at object +0x4C. An entry's +4 word is its inner
                            // count, and each loop re-reads its count from memory at every test.
                            ctx->SetS32(22, ctx->GetS32(5) + 0x1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0x4Cu));
                            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x4u));
                            bool _zcT11 = ctx->GetS64(3) <= 0L;
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_zcT11)
                            {
                                ctx->SetS32(23, 0x590000);
                                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                do
                                {
                                    // Element j sits at the entry's first word + j × 0x84. The
                                    // element gets its entry's address at +0x20. sub_004127D8
                                    // receives 0x590000 - 0x18F0 = 0x58E710 and the element's +0xC
                                    // word.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                    ctx->SetS32(4, ctx->GetS32(23) + -0x18F0);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(20));
                                    ctx->SetS32(19, ctx->GetS32(19) + 0x1);
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 0x20u, (uint)ctx->GetU32(17));
                                    ctx->SetS32(20, ctx->GetS32(20) + 0x84);
                                    ctx->SetU64(31, 0x1193C0u);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0xCu));
                                    sub_004127D8(ctx, ram);
                                    // Fills one record at the cursor. It holds the entry's
                                    // halfword from +0xC at +0, zero at +2, the sub_004127D8
                                    // result at +4, and the element's first word at +0xC; bytes +8
                                    // to +0xB are left unwritten.
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x4u, (uint)ctx->GetU32(2));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(17) + 0xCu));
                                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(18) + 0x2u, (ushort)ctx->GetU32(0));
                                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(18), (ushort)ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0xCu, (uint)ctx->GetU32(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x4u));
                                    // Signed compare of the incremented inner counter against the
                                    // count; the cursor then advances 16 bytes.
                                    ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2) ? 1UL : 0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 0x10);
                                } while (ctx->GetU64(2) != ctx->GetU64(0));
                            }
                            // The object pointer is re-read through register 21 before the outer
                            // count test.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21)));
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0x50u));
                            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0));
                            ctx->SetS32(4, (int)(ctx->GetU32(5) << 5));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x70u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x60u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x50u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x40u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x30u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x20u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 0x90);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
