/*
 * Three MIPS routines that run against a shared CpuContext register file and emulated RAM,
 * following the MIPS convention (r29 = sp, r31 = return address, r4–r7 = a0–a3, r2 = result, r0 =
 * zero). sub_0021D548 derives a signed 16-bit key from a1, searches a chained hash table whose
 * header sits at a0+1700 (bucket array pointer at +8, bucket count at +12), inserts the key
 * through sub_00257108 on a miss, then stores a1 into the entry's +4 word. sub_0021D718 gets a key
 * from sub_001B71B8 or sub_001B7348 depending on a3, searches a 256-bucket chain table at a0+84,
 * moves a hit to the front of its chain and writes the hit's +12 word to *a1. sub_0021D8E0 adjusts
 * sp and forwards to sub_0021D8E8. The first two each save callee-saved registers in a fixed
 * frame, restore them, pop the frame and report the return through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_0021D548
    // Entry: 0x0021D548
    // Stack: 128 bytes
    public static unsafe void sub_0021D548(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the routine exits before sp is changed, so no frame is
        // built or torn down.
        if (RuntimeDispatcher.CheckEntry(0x0021D548, ctx, ram)) return;
        // Opens a 128-byte frame: sp+112 holds r16, sp+96 holds r31, sp+0 holds the key halfword,
        // sp+16 to sp+68 hold lookup result pairs and sp+80 the insert result; the epilogue must
        // add back the same 128.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -128));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) | 61578));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112)), ctx->GetVec(16));
        // r16 keeps the incoming a1 for the whole routine; it is both the source of the key and
        // the value stored at the end.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29) + 96)), ctx->GetU64(31));
        {
            // Emulates MIPS signed DIV into LO (quotient) and HI (remainder); the int.MinValue /
            // -1 case is handled separately because C# throws OverflowException for that pair, and
            // a zero divisor fills LO/HI instead of throwing.
            int dividend = ctx->GetS32(16);
            int divisor = ctx->GetS32(2);
            if (divisor == 0) { ctx->LO = (ulong)(dividend < 0 ? 1L : -1L); ctx->HI = (ulong)dividend; }
            else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(dividend / divisor); ctx->HI = (ulong)(dividend % divisor); }
        }
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // r2 still holds the constant divisor 61578 here, so this divide-trap test does not fire.
        if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(7, (int)((long)ctx->GetS32(5) + 1700));
        // r4 = word at header+12, used as the divisor whose remainder indexes the 4-byte bucket
        // array at header+8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(7) + 12))));
        ctx->SetU64(3, (ulong)ctx->HI);
        // Shift left then arithmetic shift right by 16 sign-extends the low halfword: a1 = 100000
        // gives remainder 38422, which becomes 38422 − 65536 = −27114; a1 = −5 gives −5 (C#
        // remainder keeps the dividend's sign), which stays −5.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 16));
        ctx->SetS32(3, (int)(ctx->GetS32(3) >> 16));
        ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        // The key halfword is saved at sp+0 because the second lookup reloads it after these
        // registers are reused.
        Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(29))), (ushort)ctx->GetU32(3));
        {
            // Unsigned division reads the sign-extended key as a 32-bit pattern: −27114 becomes
            // 4294940182, and with 7 buckets HI = 1. A zero count makes LO all ones and HI the
            // key.
            uint dividend = ctx->GetU32(6);
            uint divisor = ctx->GetU32(4);
            if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(7) + 8))));
        ctx->SetU64(8, (ulong)ctx->HI);
        // Bucket slot address = base + index*4.
        ctx->SetS32(2, (int)(ctx->GetU32(8) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        // Chain walk: each node has a signed 16-bit key at +0 and the next pointer at +8; both
        // sides compare as sign-extended 64-bit values, so negative keys match.
        bool firstHeadIsNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(3, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!firstHeadIsNull) { ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(4))))); while (true) {
            if (ctx->GetU64(3) == ctx->GetU64(2)) goto l_0021D5DC;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4) + 8))));
            if (ctx->GetU64(4) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(4)))));
        } }
        // An empty bucket or the end of a chain leaves r4 = 0 as the not-found result.
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    l_0021D5DC:
        bool firstFoundIsNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(8) << 2));
        // A hit stores the pair (node at sp+16, bucket slot address at sp+20).
        if (!firstFoundIsNull) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(7) + 8)))); Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 16)), ctx->GetU32(4)); ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3))); Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 20)), ctx->GetU32(2)); goto l_0021D640; }
        // A miss stores the pair built from the slot one past the last bucket (base + count*4) and
        // the word read there, the same end pair built below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(7) + 12))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(7) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 20)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 16)), ctx->GetU32(4));
    l_0021D640:
        ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 1700));
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(29))))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 12))));
        // r8 = sp, kept as the address of the key halfword for the insert path.
        ctx->SetU64(8, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        // The end pair (slot one past the last bucket, its word) goes to sp+32/sp+36.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 36)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 32)), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 12))));
        {
            uint dividend = ctx->GetU32(6);
            uint divisor = ctx->GetU32(2);
            if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
        }
        // In this second lookup the divisor is the bucket count, so a count of zero reaches
        // Break(7).
        if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 8))));
        ctx->SetU64(7, (ulong)ctx->HI);
        ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        bool secondHeadIsNull = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!secondHeadIsNull) { ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3))))); while (true) {
            // A match copies the node into r4 before leaving the loop; the found or end pair then
            // lands at sp+48/sp+52.
            if (ctx->GetU64(4) == ctx->GetU64(2)) { ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0))); goto l_0021D71C; }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3) + 8))));
            if (ctx->GetU64(3) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3)))));
        } }
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    l_0021D71C:
        bool secondFoundIsNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
        if (!secondFoundIsNull) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 8)))); Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 48)), ctx->GetU32(4)); ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3))); Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 52)), ctx->GetU32(2)); goto l_0021D778; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 12))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 52)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 48)), ctx->GetU32(4));
    l_0021D778:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 12))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // r6 = node from the second lookup, r3 = the end word; equality means the key was not
        // found.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 48))));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 68)), ctx->GetU32(2));
        bool sameEntry = ctx->GetU64(6) == ctx->GetU64(3);
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 64)), ctx->GetU32(3));
        // Found: r2 = node+4, the value slot.
        if (!sameEntry) { ctx->SetS32(2, (int)((long)ctx->GetS32(6) + 4)); goto l_0021D7C4; }
        // Missing: builds at sp+64 a record of the zero-extended key halfword with a zero word at
        // sp+68, then calls sub_00257108 with a0 = sp+80, a1 = table header, a2 = sp+64.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(8)))));
        ctx->SetS32(4, (int)((long)ctx->GetS32(29) + 80));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 68)), ctx->GetU32(0));
        ctx->SetS32(6, (int)((long)ctx->GetS32(29) + 64));
        ctx->SetU64(31, 2217720);
        Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(29) + 64)), (ushort)ctx->GetU32(2));
        sub_00257108(ctx, ram);
        // The word sub_00257108 leaves at sp+80 is taken as the node, and its +4 becomes the value
        // slot.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 80))));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 4));
    l_0021D7C4:
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(2))), ctx->GetU32(16));
        // Restores r16 and r31 from the frame before popping the 128 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29) + 96))));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0021D718
    // Entry: 0x0021D718
    // Stack: 128 bytes
    public static unsafe void sub_0021D718(CpuContext* ctx, byte* ram)
    {
        // An early exit skips the whole body, including the frame.
        if (RuntimeDispatcher.CheckEntry(0x0021D718, ctx, ram)) return;
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -128));
        // r7 = 1 when a3 is below 47 as a signed value; this chooses which routine supplies the
        // key.
        ctx->SetU64(7, (ulong)(ctx->GetS64(7) < 47 ? 1UL : 0UL));
        // Saves r16–r21; r17 takes a0 (the table owner), r21 takes a1 (the output pointer) and a0
        // becomes the original a2.
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 96)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 32)), ctx->GetVec(21));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112)), ctx->GetVec(16));
        ctx->SetU64(21, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 80)), ctx->GetVec(18));
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 64)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 48)), ctx->GetVec(20));
        bool isBelowLimit = ctx->GetU64(7) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        if (!isBelowLimit) {
            // Only reached when a3 ≥ 47; a nonzero word at a2+12 selects a call-and-return path
            // that never writes *a1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4) + 12))));
            bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!countIsZero) {
                // Follows *a1 to its +8 word; r3 is that word's +4 field, or zero when the +8 word
                // is null, and the signed halfword at r3+156 is placed at sp+0 as the callee's
                // input.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(21)))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2) + 8))));
                bool ownerIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!ownerIsNull) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2) + 4))));
                }
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3) + 156))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2217856);
                Ps2Memory.Write16(ctx, ram, (uint)((int)(ctx->GetU32(29))), (ushort)ctx->GetU32(2));
                // Called with a0 = original a2, a1 = sp, a2 = 1; the routine then returns without
                // a table search.
                sub_001B71B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112))));
                goto l_0021D964;
            }
            ctx->SetU64(31, 2217872);
            ctx->SetS32(6, 1);
            // Same call, after which the signed halfword at sp+0 is read back as an index.
            sub_001B71B8(ctx, ram);
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(29))))));
            bool isNegative = ctx->GetS64(2) < 0;
            // *a1 is cleared before any test, so every exit below except a hit leaves it zero.
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(21))), ctx->GetU32(0));
            if (isNegative) goto l_0021D95C;
            // (end − begin) >> 2 counts the 4-byte elements between the pointers at a0+1668 and
            // a0+1672; e.g. 0x1000..0x1010 gives 4, so only indexes 0–3 pass the unsigned compare.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 1672))));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 1668))));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(29)))));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) - (long)ctx->GetS32(16)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 16));
            if (outOfRange) goto l_0021D95C;
            ctx->SetS32(4, (int)((long)ctx->GetS32(17) + 84));
            // (idx << 16) >> 14 yields idx*4 from the 16-bit index; idx 3 gives 12.
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 14));
            ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(19, (int)((long)ctx->GetS32(16) + (long)ctx->GetS32(2)));
            // The byte at the element's first address, times 4, selects one of 256 bucket heads at
            // a0+84.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)(ctx->GetU32(19)))));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)ctx->GetS32(3)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)))));
            // r17 = head node, r18 = bucket slot address, r20 = previous node (zero at the head).
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            goto l_0021D850;
        l_0021D840:
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212))));
        l_0021D850:
            bool nodeIsNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112))));
            if (nodeIsNull) goto l_0021D964;
            // r16 = full element word; it is compared against what sub_001D9E90 returns for the
            // current node, and nodes link through +212.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)))));
            ctx->SetU64(31, 2217984);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001D9E90(ctx, ram);
            // On a mismatch the node becomes the previous one and the walk advances.
            if (!(ctx->GetU64(16) == ctx->GetU64(2))) { ctx->SetU64(20, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            goto l_0021D840; }
            // Move-to-front when the hit is not the head: prev.next = hit.next, hit.next = old
            // head, slot = hit; chain A→B→C with hit C becomes C→A→B.
            if (!(ctx->GetU64(20) == ctx->GetU64(0))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(20) + 212)), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(18)))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(18))), ctx->GetU32(17));
            }
            // r17 is nonzero here, so the hit's +12 word is what reaches *a1.
            bool foundIsNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112))));
            if (foundIsNull) goto l_0021D964;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 12))));
            goto l_0021D948;
        }
        // a3 < 47 path: sub_001B7348 gets a1 = sp|4 and a2 = 1; the word left at sp+4 is copied to
        // sp+8 as the search key, and its low 8 bits pick the bucket.
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) | 4));
        ctx->SetU64(31, 2218048);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        // r19 = previous node, r20 = address of the key copy at sp+8.
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 4))));
        ctx->SetS32(3, (int)((long)ctx->GetS32(17) + 84));
        ctx->SetS32(20, (int)((long)ctx->GetS32(29) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) & 255));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29) + 8)), ctx->GetU32(4));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(2)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)))));
        ctx->SetU64(18, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        goto l_0021D8E0;
    l_0021D8D0:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212))));
    l_0021D8E0:
        if (ctx->GetU64(17) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(21))), ctx->GetU32(0));
        goto l_0021D95C; }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(20)))));
        ctx->SetU64(31, 2218120);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_001D9E90(ctx, ram);
        // Mismatch: record the node as previous and step along +212.
        if (!(ctx->GetU64(16) == ctx->GetU64(2))) { ctx->SetU64(19, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        goto l_0021D8D0; }
        // Same move-to-front relinking as the other path, using r19 as the previous node.
        if (!(ctx->GetU64(19) == ctx->GetU64(0))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(19) + 212)), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(18)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 212)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(18))), ctx->GetU32(17));
        }
        if (ctx->GetU64(17) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(21))), ctx->GetU32(0));
        goto l_0021D95C; }
        // Hit: its +12 word is stored into *a1 at the shared tail below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17) + 12))));
    l_0021D948:
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(21))), ctx->GetU32(2));
    l_0021D95C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 112))));
    l_0021D964:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 96))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 80))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 64))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 48))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0021D8E0
    // Entry: 0x0021D8E0
    public static unsafe void sub_0021D8E0(CpuContext* ctx, byte* ram)
    {
        // An early exit skips the stack adjustment and the hand-off.
        if (RuntimeDispatcher.CheckEntry(0x0021D8E0, ctx, ram)) return;
        // Adds 64 to sp, then passes the same ctx and ram on to sub_0021D8E8, which carries the
        // work on from there; no return is reported here.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 64));
        sub_0021D8E8(ctx, ram);
    }
}
