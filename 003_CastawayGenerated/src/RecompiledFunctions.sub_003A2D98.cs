/*
 * Inserts or replaces a key/value entry in an open-addressed hash table kept in emulated memory,
 * ported register by register from a MIPS routine. The table pointer arrives in r4, a pointer to
 * the slot that holds the key object in r5, and the value in r6; they stay in r21, r30 and r20 for
 * the whole call. The home slot is the key's 16-bit hash masked by size-1. Probing covers a window
 * of at most 17 slots around it, forward first and then backward. An empty slot takes the key, and
 * a matching key gets the new value and has its old one released. Otherwise the first deleted
 * marker seen is reused, and if there is none, sub_003A2CA0 runs and the insert is retried. The
 * helpers share state through registers (r2 slot address, r18 slot offset, r16 old value, r17/r19
 * handler arguments), and every exit after the prologue restores the frame through
 * RestoreFrameAndReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions ported to C# with full CPU context.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function: 0x003A2D98 (3812760)

    public static unsafe void sub_003A2D98(CpuContext* ctx, byte* ram)
    {
        // Check for function override first
        if (RuntimeDispatcher.CheckEntry(0x003A2D98, ctx, ram)) return;

        // Prologue: reserve the frame and save the callee-saved registers
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Saves full 128-bit copies of r16-r23 and r30 at 16..144 and the 64-bit return address at
        // 0, all inside the 160-byte frame. RestoreFrameAndReturn reads back the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        // Adding r0 is a register move: r20 keeps the value (third argument) past every call
        // below.
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // r21 keeps the table pointer; word 0 of the table is its slot count and word 4 is the
        // base of the 8-byte slots.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // r30 keeps the address that holds the key object pointer, so later code re-reads the key
        // through it rather than trusting r8.
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // Home slot: hash of the key masked by the table size
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // The key's hash is the halfword at +6. Example: size 64, hash 0x1234 gives home index
        // 0x1234 & 63 = 52, slot offset 52 << 3 = 416.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 6u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetU64(22, ctx->GetU64(5) & ctx->GetU64(2));
        ctx->SetS32(16, (int)ctx->GetU32(22) << 3);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(3));
        // Slot word 0 is the key pointer; zero means the slot has never been used.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool homeEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        // r23 = -1 means no reusable deleted slot has been seen yet; the probes only record one
        // while it still holds -1.
        ctx->SetS32(23, -1);
        if (homeEmpty)
        {
            // Passing 8 names r8 as the register holding the key object loaded at the start.
            InsertKey_003A2D98(ctx, ram, 8, 3812916ul);
            // r2 was overwritten by the refcount update and the handler call, so the slot address
            // is rebuilt from the saved offset in r16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            StoreValueAndReturn_003A2D98(ctx, ram);
            return;
        }

        // These two steps build the sentinel address that marks a deleted slot. The probes below
        // compare slot keys against the same value.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(2, ctx->GetS32(2) + -2520);
        if (ctx->GetU64(4) == ctx->GetU64(2))
        {
            // Home slot holds a deleted marker: remember it
            ctx->SetU64(23, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
            // Pointer identity counts as a match outright (r2 = 1) without looking at the hash or
            // the contents.
            bool sameKey = ctx->GetU64(4) == ctx->GetU64(8);
            ctx->SetS32(2, 1);
            if (!sameKey)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
                bool sameHash = ctx->GetU64(2) == ctx->GetU64(5);
                // Different hashes mean no match (r2 = 0), with no comparison call.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (sameHash)
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    ctx->SetU64(31, 3812984ul);
                    ctx->SetS32(5, ctx->GetS32(8) + 8);
                    sub_0047DE90(ctx, ram);
                    // sub_0047DE90 compares the data at +8 of both key objects; a zero return is
                    // turned into 1 (match), anything else into 0.
                    ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
                }
            }
            bool matched = ctx->GetU64(2) != ctx->GetU64(0);
            // This constant is the base for the two addresses built below and is loaded whether or
            // not the branch is taken.
            ctx->SetS32(2, 5177344);
            if (matched)
            {
                // Key already present: hand over the new value and release the old one
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetS32(19, ctx->GetS32(2) + -23440);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                ctx->SetS32(2, 5177344);
                // The value's descriptor, read from value+8, holds a signed this-offset at +8 and
                // a function address at +12; the offset is added to the value pointer to form r4.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(17, ctx->GetS32(2) + -23656);
                ctx->SetS32(18, (int)ctx->GetU32(22) << 3);
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // r16 takes the value currently stored at slot+4, so it can be released once the
                // new value has been handed over.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 3813056ul);
                ctx->SetS32(7, 170);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // r16, r17 and r19 are callee-saved, so they still hold the old value and the
                // argument addresses after the indirect call.
                ReleaseOldValue_003A2D98(ctx, ram, 3813092ul);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                StoreValueAndReturn_003A2D98(ctx, ram);
                return;
            }
        }

        // Probe window bounds
        ctx->SetS32(19, ctx->GetS32(22) + -8);
        // Taken when home >= 8, so a full 8 slots fit below the home slot.
        if (!(ctx->GetS64(19) < 0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(4, ctx->GetS32(22) + 8);
            ctx->SetS32(5, ctx->GetS32(3) + -1);
            // Signed test of size-1 < home+8, which is true when the window would run past the
            // last slot.
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(4) ? 1ul : 0ul);
            bool beyondEnd = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (beyondEnd)
            {
                // Near the end the window slides down to the last 17 slots. Example: size 64, home
                // 60 gives lower 47 and upper 63; if size-17 is negative (size <= 16) the lower
                // bound becomes 0.
                ctx->SetS32(19, ctx->GetS32(3) + -17);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1ul : 0ul);
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(19, ctx->GetU64(0));
                }
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // Near the start the window is [0, 16], trimmed to [0, size-1] when size <= 16.
            // Example: home 3, size 64 gives [0, 16].
            ctx->SetS32(4, 16);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }
        }

        ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, -1);
        // r16 = upper - home - 1 is the number of forward slots minus one. The loop counts it down
        // to -1, so it visits upper - home slots. Example: home 60, upper 63 visits 61, 62 and 63.
        ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(17));
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        // -1 here means the home slot is already the upper bound, so the forward walk is skipped.
        if (ctx->GetU64(16) == ctx->GetU64(2))
        {
            ctx->SetS32(16, ctx->GetS32(17) - ctx->GetS32(19));
        }
        else
        {
            // Probe forward from the home slot
            ctx->SetS32(18, (int)ctx->GetU32(17) << 3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            while (true)
            {
                // The offset steps before the load, so the home slot, already examined, is never
                // re-read.
                ctx->SetS32(18, ctx->GetS32(18) + 8);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool empty = ctx->GetU64(4) == ctx->GetU64(0);
                // r17 tracks the slot index in step with r18 so a deleted slot can be recorded by
                // index.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                if (empty)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                    // r4 holds the key reloaded through r30, because r8 is not preserved across
                    // the earlier calls.
                    InsertKey_003A2D98(ctx, ram, 4, 3813792ul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    StoreValueAndReturn_003A2D98(ctx, ram);
                    return;
                }
                ctx->SetS32(2, 4849664);
                ctx->SetS32(2, ctx->GetS32(2) + -2520);
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    // ~(0 | r23) is zero only when r23 is all ones, i.e. still -1. Because only
                    // that case records a slot, the home slot or the nearest forward deleted slot
                    // wins over any found later.
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(23)));
                    if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(23, ctx->GetU64(17));
                    }
                }
                else
                {
                    // Called only for occupied, non-deleted slots; r4 holds the probed key and r2
                    // returns non-zero on a match.
                    MatchProbedKey_003A2D98(ctx, ram, 3813304ul);
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    // ReplaceValue builds its handler argument addresses from this r4 base.
                    ctx->SetS32(4, 5177344);
                    if (matched)
                    {
                        ReplaceValue_003A2D98(ctx, ram, 3813372ul, 3813408ul);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        StoreValueAndReturn_003A2D98(ctx, ram);
                        return;
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                ctx->SetS32(2, -1);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                // The slot base is read again on each pass rather than kept across the handler
                // calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            }
            // The backward walk restarts at the home index. r16 = home - lower is decremented
            // next, so it too counts down to -1 over home - lower slots.
            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(2, -1);
            ctx->SetS32(16, ctx->GetS32(17) - ctx->GetS32(19));
        }

        ctx->SetS32(16, ctx->GetS32(16) + -1);
        // -1 means the lower bound equals the home slot, leaving nothing below to probe.
        bool noBackwardRange = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 4849664);
        if (!noBackwardRange)
        {
            // Probe backward from the home slot
            ctx->SetS32(19, -1);
            // The home index in r22 is no longer needed, so r22 caches the deleted marker for the
            // loop.
            ctx->SetS32(22, ctx->GetS32(2) + -2520);
            ctx->SetS32(18, (int)ctx->GetU32(17) << 3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            while (true)
            {
                // The offset steps down before the load. Example: home 60, lower 47 visits 59 down
                // to 47.
                ctx->SetS32(18, ctx->GetS32(18) + -8);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool empty = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                if (empty)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                    InsertKey_003A2D98(ctx, ram, 4, 3813864ul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    StoreValueAndReturn_003A2D98(ctx, ram);
                    return;
                }
                if (ctx->GetU64(4) == ctx->GetU64(22))
                {
                    // Same rule as the forward walk: a deleted slot is recorded only if none has
                    // been recorded yet.
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(23)));
                    if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(23, ctx->GetU64(17));
                    }
                }
                else
                {
                    MatchProbedKey_003A2D98(ctx, ram, 3813560ul);
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 5177344);
                    if (matched)
                    {
                        ReplaceValue_003A2D98(ctx, ram, 3813628ul, 3813664ul);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        StoreValueAndReturn_003A2D98(ctx, ram);
                        return;
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                // Compares against r19, which now holds -1, not the lower bound.
                if (ctx->GetU64(16) == ctx->GetU64(19))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            }
        }

        ctx->SetS32(2, -1);
        // Reached only when the window had no empty slot, no matching key and no deleted slot.
        if (ctx->GetU64(23) == ctx->GetU64(2))
        {
            // No free slot: grow the table and retry
            ctx->SetU64(31, 3813708ul);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // sub_003A2CA0 is called with the table in r4. The argument registers are then set
            // again from the saved copies for the retry.
            sub_003A2CA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 3813724ul);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            // The retry runs in its own frame and performs its own store. This frame only needs to
            // restore and return, so nothing is stored here.
            sub_003A2D98(ctx, ram);
            RestoreFrameAndReturn_003A2D98(ctx, ram);
            return;
        }

        // Reuse the first deleted slot found
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        // r17 keeps the reused slot's offset for rebuilding its address after the handler call.
        ctx->SetS32(17, (int)ctx->GetU32(23) << 3);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(3));
        // The new key's 16-bit reference count at +0 is bumped before it takes the slot.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
        // The deleted slot still holds the marker address, which is itself treated as an object
        // with a reference count at +0 that is decremented.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Masking tests the 16-bit result. A count of 1 drops to 0 and takes the branch; a count
        // of 0 becomes 0xFFFF and does not.
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!stillReferenced)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            // The added constant wraps in 32-bit arithmetic, so this reads a word just below
            // 5439488.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3813944ul);
            // sub_003AD7F8 gets that global word, the object in r5, and the object's halfword at
            // +4 plus 9.
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(5, 5177344);
        ctx->SetS32(6, 5177344);
        ctx->SetS32(5, ctx->GetS32(5) + -23328);
        // The key pointer overwrites the marker only after the marker's count has been adjusted.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -23656);
        // The same acquire call as in InsertKey: arguments 5177344-23328, 5177344-23656 and 190 go
        // to the value's handler.
        ctx->SetS32(7, 190);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint handler = ctx->GetU32(3);
        ctx->SetU64(31, 3813992ul);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        // r2 was clobbered by the calls, so the slot address is rebuilt from the offset in r17.
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        StoreValueAndReturn_003A2D98(ctx, ram);
    }

    // Writes the key held in the given register into the slot at r2, bumps its reference count
    // and calls the value's handler.
    private static unsafe void InsertKey_003A2D98(CpuContext* ctx, byte* ram, int keyRegister, ulong returnAddress)
    {
        // The slot's key word is written before the count bump, and both use the key register
        // given by the caller.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(keyRegister));
        ctx->SetS32(5, 5177344);
        ctx->SetS32(6, 5177344);
        ctx->SetS32(5, ctx->GetS32(5) + -23328);
        // The count is the halfword at +0 of the key object. The ushort store wraps it at 16 bits,
        // so 0xFFFF becomes 0.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(keyRegister)));
        ctx->SetS32(6, ctx->GetS32(6) + -23656);
        ctx->SetS32(7, 190);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(keyRegister), (ushort)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        // r8 is reused as scratch only after the key register's last use, which makes passing 8 as
        // keyRegister safe.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        uint target = ctx->GetU32(8);
        // The caller's return address is placed in r31 so the indirect call returns to the
        // matching point in the calling path.
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
    }

    // Compares the probed key in r4 with the key being inserted; r2 is non-zero on a match.
    private static unsafe void MatchProbedKey_003A2D98(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        // The key being inserted is re-read through r30 rather than taken from a register that
        // calls may have changed.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        if (ctx->GetU64(4) == ctx->GetU64(5))
        {
            ctx->SetS32(2, 1);
            return;
        }
        // Hashes at +6 of both keys are compared first; the content comparison runs only when they
        // are equal.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6u));
        bool sameHash = ctx->GetU64(3) == ctx->GetU64(2);
        // Defaults to no match (r2 = 0) when the hashes differ.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (sameHash)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            sub_0047DE90(ctx, ram);
            // A zero result from sub_0047DE90 becomes 1 (match); any other result becomes 0.
            ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        }
    }

    // Hands the new value over to the matched slot at offset r18 and releases the old value.
    private static unsafe void ReplaceValue_003A2D98(CpuContext* ctx, byte* ram, ulong acquireReturn, ulong releaseReturn)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        // On entry r4 holds 5177344 from the caller, so r19 and r17 get the two handler argument
        // addresses used by both the acquire and the release.
        ctx->SetS32(19, ctx->GetS32(4) + -23440);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetS32(4, 5177344);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        ctx->SetS32(17, ctx->GetS32(4) + -23656);
        // r18 is the matched slot's offset; r2 becomes that slot's address.
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // r16 takes the slot's current value before the new one is stored over it, so it can be
        // released afterwards.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        uint target = ctx->GetU32(8);
        ctx->SetU64(31, acquireReturn);
        // 170 is passed as r7 to the acquire handler. ReleaseOldValue passes 171 to its own
        // handler.
        ctx->SetS32(7, 170);
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ReleaseOldValue_003A2D98(ctx, ram, releaseReturn);
    }

    // Calls the release handler of the previous value held in r16, if any.
    private static unsafe void ReleaseOldValue_003A2D98(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // A zero old value skips the release.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, 171);
            // The release handler uses a different descriptor entry (signed this-offset at +16,
            // function at +20) from the acquire path (+8, +12).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
    }

    // Stores the value beside the key in the slot at r2, then leaves the function.
    private static unsafe void StoreValueAndReturn_003A2D98(CpuContext* ctx, byte* ram)
    {
        // The value goes in the slot's second word. r2 must already hold the slot address; every
        // caller rebuilds it just before this call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(20));
        RestoreFrameAndReturn_003A2D98(ctx, ram);
    }

    // Epilogue: restore the callee-saved registers and release the frame.
    private static unsafe void RestoreFrameAndReturn_003A2D98(CpuContext* ctx, byte* ram)
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Registers are restored from the same offsets used in the prologue before the 160-byte
        // frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Control goes back through the dispatcher to the address restored into r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
