/*
 * Two routines look up a 208-byte record for a key held in register 5, then update that record
 * when its word at offset 196 equals 1. The table's base pointer sits at offset 76 of the object
 * whose address is in register 4. If the key shares bits with 131327 (131072 | 255), the record
 * index comes from offset 8 and the record's mask word at offset 56 must share bits with the key.
 * Otherwise the key must be one of nine powers of two, 256 to 65536; it becomes a slot from 0 to
 * 8, which is added to a base index read from offset 64. Both routines replace register 4 with the
 * record address, or with zero on a miss, and the update step runs only when that address is
 * nonzero. The first routine walks a linked list and rewrites a float in each linked target, and
 * the second stores a clamped float argument in the record and may copy one word into it.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_003f2ed8 @ 0x003f2ed8
    /// </summary>
    public static unsafe void sub_003F2ED8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as already handled, the body is skipped
        // completely, including the OnReturn call at the end.
        if (RuntimeDispatcher.CheckEntry(0x003F2ED8u, ctx, ram)) return;
        ((CpuContext*)ctx)->SetS32(2, 131072);
        ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(2) | 255ul);
        ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(5) & ((CpuContext*)ctx)->GetU64(2));
        // Register 2 now holds the key masked with 131327. A nonzero result, for example key 3
        // giving 3, takes the mask path; a key such as 4096 masks to zero and takes the
        // power-of-two path instead.
        bool noMaskBits = ((CpuContext*)ctx)->GetU64(2) == ((CpuContext*)ctx)->GetU64(0);
        ((CpuContext*)ctx)->SetS32(2, -1);
        // Mask path: the index comes from offset 8 of the object, and -1 there means no index is
        // set.
        if (!noMaskBits)
        {
            ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
            // The index is held in register 6 here, and the -1 test decides whether a record mask
            // is read at all.
            bool isUnset = ((CpuContext*)ctx)->GetU64(6) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetS32(2, 208);
            // With a valid index, the code fetches the record's mask word at offset 56; with -1,
            // the mask is taken as zero, so the test below always misses.
            if (!isUnset)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                // The 208-byte stride turns the index into a byte offset: for index 3, the offset
                // is 624, added to the table base read from offset 76. LO and HI are filled as a
                // multiply instruction would fill them.
                long product = (long)((CpuContext*)ctx)->GetS32(6) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(2, ((CpuContext*)ctx)->GetS32(2) + ((CpuContext*)ctx)->GetS32(3));
                ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(2) + 56));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(2) & ((CpuContext*)ctx)->GetU64(5));
            // The record counts as a match only if its mask shares at least one bit with the key
            // in register 5.
            bool noMatch = ((CpuContext*)ctx)->GetU64(2) == ((CpuContext*)ctx)->GetU64(0);
            ((CpuContext*)ctx)->SetS32(2, 208);
            // On a match, register 4 is overwritten with the record address (table base plus index
            // times 208). From here on, register 4 points at the record and no longer at the
            // object.
            if (!noMatch)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                long product = (long)((CpuContext*)ctx)->GetS32(6) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(4, ((CpuContext*)ctx)->GetS32(3) + ((CpuContext*)ctx)->GetS32(2));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(4, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
        }
        else
        {
            // Power-of-two path: slot stays -1 unless the key equals one of 256, 512, 1024, 2048,
            // 4096, 8192, 16384, 32768 or 65536, which give slots 0 to 8. The search splits at
            // 4097 and 16385 like a binary search.
            int slot = -1;
            ((CpuContext*)ctx)->SetS32(2, 4096);
            // The signed less-than result is computed before the equality branch, so register 2
            // carries it into the next level of the search.
            bool is4096 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 4097L ? 1ul : 0ul);
            // Example: key 4096 stops here with slot 4; key 3000 is not 4096 but is below 4097, so
            // the search continues with 512.
            if (is4096)
            {
                slot = 4;
            }
            else
            {
                // Every leaf that finds no match sets registers 5 and 2 to -1, so the noIndex test
                // below sends the lookup to zero.
                bool below4097 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetS32(2, 512);
                if (below4097)
                {
                    bool is512 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                    ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 513L ? 1ul : 0ul);
                    if (is512)
                    {
                        slot = 1;
                    }
                    else
                    {
                        bool below513 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                        ((CpuContext*)ctx)->SetS32(2, 256);
                        if (below513)
                        {
                            bool is256 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(5, -1);
                            // Setting register 5 to -1 on the hit side does no harm, because a
                            // slot of 0 or more rewrites register 5 below.
                            if (is256) slot = 0;
                            else ((CpuContext*)ctx)->SetS32(2, -1);
                        }
                        else
                        {
                            ((CpuContext*)ctx)->SetS32(2, 1024);
                            bool is1024 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(2, 2048);
                            if (is1024)
                            {
                                slot = 2;
                            }
                            else
                            {
                                bool is2048 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                                ((CpuContext*)ctx)->SetS32(5, -1);
                                if (is2048) slot = 3;
                                else ((CpuContext*)ctx)->SetS32(2, -1);
                            }
                        }
                    }
                }
                else
                {
                    ((CpuContext*)ctx)->SetS32(2, 16384);
                    bool is16384 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                    ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 16385L ? 1ul : 0ul);
                    if (is16384)
                    {
                        slot = 6;
                    }
                    else
                    {
                        bool below16385 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                        ((CpuContext*)ctx)->SetS32(2, 8192);
                        if (below16385)
                        {
                            bool is8192 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(5, -1);
                            if (is8192) slot = 5;
                            else ((CpuContext*)ctx)->SetS32(2, -1);
                        }
                        else
                        {
                            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(0) | 32768ul);
                            bool is32768 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(2, 65536);
                            if (is32768)
                            {
                                slot = 7;
                            }
                            else
                            {
                                bool is65536 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                                ((CpuContext*)ctx)->SetS32(5, -1);
                                if (is65536) slot = 8;
                                else ((CpuContext*)ctx)->SetS32(2, -1);
                            }
                        }
                    }
                }
            }
            // The slot is an offset from the base index stored at offset 64. With a base of 10 and
            // key 1024 (slot 2), for example, the index is 12.
            if (slot >= 0)
            {
                ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 64));
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(2) + slot);
                ((CpuContext*)ctx)->SetS32(2, -1);
            }
            // Register 5 is -1 only when no power of two matched, and in that case register 4
            // becomes zero.
            bool noIndex = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetS32(2, 208);
            // The index-to-address step is the same as on the mask path: table base at offset 76
            // plus index times 208.
            if (!noIndex)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                long product = (long)((CpuContext*)ctx)->GetS32(5) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(4, ((CpuContext*)ctx)->GetS32(3) + ((CpuContext*)ctx)->GetS32(2));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(4, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
        }
        // A zero register 4 means the lookup missed, and the routine returns without touching
        // memory.
        bool noEntry = ((CpuContext*)ctx)->GetU64(4) == ((CpuContext*)ctx)->GetU64(0);
        ((CpuContext*)ctx)->SetS32(2, 1);
        if (!noEntry)
        {
            ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 196));
            // The update runs only when the record's word at offset 196 equals 1. Any other value
            // leaves the record unchanged.
            if (((CpuContext*)ctx)->GetU64(3) == ((CpuContext*)ctx)->GetU64(2))
            {
                ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 156));
                // The record's words at offsets 80, 76 and 192 are cleared before the list walk
                // begins. The walk then reads offset 80 back, so its first quotient starts from
                // 0.0.
                Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 80, (uint)((CpuContext*)ctx)->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76, (uint)((CpuContext*)ctx)->GetU32(0));
                // Register 6 holds the head of a list taken from offset 156. A null head skips the
                // loop, so only the clearing above takes effect.
                bool noChild = ((CpuContext*)ctx)->GetU64(6) == ((CpuContext*)ctx)->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 192, (uint)((CpuContext*)ctx)->GetU32(0));
                // The bit pattern 0x3f800000 is single-precision 1.0. It goes into f4 as the upper
                // bound for the wrap test inside the loop.
                if (!noChild)
                {
                    ((CpuContext*)ctx)->SetS32(1, (int)0x3f800000);
                    ((CpuContext*)ctx)->SetFpuBits(4, ((CpuContext*)ctx)->GetU32(1));
                    ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 140));
                    // Each pass takes the target at offset 28 of the current node (register 5).
                    // Its value is computed as the record's float at offset 80 divided by (count
                    // at offset 24 of the record's offset-140 object, minus 1), plus the target's
                    // float at offset 136. The sum is wrapped into the range at most 1.0 and
                    // scaled by (count at offset 24 of the target's offset-140 object, minus 1).
                    while (true)
                    {
                        ((CpuContext*)ctx)->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 80));
                        ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(3) + 24));
                        ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(6) + 28));
                        ((CpuContext*)ctx)->SetS32(2, ((CpuContext*)ctx)->GetS32(2) + -1);
                        ((CpuContext*)ctx)->SetFpuBits(0, ((CpuContext*)ctx)->GetU32(2));
                        ((CpuContext*)ctx)->F[0] = Ps2Float.CvtSW((int)((CpuContext*)ctx)->GetFpuBits(0));
                        ((CpuContext*)ctx)->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(5) + 136));
                        ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(5) + 140));
                        ((CpuContext*)ctx)->F[1] = Ps2Float.Div(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[0]);
                        ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(3) + 24));
                        ((CpuContext*)ctx)->SetS32(2, ((CpuContext*)ctx)->GetS32(2) + -1);
                        ((CpuContext*)ctx)->SetFpuBits(3, ((CpuContext*)ctx)->GetU32(2));
                        ((CpuContext*)ctx)->F[3] = Ps2Float.CvtSW((int)((CpuContext*)ctx)->GetFpuBits(3));
                        ((CpuContext*)ctx)->F[1] = Ps2Float.Add(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[2]);
                        ((CpuContext*)ctx)->Cop1Condition = Ps2Float.CompareLt(((CpuContext*)ctx)->F[4], ((CpuContext*)ctx)->F[1]);
                        // When the sum is at most 1.0, it is scaled directly. When it is above
                        // 1.0, whole units are removed first.
                        if (!(((CpuContext*)ctx)->Cop1Condition))
                        {
                            ((CpuContext*)ctx)->F[1] = Ps2Float.Mul(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[3]);
                        }
                        else
                        {
                            ((CpuContext*)ctx)->SetS32(1, (int)0x3f800000);
                            ((CpuContext*)ctx)->SetFpuBits(0, ((CpuContext*)ctx)->GetU32(1));
                            ((CpuContext*)ctx)->F[1] = Ps2Float.Sub(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[0]);
                            // Subtracting 1.0 until the value is no longer above 1.0 leaves it in
                            // (0, 1]. Example: the first pass reads 0.0 from offset 80, so with an
                            // offset-136 value of 2.5 the sum is 2.5. That wraps to 1.5, then to
                            // 0.5, and a target count of 5 scales it by 4 to give 2.0.
                            while (true)
                            {
                                ((CpuContext*)ctx)->Cop1Condition = Ps2Float.CompareLt(((CpuContext*)ctx)->F[0], ((CpuContext*)ctx)->F[1]);
                                if (!(((CpuContext*)ctx)->Cop1Condition))
                                {
                                    break;
                                }
                                ((CpuContext*)ctx)->F[1] = Ps2Float.Sub(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[0]);
                            }
                            ((CpuContext*)ctx)->F[1] = Ps2Float.Mul(((CpuContext*)ctx)->F[1], ((CpuContext*)ctx)->F[3]);
                        }
                        // The result goes into the target's offset 80, not the record's.
                        Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(5) + 80, (uint)((CpuContext*)ctx)->GetFpuBits(1));
                        ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(6) + 16));
                        // The next node is read from offset 16, and a null link ends the walk.
                        // Register 3 is reloaded from the record's offset 140 because the loop
                        // body overwrote it.
                        if (((CpuContext*)ctx)->GetU64(6) == ((CpuContext*)ctx)->GetU64(0))
                        {
                            break;
                        }
                        ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 140));
                    }
                }
            }
        }
        // Control returns through the return address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
    }

    /// <summary>
    /// sub_003f3120 @ 0x003f3120
    /// </summary>
    public static unsafe void sub_003F3120(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as already handled, the body is skipped
        // completely, including the return at the end.
        if (RuntimeDispatcher.CheckEntry(0x003F3120u, ctx, ram)) return;
        ((CpuContext*)ctx)->SetS32(2, 131072);
        ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(2) | 255ul);
        ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(5) & ((CpuContext*)ctx)->GetU64(2));
        // The key test is the same as in sub_003F2ED8, with the same 131327 mask and the same path
        // split.
        bool noMaskBits = ((CpuContext*)ctx)->GetU64(2) == ((CpuContext*)ctx)->GetU64(0);
        ((CpuContext*)ctx)->SetS32(2, -1);
        // On this path the index from offset 8 is kept in register 7, so register 6 is left free
        // for the flag tested near the end.
        if (!noMaskBits)
        {
            ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
            bool isUnset = ((CpuContext*)ctx)->GetU64(7) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetS32(2, 208);
            if (!isUnset)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                long product = (long)((CpuContext*)ctx)->GetS32(7) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(2, ((CpuContext*)ctx)->GetS32(2) + ((CpuContext*)ctx)->GetS32(3));
                ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(2) + 56));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(2) & ((CpuContext*)ctx)->GetU64(5));
            bool noMatch = ((CpuContext*)ctx)->GetU64(2) == ((CpuContext*)ctx)->GetU64(0);
            ((CpuContext*)ctx)->SetS32(2, 208);
            if (!noMatch)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                long product = (long)((CpuContext*)ctx)->GetS32(7) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(4, ((CpuContext*)ctx)->GetS32(3) + ((CpuContext*)ctx)->GetS32(2));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(4, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
        }
        else
        {
            // The slot table is the same as in sub_003F2ED8: 256 to 65536 map to slots 0 to 8, and
            // any other key leaves registers 5 and 2 at -1.
            int slot = -1;
            ((CpuContext*)ctx)->SetS32(2, 4096);
            bool is4096 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 4097L ? 1ul : 0ul);
            if (is4096)
            {
                slot = 4;
            }
            else
            {
                bool below4097 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetS32(2, 512);
                if (below4097)
                {
                    bool is512 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                    ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 513L ? 1ul : 0ul);
                    if (is512)
                    {
                        slot = 1;
                    }
                    else
                    {
                        bool below513 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                        ((CpuContext*)ctx)->SetS32(2, 256);
                        if (below513)
                        {
                            bool is256 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(5, -1);
                            if (is256) slot = 0;
                            else ((CpuContext*)ctx)->SetS32(2, -1);
                        }
                        else
                        {
                            ((CpuContext*)ctx)->SetS32(2, 1024);
                            bool is1024 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(2, 2048);
                            if (is1024)
                            {
                                slot = 2;
                            }
                            else
                            {
                                bool is2048 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                                ((CpuContext*)ctx)->SetS32(5, -1);
                                if (is2048) slot = 3;
                                else ((CpuContext*)ctx)->SetS32(2, -1);
                            }
                        }
                    }
                }
                else
                {
                    ((CpuContext*)ctx)->SetS32(2, 16384);
                    bool is16384 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                    ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetS64(5) < 16385L ? 1ul : 0ul);
                    if (is16384)
                    {
                        slot = 6;
                    }
                    else
                    {
                        bool below16385 = ((CpuContext*)ctx)->GetU64(2) != ((CpuContext*)ctx)->GetU64(0);
                        ((CpuContext*)ctx)->SetS32(2, 8192);
                        if (below16385)
                        {
                            bool is8192 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(5, -1);
                            if (is8192) slot = 5;
                            else ((CpuContext*)ctx)->SetS32(2, -1);
                        }
                        else
                        {
                            ((CpuContext*)ctx)->SetU64(2, ((CpuContext*)ctx)->GetU64(0) | 32768ul);
                            bool is32768 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                            ((CpuContext*)ctx)->SetS32(2, 65536);
                            if (is32768)
                            {
                                slot = 7;
                            }
                            else
                            {
                                bool is65536 = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
                                ((CpuContext*)ctx)->SetS32(5, -1);
                                if (is65536) slot = 8;
                                else ((CpuContext*)ctx)->SetS32(2, -1);
                            }
                        }
                    }
                }
            }
            // The slot is added to the base index at offset 64 before the index is scaled by 208
            // below.
            if (slot >= 0)
            {
                ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 64));
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(2) + slot);
                ((CpuContext*)ctx)->SetS32(2, -1);
            }
            bool noIndex = ((CpuContext*)ctx)->GetU64(5) == ((CpuContext*)ctx)->GetU64(2);
            ((CpuContext*)ctx)->SetS32(2, 208);
            if (!noIndex)
            {
                ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 76));
                long product = (long)((CpuContext*)ctx)->GetS32(5) * ((CpuContext*)ctx)->GetS32(2);
                ((CpuContext*)ctx)->LO = (ulong)(int)product;
                ((CpuContext*)ctx)->HI = (ulong)(int)(product >> 32);
                ((CpuContext*)ctx)->SetS32(2, (int)product);
                ((CpuContext*)ctx)->SetS32(4, ((CpuContext*)ctx)->GetS32(3) + ((CpuContext*)ctx)->GetS32(2));
            }
            else
            {
                ((CpuContext*)ctx)->SetU64(4, ((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0));
            }
        }
        // A miss leaves register 4 at zero, and the routine returns without writing anything.
        bool noEntry = ((CpuContext*)ctx)->GetU64(4) == ((CpuContext*)ctx)->GetU64(0);
        ((CpuContext*)ctx)->SetS32(2, 1);
        if (!noEntry)
        {
            ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 196));
            // The update runs only when the record's word at offset 196 equals 1.
            if (((CpuContext*)ctx)->GetU64(3) == ((CpuContext*)ctx)->GetU64(2))
            {
                ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 140));
                // Register 2 holds the object pointer at the record's offset 140. When it is null,
                // no upper limit is available and the float is stored unchanged.
                if (((CpuContext*)ctx)->GetU64(2) == ((CpuContext*)ctx)->GetU64(0))
                {
                    // f12 is not set anywhere in this routine, so it carries a float input from
                    // the caller. Its raw bits are stored at offset 80.
                    Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 80, (uint)((CpuContext*)ctx)->GetFpuBits(12));
                }
                else
                {
                    ((CpuContext*)ctx)->SetFpuBits(0, ((CpuContext*)ctx)->GetU32(0));
                    ((CpuContext*)ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(2) + 24));
                    ((CpuContext*)ctx)->Cop1Condition = Ps2Float.CompareLe(((CpuContext*)ctx)->F[0], ((CpuContext*)ctx)->F[12]);
                    ((CpuContext*)ctx)->SetS32(2, ((CpuContext*)ctx)->GetS32(2) + -1);
                    ((CpuContext*)ctx)->SetFpuBits(1, ((CpuContext*)ctx)->GetU32(2));
                    ((CpuContext*)ctx)->F[1] = Ps2Float.CvtSW((int)((CpuContext*)ctx)->GetFpuBits(1));
                    // The flag is true when 0.0 <= f12. In that case f0 becomes the smaller of f12
                    // and (count at offset 24 minus 1); otherwise f0 stays 0.0. Example: with
                    // count 10 the limit is 9.0, so 12.5 gives 9.0, 4.25 gives 4.25, and -3.0
                    // gives 0.0.
                    if (((CpuContext*)ctx)->Cop1Condition)
                    {
                        ((CpuContext*)ctx)->F[0] = Ps2Float.Min(((CpuContext*)ctx)->F[12], ((CpuContext*)ctx)->F[1]);
                    }
                    // The clamped value replaces whatever was at offset 80, unlike sub_003F2ED8,
                    // which clears that word.
                    Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 80, (uint)((CpuContext*)ctx)->GetFpuBits(0));
                }
                // Register 6 comes from the caller unchanged, and a nonzero value requests the
                // extra copy below.
                bool noFlag = ((CpuContext*)ctx)->GetU64(6) == ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetS32(2, 4849664);
                // The address is computed in 32-bit unsigned arithmetic, so adding 4294966712
                // wraps around to subtract 584 from 4849664.
                if (!noFlag)
                {
                    ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(2) + 4294966712u));
                    // The word read from that fixed address is stored at the record's offset 72.
                    // The store happens only when the register 6 flag is nonzero.
                    Ps2Memory.Write32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 72, (uint)((CpuContext*)ctx)->GetU32(3));
                }
            }
        }
        // Control returns through the return address in register 31 on every path that passed the
        // entry check.
        RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
    }
}
