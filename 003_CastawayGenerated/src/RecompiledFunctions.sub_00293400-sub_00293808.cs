/*
 * Each function works on guest registers in CpuContext and guest memory through Ps2Memory, with
 * arguments in registers 4–8, results in register 2, register 29 as the stack pointer and register
 * 31 as the return address. Several functions share one object layout: the word at +200 points to
 * a table of entry pointers, the table length is the global word at 0x004927C4, and each entry
 * keeps a flag word at +280 and a number at +252. sub_00293400 picks a table index and then calls
 * sub_002934A8; sub_002934A8 and sub_00293508 clear or set bit 0x4000 of the word at +256.
 * sub_00293560 and sub_00293680 write a mode to +260 and use sub_00293598 to set or clear bit 4 in
 * every entry, while sub_002936D0 searches for an unused entry number. sub_00293600 makes a call
 * through a descriptor, and the remaining functions store fields, store a word at +4 before
 * calling sub_00141A48, or just return.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00293400 @ 0x00293400 - 0x00293488
    public static unsafe void sub_00293400(CpuContext* ctx, byte* ram) {
        // Every function here returns at once when RuntimeDispatcher.CheckEntry reports true for
        // its start address, before any register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x00293400, ctx, ram)) return;
        ctx->SetS32(3, 0x00490000);
        // Opens a 64-byte frame: registers 16–18 are saved as 128-bit values at +48, +32 and +16,
        // and register 31 at +0, and all of them are restored from the same slots before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        // 0x00490000 + 0x27C4 addresses the global table length that sub_00293598 and sub_002936D0
        // also read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x27C4u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // The index counts down from the last slot, so a length of 0 gives -1 and skips the loop
        // entirely.
        ctx->SetS32(16, ctx->GetS32(2) - 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Adding register 0, which always reads as zero, is a plain copy; register 17 keeps the
        // object pointer and register 18 keeps the 0x00490000 base across the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool skipLoop = ctx->GetS64(16) < 0L;
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        bool found = false;
        if (!skipLoop) {
            // The length is read again before every division, so the divisor follows any change
            // made during sub_001249A0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x27C4u));
            bool again;
            do {
                ctx->SetS32(4, ctx->GetS32(17) + 256);
                // Because the index starts below the length, the remainder equals the index: with
                // a length of 5 the first pass computes 4 % 5 = 4 and passes 4 in register 5.
                uint dividend = ctx->GetU32(16);
                uint divisor = ctx->GetU32(2);
                // With a zero divisor LO is set to all ones and HI to the dividend instead of
                // dividing, and the test that follows raises Break code 7.
                if (divisor == 0u) {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(int)dividend;
                } else {
                    ctx->LO = (ulong)(int)(dividend / divisor);
                    ctx->HI = (ulong)(int)(dividend % divisor);
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(5, ctx->HI);
                ctx->SetU64(31, 0x0029344CUL);
                // Register 4 holds object+256 and register 5 the index; a nonzero register 2
                // afterwards counts as a match and ends the search.
                sub_001249A0(ctx, ram);
                found = ctx->GetU64(2) != ctx->GetU64(0);
                // The index is copied into register 2 before the match test so that the break
                // carries it out; on a miss, register 2 is overwritten with the length again.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (found) {
                    break;
                }
                ctx->SetS32(16, ctx->GetS32(16) - 1);
                again = ctx->GetS64(16) >= 0L;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x27C4u));
            } while (again);
        }
        // With no match the stored value is 0, the same value a match at index 0 produces.
        if (!found) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The chosen index is stored at object+204 before the object is handed to sub_002934A8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00293470UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002934A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293488 @ 0x00293488 - 0x002934A8
    public static unsafe void sub_00293488(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293488, ctx, ram)) return;
        // Only keeps register 31 in a 16-byte frame around a call to sub_00293508, passing
        // registers 4–7 through unchanged.
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00293498UL);
        sub_00293508(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002934A8 @ 0x002934A8 - 0x00293508
    public static unsafe void sub_002934A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002934A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Register 5 = 14 and register 4 = object+256 are the arguments to sub_001249A0, and
        // register 16 keeps the object for the branch below.
        ctx->SetS32(5, 14);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002934C4UL);
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        sub_001249A0(ctx, ram);
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // -16385 is 0xFFFFBFFF, a mask that clears only bit 0x4000; 14 is that bit's position.
        ctx->SetS32(3, -16385);
        if (!isZero) {
            // Read-modify-write of the word at object+256, done only when sub_001249A0 returned
            // nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
            ctx->SetS32(4, 0x004C0000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            // Register 4 becomes 0x004C0000 + 0x5DC0 = 0x004C5DC0, and registers 5–8 are zeroed
            // for sub_00279D38, which is called only on this branch.
            ctx->SetS32(4, ctx->GetS32(4) + 0x5DC0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256u, ctx->GetU32(2));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002934F4UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293508 @ 0x00293508 - 0x00293560
    public static unsafe void sub_00293508(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293508, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Mirrors sub_002934A8: same test through sub_001249A0 with 14 on object+256, but it sets
        // the bit instead of clearing it.
        ctx->SetS32(5, 14);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00293524UL);
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        sub_001249A0(ctx, ram);
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x004C0000);
        // A zero result sets bit 0x4000 in the word at object+256; a nonzero result leaves the
        // word as it is.
        if (!isSet) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
            ctx->SetU64(2, ctx->GetU64(2) | 0x4000UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256u, ctx->GetU32(2));
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Unlike sub_002934A8, sub_00279D38 is called on both paths, here with 0x004C0000 + 0x5DC8
        // = 0x004C5DC8 and zeros in registers 5–8.
        ctx->SetS32(4, ctx->GetS32(4) + 0x5DC8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00293550UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293560 @ 0x00293560 - 0x00293598
    public static unsafe void sub_00293560(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293560, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        // The mode in register 5 is stored at object+260 before the comparison; mode 2 becomes
        // argument 1 and any other mode becomes 0 for sub_00293598, and register 4 still holds the
        // object.
        ctx->SetS32(2, 2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 260u, ctx->GetU32(5));
        if (isTwo) {
            ctx->SetU64(31, 0x0029357CUL);
            ctx->SetS32(5, 1);
            sub_00293598(ctx, ram);
        } else {
            ctx->SetU64(31, 0x0029358CUL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00293598(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293598 @ 0x00293598 - 0x00293600
    public static unsafe void sub_00293598(CpuContext* ctx, byte* ram) {
        // Makes no calls, so it needs no frame and leaves register 31 as it is.
        if (RuntimeDispatcher.CheckEntry(0x00293598, ctx, ram)) return;
        ctx->SetS32(2, 0x00490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x27C4u));
        // An empty table returns with register 2 = 0 and no entry is touched.
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty) {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            // -5 is 0xFFFFFFFB, the mask that clears only bit 4.
            ctx->SetS32(8, -5);
            // The table pointer at object+200 is read again at the end of each pass, and register
            // 6 counts from 0 up to the length.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            while (true) {
                // The entry address is the table pointer plus index*4, so index 2 reads the word
                // at table+8.
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Null entries are skipped but still advance the index.
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } else {
                    // A nonzero register 5 sets bit 4 in the entry's word at +280, and zero clears
                    // it with the -5 mask.
                    bool clearFlag = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 280u));
                    if (!clearFlag) {
                        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                    } else {
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(8));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 280u, ctx->GetU32(2));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
                // Unsigned index < length; the loop covers each index once, and register 2 ends as
                // 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(7) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293600 @ 0x00293600 - 0x00293678
    public static unsafe void sub_00293600(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293600, ctx, ram)) return;
        // 32-byte frame with register 31 at +16; bytes +0..+7 hold the eight-byte table record
        // copied below.
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The signed halfword at descriptor+2 chooses the path: negative means the descriptor
        // names the target directly, and zero or more selects a record from a table.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool isNegative = ctx->GetS64(7) < 0L;
        // The word at descriptor+8 is the base pointer that the final register 4 is built from on
        // both paths.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!isNegative) {
            // The signed halfword at descriptor+4 is the offset from the base to the word that
            // holds the table address.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Scaled by 8, and with the -8 and -1 offsets below, the record read spans
            // table+8*index-8 up to table+8*index-1, so index 1 reads the first eight bytes and
            // index 3 reads bytes 16–23.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right load and store pairs move the eight bytes into the frame without
            // needing 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // From the copied record, the word at +4 is the call target, and the signed halfword
            // at +0 (read below) is an offset.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        } else {
            // On the negative path the word at descriptor+4 is itself the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        isNegative = ctx->GetS64(7) < 0L;
        // The signed halfword at descriptor+0 is added on both paths; on the table path the
        // record's halfword is added too.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!isNegative) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        } else {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x00293668UL);
        // Register 4 = base + offset sum; for example, a descriptor halfword of 16 and a record
        // halfword of 4 give base+20. Register 2 is not changed after the indirect call, so the
        // target's register 2 is what the caller sees.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293678 @ 0x00293678 - 0x00293680
    public static unsafe void sub_00293678(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293678, ctx, ram)) return;
        // Releases 32 bytes of stack and continues into sub_00293680, whose 32-byte frame then
        // starts at the stack pointer this was entered with; register 31 must already hold the
        // return target.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00293680(ctx, ram);
    }

    // sub_00293680 @ 0x00293680 - 0x002936B8
    public static unsafe void sub_00293680(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293680, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Register 5 = 0, so the following sub_00293598 call clears bit 4 in every entry, and the
        // mode word at +260 that sub_00293560 writes is reset to zero first.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029369CUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(0));
        sub_00293598(ctx, ram);
        ctx->SetU64(31, 0x002936A4UL);
        // Register 16 kept the object across the first call, so object+264 can be passed to
        // sub_002BB5E0.
        ctx->SetS32(4, ctx->GetS32(16) + 264);
        sub_002BB5E0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002936B8 @ 0x002936B8 - 0x002936D0
    public static unsafe void sub_002936B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002936B8, ctx, ram)) return;
        // Stores register 5 at +1204, register 7 at +1208, register 6 at +1212 and register 8 at
        // +1216, so registers 6 and 7 land in the opposite order to their numbers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1216u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1204u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1208u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1212u, ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002936D0 @ 0x002936D0 - 0x00293780
    public static unsafe void sub_002936D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002936D0, ctx, ram)) return;
        // Returns the smallest number in [0, length) that no other nonzero entry holds at +252,
        // ignoring the entry equal to register 5; a null register 5 returns 0 at once.
        bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(3, 0x00490000);
        if (!hasOwner) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // An empty table also returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x27C4u));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty) {
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
            // Register 10 = 1 means the current candidate is still free, and it is set back to 1
            // before each new candidate.
            ctx->SetS32(10, 1);
            bool moreIds;
            do {
                bool noEntries = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noEntries) {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x27C4u));
                    // Each candidate rescans the table from its start, with register 3 stepping 4
                    // bytes per entry.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
                    bool moreEntries;
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        // Null entries and the register 5 entry itself are passed over; any other
                        // entry whose word at +252 equals the candidate marks it as taken and ends
                        // the scan.
                        if (!isNull && ctx->GetU64(2) != ctx->GetU64(5)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
                            if (ctx->GetU64(2) == ctx->GetU64(7)) {
                                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            }
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(8) ? 1 : 0));
                        moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (moreEntries);
                }
                // A candidate that stayed free is returned at once; for example, with length 3,
                // entry A at 0 and entry B at 2, candidate 0 is taken and 1 is returned.
                if (ctx->GetU64(10) == ctx->GetU64(0)) {
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                } else {
                    ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Candidates stop at the length, so when every number from 0 to length-1 is taken
                // the result is 0, the same value a free 0 gives.
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(9) ? 1 : 0));
                moreIds = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(10, 1);
            } while (moreIds);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293780 @ 0x00293780 - 0x002937A8
    public static unsafe void sub_00293780(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00293780, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 0x004C0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 0x7CB0);
        ctx->SetU64(31, 0x0029379CUL);
        // Stores 0x004C0000 + 0x7CB0 = 0x004C7CB0 in the word at object+4, then calls sub_00141A48
        // with register 4 still pointing at the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
        sub_00141A48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002937A8 @ 0x002937A8 - 0x002937B0
    public static unsafe void sub_002937A8(CpuContext* ctx, byte* ram) {
        // Returns immediately after the entry check and leaves all registers and memory as they
        // were.
        if (RuntimeDispatcher.CheckEntry(0x002937A8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002937B0 @ 0x002937B0 - 0x002937D8
    public static unsafe void sub_002937B0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002937B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 0x004C0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 0x7C90);
        ctx->SetU64(31, 0x002937CCUL);
        // Same steps as sub_00293780, except that 0x004C7C90 is stored at object+4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
        sub_00141A48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002937D8 @ 0x002937D8 - 0x002937E0
    public static unsafe void sub_002937D8(CpuContext* ctx, byte* ram) {
        // Returns immediately after the entry check and leaves all registers and memory as they
        // were.
        if (RuntimeDispatcher.CheckEntry(0x002937D8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002937E0 @ 0x002937E0 - 0x00293808
    public static unsafe void sub_002937E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002937E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 0x004C0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 0x7C70);
        ctx->SetU64(31, 0x002937FCUL);
        // Same steps as sub_00293780, except that 0x004C7C70 is stored at object+4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
        sub_00141A48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293808 @ 0x00293808
    public static unsafe void sub_00293808(CpuContext* ctx, byte* ram) {
        // Returns immediately after the entry check and leaves all registers and memory as they
        // were.
        if (RuntimeDispatcher.CheckEntry(0x00293808, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
