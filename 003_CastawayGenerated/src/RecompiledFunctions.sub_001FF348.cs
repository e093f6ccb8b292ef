/*
 * Averages, over a table of 20-byte records, a value looked up from each record's own keyframe
 * list, and returns the result in float register 0. The table's base address is at argument+0 and
 * its count at argument+4. For each record, an input time is read from a shared table and matched
 * against that record's keys, and the key values are clamped or linearly interpolated. The sum is
 * collected in F[4] and divided by the count. Register 0 is the MIPS zero register, so its bits
 * serve as 0 and 0.0f throughout.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FF348(CpuContext* ctx, byte* ram)
    {
        // 2093896 is the method name's address 0x1FF348 in decimal; when the dispatcher claims
        // this entry, none of the body runs.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2093896u, ctx, ram)) return;
        (*ctx).SetU64(8, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, 20);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
        // The 64-bit product is split into LO and HI as a MIPS mult would, but only LO is used.
        // For example, a count of 3 gives a 60-byte span, and the end pointer becomes base+60.
        long product_3 = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
        (*ctx).LO = (ulong)(int)product_3;
        (*ctx).HI = (ulong)(int)(product_3 >> 32);
        (*ctx).SetS32(3, (int)(*ctx).LO);
        (*ctx).SetFpuBits(4, (*ctx).GetU32(0));
        (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(3));
        // An empty table (end equals base) skips the loop, and F[4] stays 0.0f. Register 12 is
        // still set to the span, which later rebuilds the end pointer.
        bool cond_4 = (*ctx).GetU64(4) == (*ctx).GetU64(2);
        (*ctx).SetU64(12, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        if (!cond_4)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 232));
            (*ctx).SetFpuBits(5, (*ctx).GetFpuBits(4));
            (*ctx).SetS32(13, -1);
            (*ctx).SetS32(11, (*ctx).GetS32(2) + 68);
            // Register 4 walks the records 20 bytes at a time. Register 11 points 68 bytes into
            // the block whose address is at argument+232, and each record's index at +16 selects a
            // 4-byte float time from there into F[1].
            do
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16));
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
                (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 2));
                (*ctx).SetS32(2, (*ctx).GetS32(11) + (*ctx).GetS32(2));
                bool cond_38c = !((*ctx).GetU64(7) == (*ctx).GetU64(0));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                // A record with zero keys (count at +8) adds 0.0f.
                if (!cond_38c)
                {
                    (*ctx).SetS32(9, (*ctx).GetS32(4) + 20);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                    (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                }
                else
                {
                    (*ctx).SetFpuBits(3, (*ctx).GetU32(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(7) + -1);
                    (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                    (*ctx).SetS32(9, (*ctx).GetS32(4) + 20);
                    // Keys are 8-byte (time, value) pairs at the address in the record's +0. The
                    // search starts at the last key, index count-1.
                    bool cond_3b0 = (*ctx).GetS64(5) < 0;
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                    if (!cond_3b0)
                    {
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(5) << 3));
                        (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(6));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).F[3] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[5], (*ctx).F[3]);
                        // The search continues only when the last key's time is not below the
                        // input. It steps back until a key's time is strictly below the input or
                        // the index falls to -1, and F[3] keeps input minus that key's time.
                        if (!(*ctx).Cop1Condition)
                        {
                            (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
                            // Register 2 is moved back 8 bytes before the bound check, so it
                            // always points at key index r5 when that key is read.
                            while (true)
                            {
                                bool cond_3e4 = (*ctx).GetS64(5) < 0;
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -8);
                                if (cond_3e4)
                                {
                                    break;
                                }
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                (*ctx).F[3] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
                                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[3]);
                                if ((*ctx).Cop1Condition)
                                {
                                    break;
                                }
                                (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
                            }
                        }
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(7) + -1);
                    // When the found index is the last key, that key's value is used unchanged.
                    bool cond_414 = !((*ctx).GetU64(5) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 3));
                    if (!cond_414)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(6));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
                    }
                    else if ((*ctx).GetU64(5) == (*ctx).GetU64(13))
                    {
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4));
                    }
                    else
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4));
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(5) << 3));
                        (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 2));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(6));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12));
                        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[1]);
                        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
                        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
                        (*ctx).F[0] = Ps2Float.Add((*ctx).F[3], (*ctx).F[2]);
                    }
                }
                (*ctx).SetU64(4, (*ctx).GetU64(9) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(10) + (*ctx).GetS32(12));
                (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[0]);
            } while ((*ctx).GetU64(4) != (*ctx).GetU64(2));
        }
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).F[0] = Ps2Float.Div((*ctx).F[4], (*ctx).F[0]);
        // The result is left in F[0], and control returns through the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
