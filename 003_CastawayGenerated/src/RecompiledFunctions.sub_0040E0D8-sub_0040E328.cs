/*
 * Two routines maintain an array of 8-byte entries, each a 32-bit key followed by a 32-bit word,
 * kept in ascending unsigned key order. The array is described by a header in guest memory: the
 * array pointer at +0, the count at +4, the capacity at +8, a peak count at +12 and a further
 * field at +16. sub_0040E0D8 inserts a key and word. It first tries to grow a full array by half
 * its size, then finds the slot by binary search and shifts later entries up. sub_0040E328 finds a
 * key by the same search, clears a word reached through the entry, and shifts later entries down.
 * Both return 1 in register 2 on success and 0 when nothing was inserted or removed.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_0040E0D8 at 0x0040E0D8</summary>
    public static void sub_0040E0D8(CpuContext* ctx, byte* ram)
    {
        // Register 4 is the header, register 5 a second object whose field at +84 is used later,
        // register 6 the key and register 7 the word to store. If CheckEntry returns true, the
        // routine returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0040E0D8, ctx, ram)) return;
        // Reserves a 112-byte frame. The six 128-bit saves of registers 16 to 21 and the 64-bit
        // save of register 31 fill offsets 0 to 111, and the common exit restores them.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 17 keeps the header, 20 the second object, 19 the key and 21 (set just below)
        // the word, so these values survive the calls that follow.
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads the count at +4 and the capacity at +8. When they differ there is room, so control
        // goes straight to the insert with register 7 holding the count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool branchTaken_at_0040e118_0x0040E118 = (ctx->GetU64(3) != ctx->GetU64(2));
        ctx->SetU64(21, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e118_0x0040E118) goto label_0x0040E2B4;
        // The new capacity is count + count/2. The sign bit is added before the shift so the
        // halving rounds toward zero: a count of 10 gives 15, and a count of 1 gives 1.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 31));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
        // Growth is tried only when the new capacity is larger than the count. For a count of 0 or
        // 1 it is equal, so no block is requested and the full-array path at label_0x0040E270 runs
        // instead.
        ctx->SetU64(3, (ulong)(((long)ctx->GetS64(3) < (long)ctx->GetS64(18)) ? 1 : 0));
        if (ctx->GetU64(3) != ctx->GetU64(0)) goto label_0x0040E1D4;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        goto label_0x0040E1DC;
    label_0x0040E1D4:
        ctx->SetU64(31, 0x0040E138);
        // The result of sub_003BD250 is the first argument of sub_003BFB58, along with the new
        // capacity times 8 bytes and a zero third argument. Register 16 receives that call's
        // result, the new block.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(5, (int)((uint)ctx->GetU32(18) << 3));
        ctx->SetU64(31, 0x0040E148);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // move
        sub_003BFB58(ctx, ram);
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // move
        // A zero result leaves the header unchanged, so the count reloaded below still equals the
        // capacity and the full-array path follows.
        if (ctx->GetU64(16) != ctx->GetU64(0)) goto label_0x0040E23C;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        goto label_0x0040E1DC;
    label_0x0040E23C:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(31, 0x0040E168);
        ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 3));
        sub_00463750(ctx, ram);
        ctx->SetU64(31, 0x0040E170);
        // After sub_003BD250 again, sub_003BFF60 receives its result and the old array pointer.
        // Only then are the new block and new capacity written to +0 and +8.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(31, 0x0040E17C);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // move
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
    label_0x0040E1DC:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto label_0x0040E270;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        goto label_0x0040E2F0;
    label_0x0040E270:
        ctx->SetS32(16, ctx->GetS32(20) + 84);
        ctx->SetU64(31, 0x0040E1A0);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        sub_00413CA0(ctx, ram);
        bool branchTaken_at_0040e2a6_0x0040E2A6 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e2a6_0x0040E2A6) goto label_0x0040e584;
        ctx->SetU64(31, 0x0040E1B0);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        sub_00413CA0(ctx, ram);
        bool branchTaken_at_0040e2af_0x0040E2AF = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e2af_0x0040E2AF) goto label_0x0040E2B4;
        ctx->SetU64(31, 0x0040E1C0);
        ctx->SetS32(5, 3);
        sub_00413C80(ctx, ram);
    label_0x0040E2B4:
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
    label_0x0040E2F0:
        bool branchTaken_at_0040e2f4_0x0040E2F4 = (ctx->GetU64(7) == ctx->GetU64(0));
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e2f4_0x0040E2F4) goto label_0x0040e4c0;
        // Append fast path: if the last key, at array + count*8 - 8, is below the new key
        // (unsigned), the slot is the count and nothing moves. Keys 3, 7, 9 and a new key 12 give
        // index 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffff8));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(19)) ? 1 : 0));
        bool branchTaken_at_0040e520_0x0040E520 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(9, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e520_0x0040E520) goto label_0x0040E43C;
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0))); // move
        goto label_0x0040e4c0;
    label_0x0040e430:
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // move
        goto label_0x0040E494;
    label_0x0040E43C:
        bool branchTaken_at_0040e440_0x0040E440 = (ctx->GetS64(7) <= 0L);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e440_0x0040E440) goto label_0x0040E494;
        ctx->SetU64(8, (ulong)((long)ctx->GetU64(9) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) + (uint)ctx->GetU32(5)));
    label_0x0040e45c:
        ctx->SetS32(4, ctx->GetS32(2) >> 1);
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 3));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // A key at mid below the new key moves lo to mid+1, a larger key sets hi to mid, and an
        // equal key sets both to mid. For keys 3, 7, 9, 15 and new key 8: mid 2 holds 9, so hi
        // becomes 2; mid 1 holds 7, so lo becomes 2; the slot is 2.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(19)) ? 1 : 0));
        bool branchTaken_at_0040e47c_0x0040E47C = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(3)) ? 1 : 0));
        if (branchTaken_at_0040e47c_0x0040E47C) goto label_0x0040e48c;
        ctx->SetS32(6, (int)((uint)ctx->GetU32(4) + 1));
        goto label_0x0040e490;
    label_0x0040e48c:
        bool branchTaken_at_0040e48c_0x0040E48C = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e48c_0x0040E48C) goto label_0x0040e430;
    label_0x0040e490:
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(6) < (long)ctx->GetS64(5)) ? 1 : 0));
        bool branchTaken_at_0040e494_0x0040E494 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) + (uint)ctx->GetU32(5)));
        if (branchTaken_at_0040e494_0x0040E494) goto label_0x0040e45c;
    label_0x0040E494:
        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool branchTaken_at_0040e4a0_0x0040E4A0 = (ctx->GetU64(3) != ctx->GetU64(19));
        // Register 5 starts at the last index, count-1. When that is already below lo, no entry
        // moves.
        ctx->SetS32(5, ctx->GetS32(7) + -1);
        if (branchTaken_at_0040e4a0_0x0040E4A0) goto label_0x0040e4b0;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        goto label_0x0040e584;
    label_0x0040e4b0:
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(5) < (long)ctx->GetS64(6)) ? 1 : 0));
        bool branchTaken_at_0040e4bc_0x0040E4BC = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        if (branchTaken_at_0040e4bc_0x0040E4BC) goto label_0x0040e4c4;
    label_0x0040e4b8:
        ctx->SetS32(3, (int)((uint)ctx->GetU32(5) << 3));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, (ulong)(((long)ctx->GetS64(5) < (long)ctx->GetS64(6)) ? 1 : 0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 8);
        if (ctx->GetU64(4) != ctx->GetU64(0)) goto label_0x0040e4c0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        goto label_0x0040e4b8;
    label_0x0040e4c0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

    label_0x0040e4c4:
        ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 3));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(21));
        // Increments the count at +4 and raises +12 to the new count when +12 was lower, so +12
        // holds the largest count reached.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(4)) ? 1 : 0));
        bool branchTaken_at_0040e500_0x0040E500 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(4));
        if (branchTaken_at_0040e500_0x0040E500) goto label_0x0040e50c;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(4));
    label_0x0040e50c:
        ctx->SetS32(16, ctx->GetS32(20) + 84);
        ctx->SetU64(31, 0x0040E2D4);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        sub_00413CA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetU64(4, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(3)) ? 1 : 0));
        bool branchTaken_at_0040e560_0x0040E560 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (branchTaken_at_0040e560_0x0040E560) goto label_0x0040e584;
        ctx->SetU64(31, 0x0040E2F4);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // move
        sub_00413CA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(3));
        ctx->SetS32(2, 1);
    label_0x0040e584:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0040E328 at 0x0040E328</summary>
    public static void sub_0040E328(CpuContext* ctx, byte* ram)
    {
        // Register 4 is the header and register 5 the key to remove, with the same CheckEntry
        // early exit. Register 7 keeps the header, register 8 is lo starting at 0, and register 6
        // is hi starting at the count.
        if (RuntimeDispatcher.CheckEntry(0x0040E328, ctx, ram)) return;
        ctx->SetU64(7, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        // With a count of zero or less the search is skipped, so index 0 is examined directly and
        // its stored key is still compared.
        bool branchTaken_at_0040e358_0x0040E358 = (ctx->GetS64(6) <= 0L);
        ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // move
        if (branchTaken_at_0040e358_0x0040E358) goto label_0x0040e3d8;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(10, (ulong)((long)ctx->GetU64(9) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(2, (int)((uint)ctx->GetU32(8) + (uint)ctx->GetU32(6)));
    label_0x0040e37c:
        ctx->SetS32(4, ctx->GetS32(2) >> 1);
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 3));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(10));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        bool branchTaken_at_0040e3b0_0x0040E3B0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(3)) ? 1 : 0));
        if (branchTaken_at_0040e3b0_0x0040E3B0) goto label_0x0040e3c0;
        ctx->SetS32(8, (int)((uint)ctx->GetU32(4) + 1));
        goto label_0x0040e3c4;
    label_0x0040e3c0:
        bool branchTaken_at_0040e3c0_0x0040E3C0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
        if (branchTaken_at_0040e3c0_0x0040E3C0) goto label_0x0040e3d4;
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
    label_0x0040e3c4:
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(8) < (long)ctx->GetS64(6)) ? 1 : 0));
        bool branchTaken_at_0040e3cc_0x0040E3CC = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(8) + (uint)ctx->GetU32(6)));
        if (branchTaken_at_0040e3cc_0x0040E3CC) goto label_0x0040e37c;
    label_0x0040e3d8:
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(8) + (long)ctx->GetU64(0))); // move
        ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
    label_0x0040e3d4:
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // If the key at the candidate index is not the requested key, 0 is returned and nothing is
        // written.
        if (ctx->GetU64(3) == ctx->GetU64(5)) goto label_0x0040e418;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;

    label_0x0040e418:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        goto label_0x0040e41c;
    label_0x0040e428:
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 3));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
    label_0x0040e41c:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
        bool branchTaken_at_0040e478_0x0040E478 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (!branchTaken_at_0040e478_0x0040E478) goto label_0x0040e47c;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        goto label_0x0040e428;
    label_0x0040e47c:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetS32(2, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        ctx->SetS32(4, (int)((uint)ctx->GetU32(3) << 3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 3));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
