/*
 * Copies one record into another: the source record's address arrives in register 5, the
 * destination's in register 4, and the destination address is returned in register 2. The record
 * holds seven lists at offsets 0, 20, 40, 60, 76, 92 and 108, each with a start word at +0, an end
 * word at +4 and a limit word at +8. For each list, the element count comes from the source's
 * span, and a block is requested from sub_001249B0 with the list's +12 field as first argument.
 * The destination's start, end and limit are then set to the new block, and the elements are
 * copied. The first three lists hold 8-byte elements copied in a loop, plus a byte at +16; the
 * next three hold 4-byte elements copied by one sub_00463750 call; the last holds 60-byte
 * elements. Registers 16–23, 30 and 31 are saved in a 192-byte frame that also holds six spilled
 * field addresses.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_001758F0 at 0x001758F0
    // Recompiled from PS2 MIPS R5900
    // PS2 function sub_001758F0 at 0x001758F0
    public static unsafe void sub_001758F0(CpuContext* ctx, byte* ram)
    {
        // GUARD: check if this is a known JIT function entry
        if (RuntimeDispatcher.CheckEntry(0x001758F0U, ctx, ram)) return;
        // Opens a 192-byte frame by moving the stack pointer (register 29) down; the same amount
        // is added back just before OnReturn.
        ctx->SetS32( 29, (ctx->GetS32(29) + -192));
        // Registers 16–23 and 30 are saved as full 128-bit values at offsets 48–176 and the return
        // address as 64 bits at 32, since all of them are overwritten below; offsets 0–20 stay
        // free for spilled field addresses.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // Register 17 keeps the source record address for the whole function; it is set between
        // the saves, after its old value was already stored.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));

        // First list: 8-byte elements
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // Byte span of the source list, divided by 8, gives the element count; e.g. start 0x1000
        // and end 0x1018 give 24 bytes and 3 elements.
        ctx->SetS32( 2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // The zero test is computed before register 18 is set, and register 18 is assigned on both
        // paths: it holds the destination record address and later becomes the return value.
        bool branch_17 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!branch_17) {
            // The byte size is the count shifted back by 3, so a span that is not a multiple of 8
            // is rounded down; 3 elements give 24 bytes.
            ctx->SetS32(16, (int)ctx->GetU32(2) << 3);
            // Arguments to sub_001249B0 are the destination field at +12, the byte size, the value
            // 4, and zero in register 7.
            ctx->SetS32( 4, (ctx->GetS32(18) + 12));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            // Register 31 receives the return address for the call, and register 7 is cleared as
            // the fourth argument.
            ctx->SetU64(31, 1530192u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // The block address returned in register 2 becomes the new start.
            ctx->SetU64( 3, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            // For an empty source no block is requested; start and size are both zero, so the
            // destination's start, end and limit all become zero.
            ctx->SetU64( 3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The limit at +8 is start plus size. The end at +4 first equals the start and is moved to
        // the real end only after copying.
        ctx->SetS32( 2, (ctx->GetS32(3) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(2));
        // Register 4 becomes the write cursor for the copy loop.
        ctx->SetU64( 4, (ctx->GetU64(3) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(3));
        // Field addresses for the remaining lists in both records are computed once here. The
        // pairs for offsets 20, 40 and 60 go into registers 19–23 and 30; those for 76, 92 and 108
        // go into stack slots 0–20, destination first, then source.
        ctx->SetS32( 5, (ctx->GetS32(18) + 76));
        ctx->SetS32( 6, (ctx->GetS32(17) + 76));
        ctx->SetS32( 7, (ctx->GetS32(18) + 92));
        // Source end and start are read again because registers 2 and 3 were reused for the count
        // and the new limit.
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32( 8, (ctx->GetS32(17) + 92));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(19, (ctx->GetS32(18) + 20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(5));
        ctx->SetS32(20, (ctx->GetS32(17) + 20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU32(6));
        ctx->SetS32( 5, (ctx->GetS32(18) + 108));
        ctx->SetS32( 6, (ctx->GetS32(17) + 108));
        ctx->SetS32(21, (ctx->GetS32(18) + 40));
        ctx->SetS32(22, (ctx->GetS32(17) + 40));
        ctx->SetS32(23, (ctx->GetS32(18) + 60));
        ctx->SetS32(30, (ctx->GetS32(17) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, (uint)ctx->GetU32(5));
        // The do-while body runs at least once, so an empty source is skipped by this test.
        bool branch_39 = (ctx->GetU64(2) == ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU32(6));
        if (!branch_39) {
            bool branch_85;
            do {
                // Each pass moves one 8-byte element through register 7 using left/right double
                // loads and stores, which do not require the addresses to be 8-byte aligned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                ctx->SetS32( 2, (ctx->GetS32(2) + 8));
                // The loop ends only when the source cursor equals the end exactly, so it relies
                // on the span being a whole number of 8-byte elements.
                branch_85 = (ctx->GetU64(2) != ctx->GetU64(3));
                ctx->SetS32( 4, (ctx->GetS32(4) + 8));
            } while (branch_85);
        }
        // The destination end becomes the final write cursor, which is the start plus 8 times the
        // number of elements copied.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(4));
        // The byte at +16 is copied after the list; it is zero-extended into register 2 before
        // being stored.
        ctx->SetZ32( 2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 16u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 16u, (byte)ctx->GetU32(2));

        // Second list: 8-byte elements
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        ctx->SetS32( 3, (ctx->GetS32(3) - ctx->GetS32(2)));
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        bool branch_131 = (ctx->GetU64(3) == ctx->GetU64(0));
        // Here the byte size is computed before the zero test, and it is reset to zero on the
        // empty path.
        ctx->SetS32(16, (int)ctx->GetU32(3) << 3);
        if (!branch_131) {
            // The first argument is destination+32, which is the +12 field of this list.
            ctx->SetS32( 4, (ctx->GetS32(18) + 32));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            ctx->SetU64(31, 1530396u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64( 4, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            ctx->SetU64( 4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32( 2, (ctx->GetS32(4) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), (uint)ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, (uint)ctx->GetU32(2));
        // Register 3 becomes the write cursor, starting at the new block.
        ctx->SetU64( 3, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (uint)ctx->GetU32(4));
        // Register 4 is reused as the source end, so the loop compares the source cursor in
        // register 2 against it.
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        if (ctx->GetU64(2) != ctx->GetU64(4)) {
            bool branch_239;
            do {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                ctx->SetS32( 2, (ctx->GetS32(2) + 8));
                branch_239 = (ctx->GetU64(2) != ctx->GetU64(4));
                ctx->SetS32( 3, (ctx->GetS32(3) + 8));
            } while (branch_239);
        }
        // The destination end is the final write cursor.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (uint)ctx->GetU32(3));
        ctx->SetZ32( 2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 16u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 16u, (byte)ctx->GetU32(2));

        // Third list: 8-byte elements
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32( 3, (ctx->GetS32(3) - ctx->GetS32(2)));
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        bool branch_175 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(16, (int)ctx->GetU32(3) << 3);
        if (!branch_175) {
            ctx->SetS32( 4, (ctx->GetS32(18) + 52));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            ctx->SetU64(31, 1530532u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64( 4, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            ctx->SetU64( 4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32( 2, (ctx->GetS32(4) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), (uint)ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, (uint)ctx->GetU32(2));
        ctx->SetU64( 3, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, (uint)ctx->GetU32(4));
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        if (ctx->GetU64(2) != ctx->GetU64(4)) {
            bool branch_313;
            do {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                ctx->SetS32( 2, (ctx->GetS32(2) + 8));
                branch_313 = (ctx->GetU64(2) != ctx->GetU64(4));
                ctx->SetS32( 3, (ctx->GetS32(3) + 8));
            } while (branch_313);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, (uint)ctx->GetU32(3));
        ctx->SetZ32( 2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 16u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 16u, (byte)ctx->GetU32(2));

        // Fourth list: 4-byte elements, copied by sub_00463750
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
        ctx->SetS32( 3, (ctx->GetS32(3) - ctx->GetS32(2)));
        ctx->SetS32(3, ctx->GetS32(3) >> 2);
        bool branch_347 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(16, (int)ctx->GetU32(3) << 2);
        if (!branch_347) {
            ctx->SetS32( 4, (ctx->GetS32(18) + 72));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            ctx->SetU64(31, 1530668u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // The new start is held in register 5 and copied to register 4 at the next store, so
            // it becomes the first argument of sub_00463750.
            ctx->SetU64( 5, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            ctx->SetU64( 5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32( 2, (ctx->GetS32(5) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), (uint)ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, (uint)ctx->GetU32(2));
        ctx->SetU64( 4, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, (uint)ctx->GetU32(5));
        // Register 16 is reloaded with the full source byte span rather than the rounded size. It
        // is passed as the third argument, with the source start as the second.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(16, (ctx->GetS32(16) - ctx->GetS32(5)));
        ctx->SetU64(31, 1530724u); ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // The value sub_00463750 returns in register 2, plus the span, is stored as the
        // destination end.
        ctx->SetS32( 2, (ctx->GetS32(2) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, (uint)ctx->GetU32(2));

        // Fifth list: 4-byte elements
        ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32( 2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool branch_403 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
        if (!branch_403) {
            // The allocator argument is destination+88, the +12 field of this list.
            ctx->SetS32( 4, (ctx->GetS32(18) + 88));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            ctx->SetU64(31, 1530780u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64( 3, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            ctx->SetU64( 3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The destination field address is reloaded from slot 0, and the new start is written to
        // both +0 and +4 before the copy.
        ctx->SetS32( 8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32( 2, (ctx->GetS32(3) + ctx->GetS32(16)));
        ctx->SetU64( 4, (ctx->GetU64(3) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, (uint)ctx->GetU32(2));
        // The source field address is reloaded from slot 4 because register 7 may have been
        // cleared for the allocator call.
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(16, (ctx->GetS32(16) - ctx->GetS32(5)));
        ctx->SetU64(31, 1530844u); ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // The destination field address is read from slot 0 again so the end can be stored after
        // the copy.
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32( 2, (ctx->GetS32(2) + ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (uint)ctx->GetU32(2));

        // Sixth list: 4-byte elements
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32( 2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool branch_451 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
        if (!branch_451) {
            ctx->SetS32( 4, (ctx->GetS32(18) + 104));
            ctx->SetU64( 5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32( 6, 4);
            ctx->SetU64(31, 1530904u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64( 3, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            ctx->SetU64( 3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetS32( 2, (ctx->GetS32(3) + ctx->GetS32(16)));
        ctx->SetU64( 4, (ctx->GetU64(3) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetU32(2));
        // The source field address is read from slot 12 again to get the start and span passed to
        // sub_00463750.
        ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(16, (ctx->GetS32(16) - ctx->GetS32(5)));
        ctx->SetU64(31, 1530968u); ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetS32( 2, (ctx->GetS32(2) + ctx->GetS32(16)));
        // Register 3 is built in two halves, the upper part from this negative immediate and the
        // low 16 bits ORed in below, for the count calculation of the next list. The store between
        // them belongs to the previous list.
        ctx->SetS32( 3, -286392320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, (uint)ctx->GetU32(2));
        ctx->SetU64( 3, (ctx->GetU64(3) | 61167ul));

        // Seventh list: 60-byte elements (count via multiply by inverse)
        ctx->SetS32( 8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
        ctx->SetS32( 2, (ctx->GetS32(2) - ctx->GetS32(4)));
        // Only the low 32 bits of span times the constant are kept, and the arithmetic shift by 2
        // then gives the element count, as the comment above describes. This relies on the span
        // being an exact multiple of 60. LO and HI are set the way the multiply instruction leaves
        // them.
        long mult_827 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)mult_827; ctx->HI = (ulong)(int)(mult_827 >> 32);
        ctx->SetS32( 2, (int)mult_827);
        ctx->SetS32(16, ctx->GetS32(2) >> 2);
        bool branch_526 = (ctx->GetU64(16) == ctx->GetU64(0));
        // Register 5 holds 60 before the zero test, so the allocation size can be formed as count
        // times 60.
        ctx->SetS32( 5, 60);
        if (!branch_526) {
            ctx->SetS32( 4, (ctx->GetS32(18) + 120));
            // The requested size is count times 60, taken from LO; e.g. 2 elements request 120
            // bytes.
            long mult_851 = (long)ctx->GetS32(16) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)mult_851; ctx->HI = (ulong)(int)(mult_851 >> 32);
            ctx->SetS32( 6, 4);
            ctx->SetU64( 5, ctx->LO);
            ctx->SetU64(31, 1531044u); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64( 4, (ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
            // On the empty path, register 16 is already zero because the count was zero, so only
            // the start is cleared.
            ctx->SetU64( 4, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // Count times 60 is formed again for the limit at +8, which is the start plus the size; on
        // the empty path it is zero.
        ctx->SetS32( 2, 60);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(4));
        long mult_905 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mult_905; ctx->HI = (ulong)(int)(mult_905 >> 32);
        ctx->SetS32( 3, (int)mult_905);
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(4));
        ctx->SetS32( 2, (ctx->GetS32(3) + ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetU32(2));
        // The source field address is reloaded from slot 20 and the destination from slot 16 for
        // the copy loop.
        ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool branch_939 = (ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        if (!branch_939) {
            bool branch_945;
            do {
                // Each pass copies one 60-byte element as seven 8-byte pieces through registers 7,
                // 8, 5 and 6, using left/right loads and stores at offsets 0–55.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 24u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 40u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 48u);
                // The last 4 bytes, at offset 56, use a plain word load and store instead of a
                // left/right pair.
                ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, (uint)ctx->GetU32(6));
                // Both cursors move by 60, and the loop ends when the source cursor reaches the
                // end exactly.
                ctx->SetS32( 2, (ctx->GetS32(2) + 60));
                branch_945 = (ctx->GetU64(2) != ctx->GetU64(3));
                ctx->SetS32( 4, (ctx->GetS32(4) + 60));
            } while (branch_945);
            // The destination field address is reloaded so the end can be stored after the loop.
            ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        }

        // Epilogue: return the new record and restore saved registers
        ctx->SetU64( 2, (ctx->GetU64(18) + ctx->GetU64(0)));
        // The saved registers are restored from the same offsets they were stored at in the
        // prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // The end of the last list is stored after the restores. Registers 4 and 7 are not
        // restored, so they still hold the final write cursor and the destination field address;
        // on the empty path the cursor is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, (uint)ctx->GetU32(4));
        // Releases the 192-byte frame.
        ctx->SetS32( 29, (ctx->GetS32(29) + 192));
        // Control returns through the dispatcher, using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
