/*
 * Runs one MIPS routine against a CpuContext register file and a guest RAM byte array. It takes an
 * owner object in $4 and an item in $5, and leaves its result in $2. It asks sub_0024D5B8 for a
 * handler object for the item, then makes two calls through that object's table of
 * adjustment/address pairs; a null handler gives 0, and a nonzero first answer hands the job to
 * sub_001AE0E8. Otherwise it scans a circular table of twelve 64-byte slots at owner+540, whose
 * live range runs from the index at +768 to the index at +772. From those scans it decides whether
 * to set bit 4 in the item's flag word at +52 or return 0, and most remaining paths end in
 * sub_001A6788. Registers $16–$23, $30 and $31 are kept in a 192-byte stack frame and restored
 * before OnReturn.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    /// <summary>
    /// The owner pointer from $4 is kept at $29+0 and the item pointer from $5 is kept in $22; the
    /// result is left in $2. Every path except the CheckEntry exit falls through to the shared
    /// epilogue at the end.
    /// </summary>
    public static unsafe void sub_001AE2E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once, before $29 moves or any
        // register is saved, so the epilogue must not run on that path.
        if (RuntimeDispatcher.CheckEntry(0x001AE2E0, ctx, ram)) return;
    // Opens a 192-byte frame. Offsets 0, 4, 8 and 16 hold locals, 32 holds $31, and 48 to 176 hold
    // the saved registers. The same 192 is added back at the end.
    ctx->SetS32(29, ctx->GetS32(29) + -192);    // 0x001AE2E0: addiu $29, $29, -0xC0
    // Saved registers are stored as full 128-bit values, so their upper halves come back unchanged
    // in the epilogue.
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));            // 0x001AE2E4: sq $22, 0x50($29)
    // $22 holds the item pointer for the whole routine; its old value was stored first because the
    // epilogue must restore it.
    ctx->SetU64(22, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));    // 0x001AE2E8: daddu $22, $5, $0
    // The owner pointer is not kept in a register; every later use reloads it from $29+0.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU64(4));                 // 0x001AE2EC: sw $4, 0x0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));           // 0x001AE2F0: sq $16, 0xB0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));           // 0x001AE2F4: sq $17, 0xA0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));           // 0x001AE2F8: sq $18, 0x90($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));           // 0x001AE2FC: sq $19, 0x80($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));           // 0x001AE300: sq $20, 0x70($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));            // 0x001AE304: sq $21, 0x60($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(23));            // 0x001AE308: sq $23, 0x40($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(30));            // 0x001AE30C: sq $30, 0x30($29)
    // $31 is saved because each call below overwrites it with its own return address.
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ulong)(ctx->GetU64(31)));              // 0x001AE310: sd $31, 0x20($29)
    // $31 is set to the address following the call pair before each call, matching the commented
    // jal.
    ctx->SetU64(31, (ulong)(0x001AE31Cu));    // 0x001AE314: jal 0x24D5B8
    ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));    // 0x001AE318: daddu $4, $22, $0
    // A zero result in $2 means no handler object, and the routine then returns 0.
    sub_0024D5B8(ctx, ram);
    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));    // 0x001AE31C: daddu $16, $2, $0
    bool resultIsNull = ctx->GetU64(16) == ctx->GetU64(0);
    // $2 is zeroed before the test so that the null path returns 0 without further work.
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    if (!resultIsNull) {
        // The first word of the handler object is read as a table address; the call pairs used
        // below sit at offsets 88/92 and 104/108 in that table.
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        // A signed 16-bit adjustment is added to the handler pointer to form $4 for the call, and
        // the word at +92 is the target address. For example, object 0x1000 with adjustment -8
        // passes 0xFF8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 88)));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 92)));
        {uint t = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0x001AE33Cu));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // t captures the target before $4 is rebuilt, and CallIndirect then runs the routine at
        // that address with the current registers.
        RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // A nonzero answer passes the owner and the item to sub_001AE0E8, and its $2 becomes this
        // routine's result.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetU64(31, (ulong)(0x001AE350u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            sub_001AE0E8(ctx, ram);
        } else {
            // Second call through the same table, this time using the pair at offsets 104 and 108.
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104)));
            // $18 points at the slot table inside the owner. It is a saved register, so it
            // survives all the calls below.
            ctx->SetS32(18, (int)(ctx->GetS32(2) + 540));
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108)));
            {uint t = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, (ulong)(0x001AE370u));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t, ctx, ram); }
            // done marks the paths that return 0 early; once it is set, the flag work and the
            // final call are skipped.
            bool done = false;
            // The newest slot is compared with the item only when the second call returns 0; a
            // nonzero answer goes straight to the flag work.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                // The live count is the end index at +772 minus the start index at +768; slot
                // positions come from the remainder mod 12 below.
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
                bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(2) + -1));
                if (!countIsZero) {
                    // The divisor is 12, the number of slots. The Break guard on a zero divisor
                    // cannot fire, since the constant is set just above.
                    ctx->SetS32(3, 12);
                    // The newest slot is at start + count - 1. For example, start 10 and count 5
                    // give 14, which is slot 14 mod 12 = 2.
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        RuntimeDispatcher.Break(ctx, ram, 0x07);
                    }
                    {
                    uint num = (uint)ctx->GetU32(4);
                    uint den = (uint)ctx->GetU32(3);
                    // Unsigned division; only the remainder in HI is used.
                    if (den == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num; }
                    else { ctx->LO = (ulong)(int)(num / den); ctx->HI = (ulong)(int)(num % den); }
                    }
                    ctx->SetU64(2, (ulong)ctx->HI);
                    // Each slot is 64 bytes, so the remainder is shifted left by 6; slot 2 lands
                    // at offset 128 from $18.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                    ctx->SetS32(17, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
                    ctx->SetU64(31, (ulong)(0x001AE3B4u));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0024D730(ctx, ram);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(0x001AE3C0u));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    // sub_0024D730 runs on the newest slot and then on the item. The first result
                    // is held in $16 so that the second call cannot overwrite it.
                    sub_0024D730(ctx, ram);
                    // If both results match and the words at +20 of the slot and the item are
                    // equal, the routine returns 0 without touching the flags.
                    if (ctx->GetU64(16) == ctx->GetU64(2)) {
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 20)));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            done = true;
                        }
                    }
                }
            }
            if (!done) {
                // The item's +40 word is saved at $29+4 before sub_0024D610 runs. The later scans
                // compare each slot's +40 word against this saved value.
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 40)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(0x001AE3F0u));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)ctx->GetU64(2));
                sub_0024D610(ctx, ram);
                // $29+8 is a local flag. It is cleared here and set to 1 when the item's flags
                // have bit 1, 5 or 15 set; for example, 0x22 sets it through bit 1.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)ctx->GetU64(0));
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                bool skipStore = false;
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) >> 5));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(ctx->GetS32(3) >> 15));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                        // skipStore holds only when all three bits are clear, which leaves the
                        // local flag at 0.
                        skipStore = ctx->GetU64(2) == ctx->GetU64(0);
                    }
                }
                ctx->SetS32(3, 1);
                if (!skipStore) {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)ctx->GetU64(3));
                }
                // Flags are read again from memory. The three calls below run only when bits 1 and
                // 6 are both set.
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                // The shift by 6 happens before the bit 1 test, so $2 is ready for the bit 6 check
                // inside.
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 6));
                if (!bit1Clear) {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetU64(31, (ulong)(0x001AE454u));
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                        sub_001DCBA0(ctx, ram);
                        ctx->SetU64(31, (ulong)(0x001AE45Cu));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        // sub_001DCBA0 gets the owner, its result goes to sub_0024D628, and that
                        // result is passed as $5, with the item as $4, to sub_0024D6F0.
                        sub_0024D628(ctx, ram);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(0x001AE468u));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        sub_0024D6F0(ctx, ram);
                    }
                }
                // First scan: $17 is the position, $20 the last recorded group value and $30 the
                // number of group changes, all starting at 0.
                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                // Signed test: a count of zero or below skips the scan and leaves $30 at 0.
                bool countNotPositive = ctx->GetS64(2) <= 0L;
                ctx->SetU64(30, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!countNotPositive) {
                    ctx->SetS32(19, 12);
                    do {
                        // The start index is reloaded each pass and the bound is recomputed at the
                        // end, so the scan follows the range as it stands after each call.
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                        if (ctx->GetU64(19) == ctx->GetU64(0)) {
                            RuntimeDispatcher.Break(ctx, ram, 0x07);
                        }
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                        {
                        uint num = (uint)ctx->GetU32(2);
                        uint den = (uint)ctx->GetU32(19);
                        if (den == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num; }
                        else { ctx->LO = (ulong)(int)(num / den); ctx->HI = (ulong)(int)(num % den); }
                        }
                        ctx->SetU64(3, (ulong)ctx->HI);
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 6));
                        // Slot address for the current position is table + ((start + $17) mod 12)
                        // * 64.
                        ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(3)));
                        ctx->SetU64(31, (ulong)(0x001AE4B4u));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        // sub_001DC4D8 is called with the slot table and the current slot; a zero
                        // result leaves the slot out of the grouping.
                        sub_001DC4D8(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                        } else {
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 48)));
                            // The last recorded value is compared with the whole 32-bit word at
                            // +48, but only the word's low 16 bits, sign-extended, are recorded.
                            // With values 3, 3, 5 in passing slots, $30 ends at 2.
                            bool sameGroup = ctx->GetU64(20) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                            if (!sameGroup) {
                                ctx->SetS32(30, (int)(ctx->GetS32(30) + 1));
                                ctx->SetS32(20, (int)(ctx->GetS32(2) >> 16));
                            }
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                        }
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                        // The loop continues while the position is below the current count,
                        // compared as signed values.
                        ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(3) ? 1 : 0));
                    } while (ctx->GetU64(3) != ctx->GetU64(0));
                }
                // Fewer than 8 group changes skips the second scan and goes straight to the bit-15
                // test, with the item's flags in $2.
                ctx->SetU64(2, (ulong)(ctx->GetS64(30) < 8L ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                } else {
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                    // $5 is the decision to set bit 4. It stays 1 when the local flag at $29+8 is
                    // set; otherwise the second scan decides it.
                    ctx->SetS32(5, 1);
                    if (!flagSet) {
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1336)));
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                        if (ctx->GetU64(2) == 0ul) {
                            // The second scan starts at position 1 when the owner's word at +1336
                            // is nonzero, otherwise at 0.
                            ctx->SetU64(19, ctx->GetU64(0));
                        }
                        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));
                        // Unsigned compare of the starting position with the slot count; an empty
                        // range leaves the counter $23 at 0.
                        ctx->SetU64(3, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                        bool noneInRange = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(23, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!noneInRange) {
                            // $20 now holds a copy of the slot-table pointer and $21 the divisor
                            // 12; the first scan's group value is no longer needed.
                            ctx->SetU64(20, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetS32(21, 12);
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 768)));
                            while (true) {
                                if (ctx->GetU64(21) == ctx->GetU64(0)) {
                                    RuntimeDispatcher.Break(ctx, ram, 0x07);
                                }
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
                                {
                                uint num = (uint)ctx->GetU32(3);
                                uint den = (uint)ctx->GetU32(21);
                                if (den == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num; }
                                else { ctx->LO = (ulong)(int)(num / den); ctx->HI = (ulong)(int)(num % den); }
                                }
                                ctx->SetU64(2, (ulong)ctx->HI);
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                                ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
                                // A slot counts only if all four tests pass: its +40 word is below
                                // the saved +40 word (signed), its bit 10 is clear, sub_0024D730
                                // returns nonzero for it, and its bit 4 is clear.
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                    ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 772)));
                                } else {
                                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 10));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 772)));
                                    } else {
                                        // $5 is stored at $29+16 around the call so the decision
                                        // value survives, and it is read back right after.
                                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(5));
                                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                        ctx->SetU64(31, (ulong)(0x001AE58Cu));
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                        sub_0024D730(ctx, ram);
                                        bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                                        if (!noOwner) {
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
                                            ctx->SetS32(17, 1);
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                                            if (ctx->GetU64(2) != 0ul) {
                                                ctx->SetU64(17, ctx->GetU64(0));
                                            }
                                        }
                                        bool noMatch = ctx->GetU64(17) == ctx->GetU64(0);
                                        ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                        if (!noMatch) {
                                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                                            // A passing slot with flag bit 1 set counts only if it
                                            // is the oldest live slot, the one at start mod 12;
                                            // with an empty range it never counts.
                                            bool entryBit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                            if (!entryBit1Clear) {
                                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                                                if (ctx->GetU64(2) != ctx->GetU64(3)) {
                                                    {
                                                    uint num = (uint)ctx->GetU32(3);
                                                    uint den = (uint)ctx->GetU32(21);
                                                    if (den == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num; }
                                                    else { ctx->LO = (ulong)(int)(num / den); ctx->HI = (ulong)(int)(num % den); }
                                                    }
                                                    // Here the zero-divisor guard comes after the
                                                    // division. $21 is 12, so neither the guard nor the
                                                    // zero branch fires.
                                                    if (ctx->GetU64(21) == ctx->GetU64(0)) {
                                                        RuntimeDispatcher.Break(ctx, ram, 0x07);
                                                    }
                                                    ctx->SetU64(2, (ulong)ctx->HI);
                                                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                                                    ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
                                                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) ^ ctx->GetU64(2)));
                                                    if (ctx->GetU64(2) != 0ul) {
                                                        ctx->SetU64(17, ctx->GetU64(0));
                                                    }
                                                    ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                                } else {
                                                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                                }
                                            }
                                        }
                                        // $23 is incremented only when $3 is nonzero, that is,
                                        // when the slot passed every test above.
                                        ctx->SetS32(2, (int)(ctx->GetS32(23) + 1));
                                        if (ctx->GetU64(3) != 0ul) {
                                            ctx->SetU64(23, ctx->GetU64(2));
                                        }
                                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 772)));
                                    }
                                }
                                // The position advances on every pass, and the loop ends when it
                                // reaches the recomputed count, compared unsigned.
                                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 768)));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                                ctx->SetU64(3, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                    break;
                                }
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 768)));
                            }
                        }
                        // Bit 4 is set only when group changes minus counted slots exceed 7. For
                        // example, 10 and 2 give 8, which keeps $5 at 1, while 9 and 2 give 7 and
                        // clear it.
                        ctx->SetS32(3, (int)(ctx->GetS32(30) - ctx->GetS32(23)));
                        ctx->SetS32(2, 7);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                        if (ctx->GetU64(2) == 0ul) {
                            ctx->SetU64(5, ctx->GetU64(0));
                        }
                    }
                    // With $5 cleared, the item's flags go straight to the bit-15 test.
                    if (ctx->GetU64(5) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                    } else {
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                        ctx->SetS32(2, (int)(ctx->GetS32(3) >> 10));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                        bool bit10Clear = ctx->GetU64(2) == ctx->GetU64(0);
                        // flags | 16 is computed first but written only when bit 10 is set; with
                        // bit 10 clear, the routine returns 0.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) | 16));
                        if (bit10Clear) {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            done = true;
                        } else {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 52), (uint)ctx->GetU64(2));
                            // Flags are read back after the write, so the bit-15 test below sees
                            // bit 4 included.
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                        }
                    }
                }
            }
            // Every path reaching here has the item's flags in $2 and ends in sub_001A6788 with $4
            // as the slot table and $5 as the item. The branches below differ only in $6 and in
            // the work done first.
            if (!done) {
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 15));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                bool flagBit15Clear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                if (!flagBit15Clear) {
                    // With flag bit 15 set, the third argument is 0 and no scan runs.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                } else {
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    bool storedFlagZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    if (!storedFlagZero) {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1336)));
                        // The third argument is 1 when the owner's word at +1336 is nonzero, else
                        // 0.
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) < ctx->GetU64(6) ? 1 : 0));
                    } else {
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1336)));
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                        // As in the second scan, the start position is 1 when the word at +1336 is
                        // nonzero.
                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(3) ? 1 : 0));
                        bool rangeEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                        // $20 holds a fixed base, used after the scan to read the words at +9028
                        // and +9032.
                        ctx->SetS32(20, 4784128);
                        if (!rangeEmpty) {
                            ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetS32(19, 12);
                            do {
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 768)));
                                if (ctx->GetU64(19) == ctx->GetU64(0)) {
                                    RuntimeDispatcher.Break(ctx, ram, 0x07);
                                }
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
                                {
                                uint num = (uint)ctx->GetU32(3);
                                uint den = (uint)ctx->GetU32(19);
                                if (den == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num; }
                                else { ctx->LO = (ulong)(int)(num / den); ctx->HI = (ulong)(int)(num % den); }
                                }
                                ctx->SetU64(2, (ulong)ctx->HI);
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                                ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                                // A slot whose +40 word is below the saved +40 word, with flag bit
                                // 10 clear, is passed to sub_001DD310 together with the owner.
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 40)));
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                                } else {
                                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 52)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 10));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                                    } else {
                                        ctx->SetU64(31, (ulong)(0x001AE708u));
                                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                        // On this path $17 is not advanced, so the same position
                                        // is examined again; the scan moves on only once the live
                                        // count drops to $17 or below.
                                        sub_001DD310(ctx, ram);
                                    }
                                }
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 772)));
                                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 768)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                // Unsigned compare against a count recomputed from the table on
                                // each pass.
                                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 9028)));
                        // A zero word at base+9028 skips this block; otherwise the block runs only
                        // when base+9032 holds the owner pointer saved at $29+0.
                        bool noGlobal = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, 4784128);
                        if (!noGlobal) {
                            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9032)));
                            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 6));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1));
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    ctx->SetU64(31, (ulong)(0x001AE760u));
                                    // When the item's flag bit 6 is set, the word from base+9028
                                    // goes to sub_0024D628, whose result goes to sub_0024D6F0 with
                                    // the item; $4 is then reloaded for the call below.
                                    sub_0024D628(ctx, ram);
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)(0x001AE76Cu));
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                                    sub_0024D6F0(ctx, ram);
                                    ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 9028)));
                                }
                                ctx->SetU64(31, (ulong)(0x001AE778u));
                                ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                                // sub_0024D270 receives the word at base+9028 and the item.
                                sub_0024D270(ctx, ram);
                            }
                        }
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 772)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 768)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        // Here the third argument is the current live slot count.
                        ctx->SetS32(6, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
                    }
                }
                ctx->SetU64(31, (ulong)(0x001AE794u));
                // The $2 left by this call becomes the routine's result.
                sub_001A6788(ctx, ram);
            }
        }
    }
    // Shared epilogue: restores the saved registers from the offsets they were stored at, frees
    // the 192-byte frame and returns to $31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetS32(29, ctx->GetS32(29) + 192);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
