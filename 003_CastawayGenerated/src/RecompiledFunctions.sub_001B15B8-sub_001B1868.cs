/*
 * Three routines work on a shared CpuContext register file and guest RAM. Arguments start in
 * register 4, and results come back in register 2. The first walks a ring of 64-byte slots behind
 * its argument object and counts value changes across the slots that a per-slot check accepts. It
 * returns 1 only when that count is nonzero and the head slot resolves through a pointer chain to
 * a constant built in register 22. The second maps an index below 35 through a table of jump
 * targets to a small code, or to -1. The third builds two 4-halfword stack buffers and writes
 * clamped differences against a caller array; when any difference is positive, it passes them to
 * an indirect callback and may set a flag in the object.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

    // Function: sub_001b15b8  [0x001B15B8, 0x001B1710) size=344
    public static unsafe void sub_001B15B8(CpuContext* ctx, byte* ram)
    {
        // Check dynamic stub fallback
        if (RuntimeDispatcher.CheckEntry(0x001B15B8u, ctx, ram)) return;

        // Opens a 144-byte frame. Registers 16–23 are saved as 128-bit values and register 31 as
        // 64 bits, so the nested calls below cannot disturb the caller's copies; the matching
        // reads at the end undo this in the same layout.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // Register 23 keeps the argument object across calls. Register 17 points at its
        // sub-structure at offset 540, whose words at 768 and 772 act as start and end counters of
        // the ring.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(23) + 540);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // Registers 18, 19 and 21 start at zero: 18 is the loop index, 19 counts value changes,
        // and 21 holds the last value seen. Register 0 reads as zero, so adding it is a plain copy
        // or clear.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Register 22 is assembled from two halves (high part here, low part OR-ed in below) and
        // is compared with a word near the end.
        ctx->SetS32(22, -1784020992);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
        // Pending count = end minus start. When it is zero or negative, the loop is skipped and
        // register 19 stays zero, which forces a zero result.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        var hc346 = ctx->GetS64(2) <= 0;
        ctx->SetU64(22, ctx->GetU64(22) | 35258u);
        if (!hc346) {
            // Register 20 holds the ring length 12, used as the divisor of every slot computation.
            ctx->SetS32(20, ctx->GetS32(0) + 12);
            do {
                // The start counter is re-read on every pass, and the loop condition re-reads both
                // counters, because the called check may change them.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
                // Guard ahead of the division; it fires only when the divisor register is zero,
                // which cannot happen here while register 20 holds 12.
                if (ctx->GetU64(20) == 0) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                var lhsDiv = ctx->GetU32(2);
                var rhsDiv = ctx->GetU32(20);
                // Mirrors the division unit: a zero divisor sets LO to all ones and HI to the
                // dividend instead of throwing. Only HI, the remainder, is used.
                if (rhsDiv == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)lhsDiv; }
                else { ctx->LO = (ulong)(long)(int)(lhsDiv / rhsDiv); ctx->HI = (ulong)(long)(int)(lhsDiv % rhsDiv); }
                ctx->SetU64(3, ctx->HI);
                // Slot offset = ((start + index) % 12) * 64. For example, start 10 and index 5
                // give 15 % 12 = 3, and 3 << 6 = 192, so register 16 = ring base + 192.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetU64(31, 1775164u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Called with the ring base in register 4 and the slot address in register 5. A
                // nonzero return in register 2 means the slot takes part in the count.
                sub_001DC4D8(ctx, ram);
                if (ctx->GetU64(2) == 0) {
                    // Both branches reload the end counter into register 3 for the loop test
                    // below.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                    // The full word at slot offset 48 is compared with the last stored value
                    // before the word is cut to its low half.
                    var hc626 = ctx->GetU64(21) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    if (!hc626) {
                        // On a difference, the change counter is bumped and the low 16 bits
                        // (sign-extended by the shift pair) become the new last value.
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        ctx->SetS32(21, ctx->GetS32(2) >> 16);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772));
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                // Continue while index < end − start, using the freshly read counters.
                ctx->SetU64(3, ctx->GetS64(18) < ctx->GetS64(3) ? 1UL : 0UL);
            } while (unchecked(ctx->GetU64(3) != 0));
        }
        var keepResult = false;
        // With no recorded changes, the whole head-slot check is skipped and the result is cleared
        // below.
        var hc1044 = ctx->GetU64(19) == 0;
        ctx->SetS32(16, ctx->GetS32(23) + 540);
        if (!hc1044) {
            // Register 17 is reused as the divisor 12, because the ring pointer is no longer
            // needed.
            ctx->SetS32(17, ctx->GetS32(0) + 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
            if (ctx->GetU64(17) == 0) RuntimeDispatcher.Break(ctx, ram, 7);
            var lhsDiv = ctx->GetU32(2);
            var rhsDiv = ctx->GetU32(17);
            if (rhsDiv == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)lhsDiv; }
            else { ctx->LO = (ulong)(long)(int)(lhsDiv / rhsDiv); ctx->HI = (ulong)(long)(int)(lhsDiv % rhsDiv); }
            // Same remainder-times-64 formula with index 0, which yields the head slot at the
            // start counter.
            ctx->SetU64(4, ctx->HI);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 6);
            ctx->SetU64(31, 1775264u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // The first call's return serves only as a yes/no test; the same slot is then resolved
            // a second time to obtain a pointer.
            sub_0024D720(ctx, ram);
            var hc1242 = ctx->GetU64(2) == 0;
            ctx->SetS32(2, ctx->GetS32(0) + 12);
            if (!hc1242) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
                if (ctx->GetU64(2) == 0) RuntimeDispatcher.Break(ctx, ram, 7);
                var lhsDiv2 = ctx->GetU32(3);
                var rhsDiv2 = ctx->GetU32(17);
                if (rhsDiv2 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)lhsDiv2; }
                else { ctx->LO = (ulong)(long)(int)(lhsDiv2 / rhsDiv2); ctx->HI = (ulong)(long)(int)(lhsDiv2 % rhsDiv2); }
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)ctx->GetU32(4) << 6);
                ctx->SetU64(31, 1775304u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // This call's return in register 2 is dereferenced: offset 236 gives an object,
                // offset 56 of that gives another, and the word at 28 of the last one is compared
                // with register 22.
                sub_0024D720(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                var hc1560 = ctx->GetU64(4) == ctx->GetU64(22);
                // Register 2 is set to 1 ahead of the decision. keepResult keeps it only when the
                // comparison matched; otherwise the block below overwrites it with 0.
                ctx->SetS32(2, ctx->GetS32(0) + 1);
                keepResult = hc1560;
            }
        }
        if (!keepResult) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores saved registers in the reverse layout of the prologue, then pops the frame
        // before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001b1710  [0x001B1710, 0x001B1868) size=344
    public static unsafe void sub_001B1710(CpuContext* ctx, byte* ram)
    {
        // Check dynamic stub fallback
        if (RuntimeDispatcher.CheckEntry(0x001B1710u, ctx, ram)) return;

        // The unsigned compare also sends negative indexes, which are huge as unsigned values, to
        // the -1 result at the end.
        ctx->SetU64(2, ctx->GetU64(4) < 35 ? 1UL : 0UL);
        var hc432 = ctx->GetU64(2) == 0;
        // High part of the table base; it is overwritten with -1 when the index is out of range.
        ctx->SetS32(2, 4915200);
        if (!hc432) {
            // Each table entry is 4 bytes wide, so index 2 reads the word at base + 8.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 24176);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            {
                // The word read from the table is a code address rather than a value. Each known
                // address maps to one small constant in register 2, so the result depends on the
                // table contents, not directly on the index.
                var jt_target = ctx->GetU32(4);
                switch (jt_target) {
                    case 0x001B1734u:
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    case 0x001B173Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 1);
                        break;
                    case 0x001B1744u:
                        ctx->SetS32(2, ctx->GetS32(0) + 8);
                        break;
                    case 0x001B174Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 19);
                        break;
                    case 0x001B1754u:
                        ctx->SetS32(2, ctx->GetS32(0) + 21);
                        break;
                    case 0x001B175Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 22);
                        break;
                    case 0x001B1764u:
                        ctx->SetS32(2, ctx->GetS32(0) + 23);
                        break;
                    case 0x001B176Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 25);
                        break;
                    case 0x001B1774u:
                        ctx->SetS32(2, ctx->GetS32(0) + 27);
                        break;
                    case 0x001B177Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 28);
                        break;
                    case 0x001B1784u:
                        ctx->SetS32(2, ctx->GetS32(0) + 29);
                        break;
                    case 0x001B178Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 30);
                        break;
                    case 0x001B1794u:
                        ctx->SetS32(2, ctx->GetS32(0) + 31);
                        break;
                    case 0x001B179Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 32);
                        break;
                    case 0x001B17A4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 33);
                        break;
                    case 0x001B17ACu:
                        ctx->SetS32(2, ctx->GetS32(0) + 34);
                        break;
                    case 0x001B17B4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 35);
                        break;
                    case 0x001B17BCu:
                        ctx->SetS32(2, ctx->GetS32(0) + 36);
                        break;
                    case 0x001B17C4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 37);
                        break;
                    case 0x001B17CCu:
                        ctx->SetS32(2, ctx->GetS32(0) + 38);
                        break;
                    case 0x001B17D4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 39);
                        break;
                    case 0x001B17DCu:
                        ctx->SetS32(2, ctx->GetS32(0) + 40);
                        break;
                    case 0x001B17E4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 41);
                        break;
                    case 0x001B17ECu:
                        ctx->SetS32(2, ctx->GetS32(0) + 42);
                        break;
                    case 0x001B17F4u:
                        ctx->SetS32(2, ctx->GetS32(0) + 43);
                        break;
                    case 0x001B17FCu:
                        ctx->SetS32(2, ctx->GetS32(0) + 44);
                        break;
                    case 0x001B1804u:
                        ctx->SetS32(2, ctx->GetS32(0) + 45);
                        break;
                    case 0x001B180Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 59);
                        break;
                    case 0x001B1814u:
                        ctx->SetS32(2, ctx->GetS32(0) + 62);
                        break;
                    case 0x001B181Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 64);
                        break;
                    case 0x001B1824u:
                        ctx->SetS32(2, ctx->GetS32(0) + 66);
                        break;
                    case 0x001B182Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 71);
                        break;
                    case 0x001B1834u:
                        ctx->SetS32(2, ctx->GetS32(0) + 72);
                        break;
                    case 0x001B183Cu:
                        ctx->SetS32(2, ctx->GetS32(0) + 73);
                        break;
                    case 0x001B1844u:
                        ctx->SetS32(2, ctx->GetS32(0) + 75);
                        break;
                    default:
                        // An unlisted address is handed to the dispatcher as a real jump, and this
                        // method returns without its own return step.
                        RuntimeDispatcher.JumpIndirect(jt_target, ctx, ram);
                        return;
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Result for indexes of 35 or more.
        ctx->SetS32(2, ctx->GetS32(0) + -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001b1868  [0x001B1868, 0x001B19EC) size=388
    public static unsafe void sub_001B1868(CpuContext* ctx, byte* ram)
    {
        // Check dynamic stub fallback
        if (RuntimeDispatcher.CheckEntry(0x001B1868u, ctx, ram)) return;

        var vec16Restored = false;
        // Opens a 112-byte frame that saves registers 16–18 and 31. The third argument is
        // sign-extended from 16 bits into register 18 as a per-call scale.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Nothing runs unless the object's pointer at 236 has a nonzero word at 188 and the
        // object's word at 20 is nonzero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
        var hc1018 = ctx->GetU64(2) == 0;
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        if (!hc1018) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            var hc1056 = ctx->GetU64(2) == 0;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!hc1056) {
                // Called with the stack buffer at offset 0, zero and 8, which prepares the 8-byte
                // input buffer before the callback writes into it.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1775792u);
                ctx->SetS32(6, ctx->GetS32(0) + 8);
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The callee address and a signed 16-bit adjustment both come from a record at
                // offset 80. The object pointer plus that adjustment becomes the first argument,
                // and the callback also receives the caller's array (register 5) and the stack
                // buffer (register 6).
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284));
                var fp_v2 = ctx->GetU32(2);
                ctx->SetU64(31, 1775820u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fp_v2, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(0) + 8);
                ctx->SetU64(31, 1775836u);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // Same preparation for the 8-byte output buffer at stack offset 16.
                sub_0047C480(ctx, ram);
                ctx->SetS32(7, ctx->GetS32(29) + 16);
                ctx->SetS32(2, (int)ctx->GetU32(18) << 8);
                ctx->SetS32(13, ctx->GetS32(0) + -1);
                ctx->SetS32(12, ctx->GetS32(0) + 1);
                // Limit = scale * 256 − scale = scale * 255. A scale of 2 gives 510.
                ctx->SetS32(6, ctx->GetS32(2) - ctx->GetS32(18));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                // Register 10 counts down from 3 to −1, so the loop handles exactly four
                // halfwords. Registers 8, 5 and 9 walk the input buffer, the caller array and the
                // output buffer in step.
                ctx->SetS32(10, ctx->GetS32(0) + 3);
                bool hcWhile;
                do {
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 0));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(6) ? 1UL : 0UL);
                    // An input at or above the limit produces 0 in the output.
                    if (ctx->GetU64(2) == 0) {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 0, (ushort)ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        // difference = caller value − input, clamped so that any negative result
                        // becomes 0. With a limit of 510 and an input of 100, a caller value of
                        // 150 stores 50, while 80 gives −20, which is stored as 0.
                        ctx->SetU64(3, ctx->GetS64(13) < ctx->GetS64(2) ? 1UL : 0UL);
                        if (ctx->GetU64(3) == 0UL) {
                            ctx->SetU64(2, ctx->GetU64(0));
                        }
                        ctx->SetS32(4, (int)ctx->GetU32(2) << 16);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 0, (ushort)ctx->GetU32(2));
                        // Register 11 becomes 1 when the stored halfword, read as signed 16 bits,
                        // is at least 1. It stays set for the rest of the loop.
                        ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(12) ? 1UL : 0UL);
                        if (ctx->GetU64(4) == 0UL) {
                            ctx->SetU64(11, ctx->GetU64(12));
                        }
                    }
                    ctx->SetS32(9, ctx->GetS32(9) + 2);
                    ctx->SetS32(5, ctx->GetS32(5) + 2);
                    ctx->SetS32(10, ctx->GetS32(10) + -1);
                    hcWhile = ctx->GetS64(10) >= 0;
                    ctx->SetS32(8, ctx->GetS32(8) + 2);
                } while (hcWhile);
                var hc1428 = ctx->GetU64(11) == 0;
                // Register 16 now points at a third stack area at offset 32; the caller's array
                // pointer is no longer needed.
                ctx->SetS32(16, ctx->GetS32(29) + 32);
                if (!hc1428) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                    // Second indirect call: the record is found through the pointer at 236, then
                    // its word at 188, then its word at 816. It receives the area at 32, the
                    // adjusted record pointer, the object's signed halfword at 1376, the output
                    // buffer in register 7 and 1 in register 8.
                    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1376));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
                    ctx->SetS32(8, ctx->GetS32(0) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 816));
                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492));
                    var fp_v3 = ctx->GetU32(3);
                    ctx->SetU64(31, 1775996u);
                    ctx->SetS32(5, ctx->GetS32(9) + ctx->GetS32(5));
                    RuntimeDispatcher.CallIndirect(fp_v3, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1776008u);
                    ctx->SetS32(5, ctx->GetS32(0) + 1);
                    // The first check runs with 1. If it returns zero, the same check runs again
                    // with 0.
                    sub_001249A0(ctx, ram);
                    var hc1744 = ctx->GetU64(2) == 0;
                    if (!hc1744) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    } else {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1776028u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001249A0(ctx, ram);
                        var hc1848 = ctx->GetU64(2) == 0;
                        // Register 16 is restored early on this path. When the second check also
                        // returns zero, vec16Restored both skips the flag write and prevents
                        // restoring again below.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        vec16Restored = hc1848;
                        if (!hc1848) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                        }
                    }
                    if (!vec16Restored) {
                        ctx->SetS32(2, ctx->GetS32(0) + 1);
                        // Sets the word at offset 1952 of the object found through offset 20 to 1
                        // whenever either check returned nonzero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1952, ctx->GetU32(2));
                    }
                }
            }
        }
        if (!vec16Restored) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
