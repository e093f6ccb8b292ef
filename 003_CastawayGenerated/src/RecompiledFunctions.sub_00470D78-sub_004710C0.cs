/*
 * Routines that work on a register context (ctx) and a memory array (ram). Each first lets
 * Core.RuntimeDispatcher.CheckEntry claim its address, then moves values between numbered
 * registers and memory through Core.Ps2Memory. All but sub_00470EA8 finish by handing register 31
 * to OnReturn. Register 29 serves as a stack pointer: routines that call others lower it, save
 * register 31 (and register 16 where it is used), load register 31 with a return address before
 * each call, and restore both at the end. sub_00470D78 keeps a table of 32-byte slots keyed by a
 * 64-bit value, and sub_004710C0 derives coordinates offset by halves and three-halves of two
 * lengths. sub_00471078 fills a stack buffer and hands it to sub_00471020, which either passes a
 * small record to sub_0046CC78 or falls back to sub_00470EA8; sub_00470F58 and sub_00470EB8 store
 * fixed word sequences to addresses in the 0x10000000 range around calls to sub_004894F0 and
 * sub_00489540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a 64-bit key in register 6 and searches the slot array at header+0x60 for it, up to
    /// the count at header+0x64. When the resulting index is below 64, it writes the key, a table
    /// value and registers 7, 8 and 28 into that slot and increments the count. Register 2 returns
    /// register 12: the +0x10 word of a matching slot, or the register 0 sum set at entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00470D78(Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including OnReturn.
        if (Core.RuntimeDispatcher.CheckEntry(0x470D78, ctx, ram)) return;
        // Register 11 is the header pointer stored at +0x40 of the object in register 4.
        ctx->SetS32(11, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0x40u)));
        // Register 6 is set aside in register 14 because register 6 is reused, first as the shift
        // count and then as the key.
        ctx->SetU64(14, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 12 is the result when no slot matches; register 3 is the key when the index
        // check below fails.
        ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // This unsigned compare limits the table index to 0..9. A negative index read as unsigned
        // is huge, so it also fails and skips key building.
        ctx->SetU64(2, ((ctx->GetU64(5) < (10UL)) ? 1UL : 0UL));
        ctx->SetS32(10, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(11) + 0x60u)));
        if (!(((ctx->GetU64(2)) == (ctx->GetU64(0))))) {
        ctx->SetS32(13, unchecked(0x4A0000));
        // Table entries at 0x4A4A08 (0x4A0000 + 18952) are 16 bytes each; for example, index 3
        // selects 0x4A4A38.
        ctx->SetS32(9, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(5)))*unchecked((uint)(int)((int)16))))));
        ctx->SetS32(2, (ctx->GetS32(13)) + unchecked((int)((int)18952)));
        // Register 4 becomes 0xFFFF << 24 = 0xFFFF000000, the marker compared with the entry's +8
        // dword.
        ctx->SetU64(4, ctx->GetU64(0) + (65535UL | (ctx->GetU64(0))));
        ctx->SetU64(4, ctx->GetU64(4) << (int)((int)24));
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)(ctx->GetS32(9))));
        ctx->SetU64(3, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(2) + 0x8u));
        ctx->SetU64(2, ((ctx->GetU64(4) < (ctx->GetU64(3))) ? 1UL : 0UL));
        if (!(((ctx->GetU64(3)) == (ctx->GetU64(4))))) {
        // Entry value below 0xFFFF000000: only 0xFF00000000 (0xFF00 << 24) builds a key, using a
        // shift of 32. Any other value jumps straight to reading the count, with the key left at
        // the register 0 sum.
        if (((ctx->GetU64(2)) == (ctx->GetU64(0)))) {
        ctx->SetU64(2, ctx->GetU64(0) + (65280UL | (ctx->GetU64(0))));
        ctx->SetU64(2, ctx->GetU64(2) << (int)((int)24));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (((ctx->GetU64(3)) == (ctx->GetU64(2)))) goto L_0x00470DC0;
        ctx->SetS32(9, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(11) + 0x64u)));
        goto L_0x00470DF4;
        }
        // Entry value above the marker: -1 shifted right logically by 24 gives 0xFFFFFFFFFF. Only
        // an exact match builds a key, with the shift count taken from register 6 as set on the
        // next line.
        ctx->SetS32(2, unchecked((int)((int)-1)));
        ctx->SetU64(2, ctx->GetU64(2) >> (int)((int)24));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (((ctx->GetU64(3)) != (ctx->GetU64(2)))) goto L_0x00470DE0;
        goto L_0x00470DD0;
        }
        // An entry value equal to 0xFFFF000000 shifts the saved register 6 value left by 24.
        ctx->SetS32(6, unchecked((int)((int)24)));
        goto L_0x00470DD0;
        L_0x00470DC0:;
        ctx->SetS32(6, unchecked((int)((int)32)));
        L_0x00470DD0:;
        ctx->SetS32(2, (ctx->GetS32(13)) + unchecked((int)((int)18952)));
        // The key is the entry's +0 dword ORed with the saved value shifted by the chosen amount;
        // & 0x3F keeps the count within 0..63. Example: entry+0 = 0x10, saved value 5 and shift 24
        // give 0x5000010.
        ctx->SetU64(4, ctx->GetU64(14) << (int)((int)(ctx->GetU32(6)&0x3F)));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(9))) + (ctx->GetS32(2)));
        ctx->SetU64(3, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(2)));
        ctx->SetU64(3, (ctx->GetU64(3)) | (ctx->GetU64(4)));
        }
        // Only paths that fall through here copy register 3 into the key; the two jumps past this
        // line leave register 6 as it was set on their own path.
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        L_0x00470DE0:;
        // Register 9 now holds the slot count, replacing the table offset used above.
        ctx->SetS32(9, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(11) + 0x64u)));
        L_0x00470DF4:;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // A count of zero or less skips the search, so slot index 0 is used.
        if (!((((ctx->GetS64(9)) <= 0L)))) {
        // Slot 0 is checked before the loop, so the loop starts at index 1. A hit here keeps index
        // 0 and takes its +0x10 word.
        ctx->SetU64(2, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(10)));
        if (!(((ctx->GetU64(6)) == (ctx->GetU64(2))))) {
        ctx->SetS32(4, (int)((int)(((ctx->GetS32(4))) + unchecked(((int)1)))));
        } else {
        ctx->SetS32(12, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(10) + 0x10u)));
        goto L_0x00470E9C;
        }
        // Slots are 32 bytes. The loop ends on a matching key, with the index in register 4 and
        // the slot address in register 2, or when the index reaches the count. Example: count 3
        // with no match tries indexes 1 and 2, then exits with 3, the next free slot.
        do {
        ctx->SetU64(2, ((ctx->GetS64(4)) < (ctx->GetS64(9)) ? 1UL : 0UL));
        if (((ctx->GetU64(2)) == (ctx->GetU64(0)))) goto L_0x00470E9C;
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(4)))*unchecked((uint)(int)((int)32))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(10))) + (ctx->GetS32(2)));
        ctx->SetU64(3, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(2)));
        if (((ctx->GetU64(6)) == (ctx->GetU64(3)))) break;
        ctx->SetS32(4, (int)((int)(((ctx->GetS32(4))) + unchecked(((int)1)))));
        } while (true);
        ctx->SetS32(12, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 0x10u)));
        }
        L_0x00470E9C:;
        // A slot is written only for an index below 64, whether the index came from a match or
        // from the end of the search. For 64 or more, only the result is returned.
        ctx->SetU64(2, ((ctx->GetS64(4)) < (64L) ? 1UL : 0UL));
        ctx->SetS32(3, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(4)))*unchecked((uint)(int)((int)32))))));
        if (!(((ctx->GetU64(2)) == (ctx->GetU64(0))))) {
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(5)))*unchecked((uint)(int)((int)16))))));
        ctx->SetS32(4, unchecked(0x4A0000));
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3))) + (ctx->GetS32(10)));
        ctx->SetS32(4, (ctx->GetS32(4)) + unchecked((int)((int)18952)));
        // Slot layout: +0 key, +8 the table entry's +8 dword, +0x10 register 7, +0x14 register 8,
        // +0x18 register 28.
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(3), ctx->GetU64(6));
        ctx->SetS32(4, (ctx->GetS32(4)) + unchecked((int)(ctx->GetS32(2))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(3) + 0x10u, ctx->GetU32(7));
        ctx->SetU64(2, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(4) + 0x8u));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(3) + 0x14u, ctx->GetU32(8));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(3) + 0x8u, ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(28) + ctx->GetU64(0));
        // The count is reloaded from the header and incremented on every write, including when the
        // index came from a match.
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(11) + 0x64u)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(3) + 0x18u, ctx->GetU32(4));
        ctx->SetS32(2, (int)((int)(((ctx->GetS32(2))) + unchecked(((int)1)))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(11) + 0x64u, ctx->GetU32(2));
        }
        ctx->SetU64(2, ctx->GetU64(12) + ctx->GetU64(0));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves register 4 into register 5, loads 0x508B10 (0x510000 - 29936) into register 4, and
    /// jumps to sub_00484B68. It neither changes register 31 nor calls OnReturn, so sub_00484B68
    /// returns directly to this routine's caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00470EA8(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x470EA8, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked(0x510000));
        ctx->SetS32(4, (ctx->GetS32(4)) + unchecked((int)((int)-29936)));
        sub_00484B68(ctx, ram);
    }
    /// <summary>
    /// Calls sub_004894F0, then sets bit 16 of the word at 0x1000F520 and writes it to 0x1000F590,
    /// stores register 0 at 0x1000B000 and 0x1000B400, and clears bit 16 of a fresh read into
    /// 0x1000F590. It calls sub_00489540 only if register 2 came back nonzero, then stores register
    /// 0 at 0x1000B020 and 0x1000B420 and 0x40000000 at 0x10002010.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00470EB8(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x470EB8, ctx, ram)) return;
        // The 16-byte frame holds only the return address, which must be saved before register 31
        // is overwritten for the call.
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)((int)-16)));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x470EC8));
        sub_004894F0(ctx, ram);
        ctx->SetS32(7, unchecked(0x10000000));
        ctx->SetS32(4, unchecked(0x10000));
        // ORing in the low half gives 0x1000F520 (62752 = 0xF520); every address below is built
        // the same way.
        ctx->SetU64(7, (ctx->GetU64(7)) | (62752UL | (ctx->GetU64(0))));
        ctx->SetS32(8, unchecked(0x10000000));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(7))));
        ctx->SetU64(8, (ctx->GetU64(8)) | (62864UL | (ctx->GetU64(0))));
        ctx->SetS32(5, unchecked(0x10000000));
        ctx->SetS32(6, unchecked(0x10000000));
        ctx->SetU64(3, (ctx->GetU64(3)) | (ctx->GetU64(4)));
        ctx->SetU64(5, (ctx->GetU64(5)) | (45056UL | (ctx->GetU64(0))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(8), ctx->GetU32(3));
        ctx->SetU64(6, (ctx->GetU64(6)) | (46080UL | (ctx->GetU64(0))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5), ctx->GetU32(0));
        // -131072 is 0xFFFE0000; ORing in 0xFFFF gives a mask with every bit set except bit 16.
        ctx->SetS32(4, unchecked((int)((int)-131072)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(6), ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(4)) | (65535UL | (ctx->GetU64(0))));
        // 0x1000F520 is read again, so the mask applies to the word as it is after the stores in
        // between, not the earlier read.
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(7))));
        ctx->SetU64(3, (ctx->GetU64(3)) & (ctx->GetU64(4)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(8), ctx->GetU32(3));
        // The test must come before the next line, which reuses register 2 as an address base; it
        // uses register 2 as sub_004894F0 left it.
        bool isZero = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->SetS32(2, unchecked(0x10000000));
        if (!isZero) {
        ctx->SetU64(31, unchecked(0x470F24));
        sub_00489540(ctx, ram);
        // Register 2 is set again after the call so both paths continue with the same address
        // base.
        ctx->SetS32(2, unchecked(0x10000000));
        }
        ctx->SetS32(4, unchecked(0x10000000));
        ctx->SetU64(2, (ctx->GetU64(2)) | (45088UL | (ctx->GetU64(0))));
        ctx->SetU64(4, (ctx->GetU64(4)) | (46112UL | (ctx->GetU64(0))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(3, unchecked(0x10000000));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetU64(3, (ctx->GetU64(3)) | (8208UL | (ctx->GetU64(0))));
        ctx->SetS32(2, unchecked(0x40000000));
        // Register 31 is restored before the frame is released.
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x0u));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(29, (int)((int)(((ctx->GetS32(29))) + unchecked(((int)16)))));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Keeps the object from register 4 in register 16 and passes it, with address 0x508AF0, to
    /// sub_00471020. It then calls sub_0046CC78 twice with the object's +0x868 word and a stack
    /// record whose first word is 2, then 3, writing 0x40000000 to 0x10002010 between the calls.
    /// Finally it repeats the bit-16 sequence of sub_00470EB8, without the stores to 0x1000B400 and
    /// 0x1000B420.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00470F58(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x470F58, ctx, ram)) return;
        // Register 16 is saved at +0x20 because it carries the object across all the calls; the
        // record for sub_0046CC78 sits at the frame base.
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)((int)-64)));
        ctx->SetS32(5, unchecked(0x510000));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(16));
        ctx->SetS32(5, (ctx->GetS32(5)) + unchecked((int)((int)-29968)));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x470F74));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00471020(ctx, ram);
        // Only word 0 of the record is set, to 2; the other words keep whatever the frame held.
        ctx->SetS32(2, unchecked((int)((int)2)));
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 0x868u)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(2));
        ctx->SetU64(31, unchecked(0x470F88));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0046CC78(ctx, ram);
        ctx->SetS32(3, unchecked(0x10000000));
        ctx->SetS32(5, unchecked(0x40000000));
        ctx->SetU64(3, (ctx->GetU64(3)) | (8208UL | (ctx->GetU64(0))));
        // The +0x868 word is read again through register 16, the saved object pointer, rather than
        // from register 4.
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 0x868u)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(3), ctx->GetU32(5));
        ctx->SetS32(2, unchecked((int)((int)3)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(2));
        ctx->SetU64(31, unchecked(0x470FAC));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0046CC78(ctx, ram);
        ctx->SetU64(31, unchecked(0x470FB4));
        sub_004894F0(ctx, ram);
        ctx->SetS32(6, unchecked(0x10000000));
        ctx->SetS32(7, unchecked(0x10000000));
        ctx->SetU64(6, (ctx->GetU64(6)) | (62752UL | (ctx->GetU64(0))));
        ctx->SetS32(8, unchecked(0x10000));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        ctx->SetU64(7, (ctx->GetU64(7)) | (62864UL | (ctx->GetU64(0))));
        ctx->SetS32(4, unchecked(0x10000000));
        ctx->SetS32(5, unchecked((int)((int)-131072)));
        ctx->SetU64(3, (ctx->GetU64(3)) | (ctx->GetU64(8)));
        ctx->SetU64(4, (ctx->GetU64(4)) | (45056UL | (ctx->GetU64(0))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(7), ctx->GetU32(3));
        ctx->SetU64(5, (ctx->GetU64(5)) | (65535UL | (ctx->GetU64(0))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        ctx->SetU64(3, (ctx->GetU64(3)) & (ctx->GetU64(5)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(7), ctx->GetU32(3));
        // The test uses register 2 as sub_004894F0 returned it and must precede the reuse of
        // register 2 on the next line.
        bool isZero = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->SetS32(2, unchecked(0x10000000));
        if (!isZero) {
        ctx->SetU64(31, unchecked(0x471004));
        sub_00489540(ctx, ram);
        ctx->SetS32(2, unchecked(0x10000000));
        }
        // Register 31 and register 16 are restored from the frame before it is released.
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(2, (ctx->GetU64(2)) | (45088UL | (ctx->GetU64(0))));
        ctx->SetU64(16, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x20u));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(29, (int)((int)(((ctx->GetS32(29))) + unchecked(((int)64)))));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Given an object in register 4 and a value in register 5, it checks that the object's +0x868
    /// word, the object pointer and the object's +0xC word all differ from register 0. If so, it
    /// builds an 8-byte stack record (word 0 = register 0, word 4 = register 5) and passes the
    /// +0x868 word and the record's address to sub_0046CC78. Otherwise it passes register 5 to
    /// sub_00470EA8 as that routine's register 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00471020(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x471020, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)((int)-32)));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // The +0x868 word is read before the object pointer itself is tested.
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0x868u)));
        if (!(((ctx->GetU64(3)) == (ctx->GetU64(0)))) && !(((ctx->GetU64(4)) == (ctx->GetU64(0))))) {
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0xCu)));
        // Register 4 switches to the +0x868 word early; the fallback path sets register 4 again
        // from register 5, so this move has no effect there.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!(((ctx->GetU64(2)) == (ctx->GetU64(0))))) {
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(5));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(0));
        ctx->SetU64(31, unchecked(0x471058));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0046CC78(ctx, ram);
        // Register 31 is restored here because this path skips the fallback's restore.
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x10u));
        goto L_0x004710B4;
        }
        }
        // sub_00470EA8 moves this value into register 5, so sub_00484B68 receives the original
        // register 5 in register 5 and 0x508B10 in register 4.
        ctx->SetU64(31, unchecked(0x471068));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00470EA8(ctx, ram);
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x10u));
        L_0x004710B4:;
        ctx->SetS32(29, (int)((int)(((ctx->GetS32(29))) + unchecked(((int)32)))));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Shifts incoming registers 5 and 6 into registers 6 and 7, then passes a 0x100-byte buffer at
    /// the frame base, and that size, to sub_00484B20. It then passes the saved register 4 and the
    /// buffer's address to sub_00471020. The buffer lies inside this frame, so it stays valid only
    /// until this routine returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00471078(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x471078, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)((int)-288)));
        // Register 6 is copied to register 7 before register 5 overwrites register 6; the reverse
        // order would lose the original register 6.
        ctx->SetU64(7, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        // Register 16 is saved at +0x100, directly after the buffer at +0..+0xFF, and register 31
        // at +0x110.
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 0x100u, ctx->GetU64(16));
        ctx->SetU64(6, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        // Register 16 keeps the first argument across the call to sub_00484B20.
        ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(0x100));
        Core.Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + 0x110u, ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x47109C));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00484B20(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        ctx->SetU64(31, unchecked(0x4710A8));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00471020(ctx, ram);
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x110u));
        ctx->SetU64(16, Core.Ps2Memory.Read64(ctx,ram, ctx->GetU32(29) + 0x100u));
        ctx->SetS32(29, (int)((int)(((ctx->GetS32(29))) + unchecked(((int)288)))));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads a base point from register 6 (x at +0, y at +4) and lengths from registers 7 and 8,
    /// and writes coordinates to the array at register 5. When the object's +0x184 word is 3, it
    /// writes two points offset by half and three-halves of each length, with their order chosen by
    /// the +0x188 word. Any other mode writes one point offset by half of each length, with y
    /// lowered by 1 in mode 1 and raised by 1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_004710C0(Core.CpuContext* ctx, byte* ram)
    {
        if (Core.RuntimeDispatcher.CheckEntry(0x4710C0, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0x184u)));
        ctx->SetS32(2, unchecked((int)((int)3)));
        if (((ctx->GetU64(3)) == (ctx->GetU64(2)))) {
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0x188u)));
        if (((ctx->GetU64(2)) == (ctx->GetU64(0)))) {
        // When +0x188 equals register 0, the first point uses three-halves offsets; register 2
        // starts at twice the x length.
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(7)))*unchecked((uint)(int)((int)2))))));
        goto L_0x0047126C;
        }
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        // Halving rounds up for positive lengths ((x + 1) >> 1, so 5 gives 3). Otherwise it uses a
        // plain arithmetic shift, so 0 gives 0 and -5 gives -3.
        if ((ctx->GetS64(7)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(7)) + unchecked((int)((int)1)));
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        } else {
        ctx->SetS32(2, (ctx->GetS32(7)) >> (int)((int)1));
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0x4u)));
        if ((ctx->GetS64(8)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(8)) + unchecked((int)((int)1)));
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        } else {
        ctx->SetS32(2, (ctx->GetS32(8)) >> (int)((int)1));
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        // The first point's y is one below base y plus half of register 8.
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)-1)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(2));
        // Three-halves offset: 3 * length, plus 1 when positive, shifted right once. Length 5
        // gives (15 + 1) >> 1 = 8; length -5 gives -15 >> 1 = -8.
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(7)))*unchecked((uint)(int)((int)2))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(7))));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        if ((ctx->GetS64(7)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)1)));
        }
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x8u, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(8)))*unchecked((uint)(int)((int)2))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(8))));
        // Register 6 is overwritten with base y, so the base pointer is not available after this
        // read.
        ctx->SetS32(6, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0x4u)));
        if ((ctx->GetS64(8)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)1)));
        }
        // Shared tail: shift, add base y and 1, and store the second point's y at +0xC.
        L_0x00471214:;
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        L_0x00471218:;
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(6))));
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)1)));
        // Example: base (100, 50), lengths 10 and 4, nonzero +0x188 give 105, 51, 115, 57.
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0xCu, ctx->GetU32(2));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // Swapped order: with the same inputs the words are 115, 55, 105, 53.
        L_0x0047126C:;
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(7))));
        if ((ctx->GetS64(7)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)1)));
        }
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)((uint)(int)((int)unchecked((uint)(int)(ctx->GetU32(8)))*unchecked((uint)(int)((int)2))))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(8))));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0x4u)));
        if ((ctx->GetS64(8)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)1)));
        }
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)((int)-1)));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        if ((ctx->GetS64(7)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(7)) + unchecked((int)((int)1)));
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        } else {
        ctx->SetS32(2, (ctx->GetS32(7)) >> (int)((int)1));
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x8u, ctx->GetU32(2));
        ctx->SetS32(6, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0x4u)));
        // The second point's y reuses the shared tail: a positive length enters before the shift,
        // and an already-shifted value enters after it.
        if ((ctx->GetS64(8)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(8)) + unchecked((int)((int)1)));
        goto L_0x00471214;
        }
        ctx->SetS32(2, (ctx->GetS32(8)) >> (int)((int)1));
        goto L_0x00471218;
        }
        // Modes other than 3 write only words +0 and +4.
        ctx->SetS32(3, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6))));
        if ((ctx->GetS64(7)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(7)) + unchecked((int)((int)1)));
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        } else {
        ctx->SetS32(2, (ctx->GetS32(7)) >> (int)((int)1));
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(3))));
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(6, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0x4u)));
        if ((ctx->GetS64(8)) > 0L) {
        ctx->SetS32(2, (ctx->GetS32(8)) + unchecked((int)((int)1)));
        ctx->SetS32(2, (ctx->GetS32(2)) >> (int)((int)1));
        } else {
        ctx->SetS32(2, (ctx->GetS32(8)) >> (int)((int)1));
        }
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(2))) + unchecked((int)(ctx->GetS32(6))));
        // The y word is stored unadjusted and then overwritten below.
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(6));
        // Register 3 holds 1 for the mode compare: mode 1 stores y - 1, and any other mode stores
        // y + 1. Example: base y 50 with length 4 gives 51 in mode 1 and 53 in mode 0.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 0x184u)));
        if (((ctx->GetU64(2)) != (ctx->GetU64(3)))) {
        ctx->SetS32(2, (ctx->GetS32(6)) + unchecked((int)((int)1)));
        } else {
        ctx->SetS32(2, (ctx->GetS32(6)) + unchecked((int)((int)-1)));
        }
        Core.Ps2Memory.Write32(ctx,ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(2));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
