/*
 * Runs a group of routines over a shared CPU context and emulated RAM: each method takes its
 * inputs from numbered registers, reads and writes guest memory through Ps2Memory, leaves any
 * result in register 2 and exits through RuntimeDispatcher.OnReturn with register 31. Three of
 * them walk a table of 80-byte entries whose base and count sit in a parent record. One passes
 * each entry's data to sub_0047C480, one folds 16-bit item values into a stored minimum and
 * maximum, and one searches the entries with sub_003FDB78 and sub_003FDD20 while caching the index
 * of a hit. The rest fill a record with fixed values, copy 32 bytes, or return at once.
 */
#nullable disable
#pragma warning disable CS8981

namespace Castaway.Generated;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0040B208 | Entry: 0x0040B208 | End: 0x0040B2A8 | Size: 152 bytes
    public static void sub_0040B208(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits before touching any register or memory;
        // the same guard opens every method here.
        if (RuntimeDispatcher.CheckEntry(0x0040B208, ctx, ram)) return;
        // Register 29 works as the stack pointer: 64 bytes are reserved here and given back at
        // exit, after registers 16, 17, 18 and 31 are restored from the slots written below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // Register 0 reads as zero, so this copies the record pointer from register 4 into
        // register 17 and keeps it there for the whole loop, since register 4 is rewritten before
        // each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // The word at offset 48 of the record is the entry count; zero skips straight to the
        // epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 48)));
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored before the branch is taken, so the zero-count path needs no
        // other restore; the other path reuses register 16 as its counter.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (!branch)
        {
            // A negative count is treated like zero and the loop is skipped.
            bool branch_0 = ctx->GetS64(2) <= 0;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!branch_0)
            {
                // Register 18 is the byte offset of the current entry, starting at 0 and growing
                // by 80 per pass.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // The word at offset 44 of the record is the base address of the entry table.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44)));
                while (true)
                {
                    // Bit 4 (value 16) of the record's word at offset 16 is tested on every pass
                    // and picks the multiplier for the size argument.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(18)));
                    ctx->SetU64(2, ctx->GetU64(2) & 16);
                    bool branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The entry's word at offset 44 becomes the scaled value in register 6, and
                    // its first word goes into register 4.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                    if (!branch_1)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        // With the bit set the entry value is shifted left by 3, that is times 8,
                        // so 5 becomes 40.
                        ctx->SetS32(6, (int)((long)ctx->GetU32(6) << 3));
                        // Register 31 receives a different fixed value on each side before the
                        // shared call.
                        ctx->SetU64(31, 4239972);
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        // With the bit clear it is shifted left by 4, that is times 16, so 5
                        // becomes 80.
                        ctx->SetS32(6, (int)((long)ctx->GetU32(6) << 4));
                        ctx->SetU64(31, 4239996);
                    }
                    // Register 5 is cleared, so sub_0047C480 gets the entry's first word, zero and
                    // the scaled value.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    // Advance to the next 80-byte entry and count down; the loop ends when the
                    // counter reaches zero, so a count of 3 calls sub_0047C480 for offsets 0, 80
                    // and 160.
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 80));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    // The table base is reread from the record because register 3 was overwritten
                    // with the entry address.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44)));
                }
            }
            // Register 16 served as the counter, so its saved value is reloaded here as well.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        // The epilogue restores the saved registers and releases the 64-byte frame in reverse of
        // the prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B2A8 | Entry: 0x0040B2A8 | End: 0x0040B360 | Size: 184 bytes
    public static void sub_0040B2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B2A8, ctx, ram)) return;
        // Register 3 points 20 bytes into the record: the word there is the base of an 80-byte
        // entry table and the word after it (offset 24) is the entry count.
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
        // A count of zero or less leaves both bounds in memory untouched.
        bool branch = ctx->GetS64(2) <= 0;
        // Register 7 is the outer entry index, starting at 0.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            // Register 12 keeps the address of the table header so the count can be reread after
            // each entry.
            ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(14, 80);
            ctx->SetS32(13, 80);
            // Multiplying by 80 turns the entry index into a byte offset; the product is also
            // mirrored into LO and HI.
            ulong mult = (ulong)((long)ctx->GetS32(7) * (long)ctx->GetS32(14));
            ctx->LO = (ulong)(int)mult; ctx->HI = (ulong)(int)(mult >> 32); ctx->SetS32(2, (int)(mult & 0xFFFFFFFF));
            while (true)
            {
                // The table base is reloaded on each pass and offset by the entry index times 80.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 11 saves the next outer index because register 7 is reused as the item
                // pointer below.
                ctx->SetS32(11, (int)(ctx->GetS32(7) + 1));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // Each entry holds an item count at offset 44 and an item pointer at offset 0; an
                // entry with zero items is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                bool branch_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                if (!branch_0)
                {
                    // Register 10 keeps this entry's byte offset so the entry can be found again
                    // after each item.
                    ulong mult_0 = (ulong)((long)ctx->GetS32(7) * (long)ctx->GetS32(13));
                    ctx->LO = (ulong)(int)mult_0; ctx->HI = (ulong)(int)(mult_0 >> 32); ctx->SetS32(10, (int)(mult_0 & 0xFFFFFFFF));
                    ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
                    while (true)
                    {
                        // Each item is 8 bytes long; its first halfword is read as a signed 16-bit
                        // value and converted to float for the comparisons.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7))));
                        // Registers 5 and 6 point to floats holding the running minimum and
                        // maximum; they are only compared and overwritten here, so the caller must
                        // set them first.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        // A value less than or equal to the stored minimum replaces it, so a
                        // stored 0.0 and a value of -3 leave -3.0.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetFpuBits(1));
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        // If the stored maximum is less than or equal to the value it is replaced,
                        // so a stored 0.0 and a value of 7 leave 7.0.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetFpuBits(1));
                        }
                        // The item count is reloaded from memory on every pass and compared
                        // unsigned against the item index in register 9.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                        ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(10)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(9) < ctx->GetU64(2) ? 1 : 0));
                        bool branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 8));
                        if (branch_1) break;
                    }
                }
                // Outer loop test: the next index from register 11 is compared signed against the
                // count at offset 24, and its byte offset is computed before the exit check.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(12) + 4)));
                ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                bool branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
                ulong mult_1 = (ulong)((long)ctx->GetS32(7) * (long)ctx->GetS32(14));
                ctx->LO = (ulong)(int)mult_1; ctx->HI = (ulong)(int)(mult_1 >> 32); ctx->SetS32(2, (int)(mult_1 & 0xFFFFFFFF));
                if (branch_2) break;
            }
        }
        // No stack frame is used, so the method returns directly with the bounds updated in
        // memory.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B360 | Entry: 0x0040B360 | End: 0x0040B368 | Size: 8 bytes
    public static void sub_0040B360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B360, ctx, ram)) return;
        // Returns 0 in register 2 with no other effect.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B368 | Entry: 0x0040B368 | End: 0x0040B370 | Size: 8 bytes
    public static void sub_0040B368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B368, ctx, ram)) return;
        // Sets the low 16 bits of register 2 and continues directly into sub_0040B370 on the same
        // context; that method ends with OnReturn, so this one has no exit of its own.
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        sub_0040B370(ctx, ram);
    }

    // Function: sub_0040B370 | Entry: 0x0040B370 | End: 0x0040B518 | Size: 424 bytes
    public static void sub_0040B370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B370, ctx, ram)) return;
        // Reserves a 176-byte frame and saves nine registers plus register 31; arguments from
        // registers 4 to 9 and 11 are then moved into saved registers so they outlive the calls
        // below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(18));
        // Register 17 takes register 11: when nonzero it points to a record whose word at offset
        // 16 caches an entry index, with -1 meaning none.
        ctx->SetU64(17, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(21));
        // Register 20 takes register 9; when it is nonzero the search stops at the first hit,
        // otherwise every entry is tried.
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Stack slot 0 keeps register 10, which decides whether the cached entry is tried before
        // the scan; slot 4 starts at 0 and becomes the hit flag returned at the end.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(10)));
        bool branch = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(0)));
        bool finished = false;
        bool stored = false;
        if (!branch)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
            ctx->SetS32(2, (int)(-1));
            // With no cache record or a cached index of -1, control goes straight to the scan of
            // all entries.
            bool branch_0 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(3, (int)(ctx->GetS32(18) + 20));
            if (!branch_0)
            {
                // A nonzero register 10 skips the early attempt, and the scan then tries the
                // cached entry in its normal turn.
                bool branch_1 = ctx->GetU64(10) == ctx->GetU64(0);
                if (!branch_1)
                {
                    // Slot 8 keeps the table header address (record plus 20) so it can be reloaded
                    // after calls.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU32(3)));
                    stored = true;
                }
                else
                {
                    ctx->SetS32(16, (int)(80));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
                    // The cached index times 80 plus the table base gives the entry address, so
                    // index 2 gives base + 160.
                    ulong mult = (ulong)((long)ctx->GetS32(5) * (long)ctx->GetS32(16));
                    ctx->LO = (ulong)(int)mult; ctx->HI = (ulong)(int)(mult >> 32); ctx->SetS32(5, (int)(mult & 0xFFFFFFFF));
                    ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(10, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4240388);
                    ctx->SetS32(5, (int)((ctx->GetS32(2) + ctx->GetS32(5))));
                    // sub_003FDB78 is tried first on the cached entry, receiving the original
                    // register 4 plus the saved arguments and the cache record in register 10; a
                    // nonzero result returns 1 at once.
                    sub_003FDB78(ctx, ram);
                    bool branch_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(1));
                    if (branch_3)
                    {
                        finished = true;
                    }
                    else
                    {
                        // If that fails, the same entry goes to sub_003FDD20 with the full
                        // argument set and the cache record in register 11; a nonzero result also
                        // returns 1, without touching the hit flag or the cache.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                        ulong mult_0 = (ulong)((long)ctx->GetS32(5) * (long)ctx->GetS32(16));
                        ctx->LO = (ulong)(int)mult_0; ctx->HI = (ulong)(int)(mult_0 >> 32); ctx->SetS32(5, (int)(mult_0 & 0xFFFFFFFF));
                        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 4240444);
                        ctx->SetS32(5, (int)((ctx->GetS32(2) + ctx->GetS32(5))));
                        sub_003FDD20(ctx, ram);
                        bool branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)(ctx->GetS32(18) + 20));
                        if (!branch_4)
                        {
                            ctx->SetS32(2, (int)(1));
                            finished = true;
                        }
                    }
                }
            }
        }
        else
        {
            // With no cache record, register 3 is set to the table header address, as on the other
            // paths.
            ctx->SetS32(3, (int)(ctx->GetS32(18) + 20));
        }
        if (!finished)
        {
            if (!stored)
            {
                // Slot 8 is written here unless the nonzero register 10 path already stored it.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU32(3)));
            }
            // The entry count at header offset 4 bounds the scan; a count of zero or less returns
            // the hit flag, which is still 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
            bool branch_5 = ctx->GetS64(2) <= 0;
            // Register 16 is the entry index and register 19 its byte offset, advanced by 1 and 80
            // together.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch_5)
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                while (true)
                {
                    bool skipCall = false;
                    // The entry matching the cached index is skipped only when register 10 was
                    // zero, because that entry was already tried before the scan; every other
                    // entry gets a call.
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                        bool branch_6 = ctx->GetU64(2) == ctx->GetU64(16);
                        if (!branch_6)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                            bool branch_7 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                            if (branch_7)
                            {
                                skipCall = true;
                            }
                            else
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20)));
                            }
                        }
                    }
                    if (!skipCall)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                        // The entry address in register 5 is the table base plus register 19, so
                        // the fourth entry is at base + 240.
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 4240560);
                        ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003FDD20(ctx, ram);
                        bool branch_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)(1));
                        // On a hit the flag in slot 4 becomes 1 and, when a cache record exists,
                        // its word at offset 16 is overwritten with this entry's index.
                        if (!branch_8)
                        {
                            bool branch_9 = ctx->GetU64(17) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(3)));
                            if (!branch_9)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), (uint)(ctx->GetU32(16)));
                            }
                            // With register 20 nonzero a hit ends the search and returns 1; with
                            // it zero the scan continues, so a later hit overwrites the cached
                            // index.
                            bool branch_10 = !(ctx->GetU64(20) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)(1));
                            if (branch_10)
                            {
                                finished = true;
                                break;
                            }
                        }
                        // Register 3 was set to 1 above, so the header address is reloaded from
                        // slot 8 before the count is read.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    // The next index is compared signed against the count, which is reread from
                    // memory on every pass.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    bool branch_11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 80));
                    if (branch_11) break;
                }
            }
            if (!finished)
            {
                // After a full scan the result is the hit flag: 1 if any call to sub_003FDD20 in
                // the scan succeeded, otherwise 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            }
        }
        // The epilogue restores every saved register and frees the frame; register 2 already holds
        // the result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B518 | Entry: 0x0040B518 | End: 0x0040B5C0 | Size: 168 bytes
    public static void sub_0040B518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B518, ctx, ram)) return;
        // Fills a fixed-layout record at register 4 with default values: the word at offset 36
        // gets a constant built from two parts, and the word at offset 32 gets a constant
        // assembled from an upper and a lower 16-bit half.
        ctx->SetS32(2, (int)(5242880));
        ctx->SetS32(3, (int)(-1878196224));
        ctx->SetS32(2, (int)((ctx->GetS32(2) + 3952)));
        ctx->SetS32(7, (int)(64));
        ctx->SetS32(5, (int)(1));
        ctx->SetS32(6, (int)(32));
        ctx->SetU64(3, ctx->GetU64(3) | 48879);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36), (uint)(ctx->GetU32(2)));
        // Register 2 returns the record pointer itself.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // The halfwords at offsets 16 and 18 are both set to 64, and the bytes at 24 and 26 become
        // 1 and 32, while the bytes at 25 and 27 are cleared.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 16), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 24), (byte)(ctx->GetU32(5)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 26), (byte)(ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), (uint)(ctx->GetU32(3)));
        // The words at offsets 0, 4, 8 and 28 and the halfwords at 20 and 22 are cleared.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 18), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 25), (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 27), (byte)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 20), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 22), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), (uint)(ctx->GetU32(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B578 | Entry: 0x0040B578 | End: 0x0040B608 | Size: 144 bytes
    public static void sub_0040B578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B578, ctx, ram)) return;
        // A 16-byte frame is used only to keep register 31 across the optional call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(2, (int)(5242880));
        ctx->SetS32(3, (int)(-559087616));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((ctx->GetS32(2) + 3952)));
        ctx->SetU64(3, ctx->GetU64(3) | 48879);
        // The record gets the same offset-36 constant as in sub_0040B518 and a different offset-32
        // constant; no other field is written here.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 36), (uint)(ctx->GetU32(2)));
        // Only bit 0 of register 5 is tested; when it is set, the record is passed in register 5
        // to sub_00412CE0 with a fixed value in register 4.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool branch = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), (uint)(ctx->GetU32(3)));
        if (!branch)
        {
            ctx->SetS32(4, (int)(5832704));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 4240820);
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 7152)));
            sub_00412CE0(ctx, ram);
        }
        // When the bit is clear, register 2 still holds the value stored at offset 36 on return.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B5C0 | Entry: 0x0040B5C0 | End: 0x0040B608 | Size: 72 bytes
    public static void sub_0040B5C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B5C0, ctx, ram)) return;
        // Copies 32 bytes from the address in register 5 to the address in register 4 as four
        // 8-byte pieces; each left/right pair covers bytes n to n+7, so neither address needs
        // 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 16));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 31));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5) + 24));
        // All four pieces are loaded into registers 3, 6, 7 and 8 before the first store, so the
        // source is read completely before the destination is written.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(4) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(4) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(4) + 16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 31));
        // Register 2 returns 1.
        ctx->SetS32(2, (int)(1));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 24));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0040B608 | Entry: 0x0040B608 | End: 0x0040B6A0 | Size: 152 bytes
    public static void sub_0040B608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B608, ctx, ram)) return;
        // Returns at once, leaving registers and memory as they were.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
