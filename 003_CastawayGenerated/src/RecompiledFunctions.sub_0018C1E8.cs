/*
 * Runs a guest routine that looks for a table entry accepted by sub_0018BC78 and returns 1 in
 * register 2 when one is found, or 0 when none is. It starts from a base pointer in register 4 and
 * an optional record pointer in register 9. A gate word at base+163840+22140 must be nonzero
 * before any work is done. With a record pointer, it resolves an object through two levels of
 * indirect calls and refreshes the record when a word differs. It then retries the slot index
 * stored in the record before falling back to a scan of every index. Callee-saved registers are
 * spilled to a 176-byte stack frame and restored before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 function registry.
/// </summary>
public static partial class RecompiledFunctions
{
/// <summary>
/// Arguments arrive in guest registers 4 to 9 and the result leaves in register 2; ctx holds the
/// register file and ram is guest memory addressed by 32-bit guest pointers.
/// </summary>
public static unsafe void sub_0018C1E8(CpuContext* ctx, byte* ram) {
    // When the dispatcher reports the entry as handled, the body is skipped entirely, so no frame
    // is pushed and nothing is restored.
    if (RuntimeDispatcher.CheckEntry(0x18C1E8, ctx, ram)) return;
    // Frame layout: 128-bit saves of registers 16 to 23 and 30 at offsets 32 to 160, register 31
    // at 16, and incoming registers 5 and 6 at 0 and 4.
    ctx->SetS32(29, ctx->GetS32(29) + -176);
    // 131072 | 32768 = 163840 (0x28000); register 4 becomes base + 163840, and every later flag
    // and table read is an offset from that.
    ctx->SetS32(2, 131072);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
    ctx->SetU64(2, ctx->GetU64(2) | 32768);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
    // Incoming arguments are copied into callee-saved registers because later calls overwrite the
    // argument registers: 20 = base, 23 = register 8, 30 = register 7, 18 = register 9 (record
    // pointer).
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
    ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
    ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    // These two words are reloaded as registers 6 and 7 for each sub_0018BC78 call, one argument
    // position later than they arrived.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
    // Gate word at base + 185980 (163840 + 22140); when it is zero neither path runs and the
    // result is 0.
    ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140u)));
    ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
    // resolved selects the record path, scanSlots selects the full scan, and when both stay false
    // the result is 0.
    bool resolved = false;
    bool scanSlots = false;
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11540u)));
        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11544u)));
        // The sum of the words at +11540 and +11544 is the index into the +13948 table here, and
        // the scan's start index later.
        ctx->SetS32(21, ctx->GetS32(3) + ctx->GetS32(2));
        // A null record pointer goes straight to the full scan.
        if (ctx->GetU64(18) == ctx->GetU64(0)) {
            scanSlots = true;
        } else {
            // When the word at +12160 is nonzero, the object is the unindexed word at +12164;
            // otherwise it is the +13948 table entry at index r21 times 4.
            ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12160u)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(16, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12164u)));
            } else {
                ctx->SetS32(2, (int)(ctx->GetU32(21) << 2));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13948u)));
                if (ctx->GetU64(5) != ctx->GetU64(0)) {
                    // Call pattern used throughout: r3 is the object's first word, register 4 is
                    // the object plus the signed halfword at r3+232, and the target is the word at
                    // r3+236. The callee's result comes back in register 2.
                    ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
                    ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u)));
                    // Register 31 is loaded as a jal would, so the callee and its OnReturn see a
                    // guest return address.
                    ctx->SetU64(31, 1622668);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            // r17 is computed even when r16 is 0, but it is only used on paths where r16 is
            // nonzero.
            ctx->SetS32(17, ctx->GetS32(16) + 4);
            // The same call pattern at +56/+60 is applied to the word at object+24; the result's
            // word at +44 must be nonzero to mark the object resolved.
            if (ctx->GetU64(16) != ctx->GetU64(0)) {
                ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                ctx->SetU64(31, 1622700);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u)));
                if (ctx->GetU64(3) != ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                    resolved = true;
                }
            }
        }
    }
    if (resolved) {
        // The +56/+60 call is issued again on the reloaded word, and the word at +44 of its result
        // becomes r3.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        ctx->SetU64(31, 1622736);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
        ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u)));
        ctx->SetS32(4, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
        ctx->SetS32(3, -1);
        // The record's first word is compared with word +8 of that object; when they are equal,
        // the record is left as it is.
        if (ctx->GetU64(4) != ctx->GetU64(2)) {
            // -65536 | 65535 = -1 (all bits set). Record words 0, 4, 8, 12 and 16 get -1; words
            // 20, 24, 32 and 36 get 0; word 44 gets 1.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetS32(4, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(18) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(0));
            // The float bits come from 4915200 (0x4B0000) + 7112 and are stored at r18+40, because
            // r2 = r18+32 and the store adds 8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 7112u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(5));
            ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
            ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
            // After the reset the call chain is repeated and its word +8 goes into the record's
            // first word, so a later call with the same value takes the equal path.
            ctx->SetU64(31, 1622844);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
            ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u)));
            ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }
        // The scan is the default from here; only a match on the stored index clears it.
        scanSlots = true;
        ctx->SetS32(2, -1);
        if (ctx->GetU64(18) != ctx->GetU64(0)) {
            // Record word +4 holds a slot index; -1, as left by the reset, skips straight to the
            // scan.
            ctx->SetS32(6, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
            bool sameSlot = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(2, 131072);
            if (!sameSlot) {
                ctx->SetU64(2, ctx->GetU64(2) | 32768);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
                // This is the same two-source lookup as above, but both tables are indexed by the
                // stored index, e.g. index 2 reads +12172 or +13956.
                ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12160u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(3) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12164u)));
                } else {
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(6, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13948u)));
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
                        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u)));
                        ctx->SetU64(31, 1622952);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                }
                // sub_0018BC78 receives: 4 = base, 5 = object, 6/7 = saved arguments, 8 = original
                // register 7, 9 = original register 8, 10 = 0 here (1 in the scan), 11 = record.
                ctx->SetS32(6, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                if (ctx->GetU64(5) != ctx->GetU64(0)) {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                    ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1622992);
                    ctx->SetU64(11, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0018BC78(ctx, ram);
                    // A nonzero return means a match; the r2 = 1 set next is the final result,
                    // since the scan is then skipped and the !resolved branch is not taken.
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (matched) scanSlots = false;
                }
            }
        }
    }
    if (scanSlots) {
        // Bounds: if the word at +12160 is nonzero, indices 0 up to that value minus 1 are
        // scanned; otherwise indices from r21 up to the word at +22152. If the start is not below
        // the bound, nothing runs and the result is 0.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768);
        ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12160u)));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(19, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22152u)));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        }
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The comparison is signed over 64 bits.
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(17) < (long)ctx->GetS64(19)) ? 1 : 0));
        bool hasMore = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 131072);
        if (hasMore) {
            ctx->SetS32(3, 131072);
            ctx->SetS32(4, (int)(ctx->GetU32(17) << 2));
            // 131072 | 46716 = 177788 = 163840 + 13948, so r16 points at the +13948 table entry
            // for the start index; r21 is overwritten with base + 163840.
            ctx->SetU64(2, ctx->GetU64(2) | 46716);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetU64(3, ctx->GetU64(3) | 32768);
            ctx->SetS32(21, ctx->GetS32(20) + ctx->GetS32(3));
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(20));
            // Loop state lives in registers 16, 17, 19, 21 and 22, which this function saved at
            // entry, not in argument registers that each call rewrites.
            do {
                ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12160u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    // 4294965512u wraps to -1784 in the 32-bit add, and 13948 - 1784 = 12164, so
                    // this reads the +12164 table entry for the same index.
                    ctx->SetS32(5, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294965512u)));
                } else {
                    ctx->SetS32(6, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
                        ctx->SetS32(2, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u)));
                        ctx->SetU64(31, 1623140);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        { var __t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(__t, ctx, ram); }
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                }
                ctx->SetS32(6, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                if (ctx->GetU64(5) != ctx->GetU64(0)) {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)((uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                    ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
                    // Register 10 is 1 in the scan, where the stored-index retry passes 0.
                    ctx->SetS32(10, 1);
                    ctx->SetU64(31, 1623180);
                    ctx->SetU64(11, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0018BC78(ctx, ram);
                    // A match sets the result to 1 and stores the index in record word +4 without
                    // leaving the loop, so the last matching index is the one kept and read by the
                    // retry on the next call.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(22, 1);
                        if (ctx->GetU64(18) != ctx->GetU64(0)) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(17));
                        }
                    }
                }
                // The index and the entry pointer advance together, by 1 and by 4 bytes.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(17) < (long)ctx->GetS64(19)) ? 1 : 0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // The scan's result is 0 or 1.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
    } else if (!resolved) {
        // This covers a zero gate word, a null object, or a zero word at +44 on the record path.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    // Saved registers are reloaded from the offsets they were spilled to, then the frame is popped
    // and control returns through the restored register 31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 176);
    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
}

}
