/*
 * Two routines manage one state block whose address arrives in register 4. sub_003C0C50 sets the
 * block up when the word at its offset 0 is zero, forwards its own arguments to sub_003C2D00, and
 * raises the byte at offset 1381 from 0 to 1. sub_003C0E78 lowers that byte from 1 back to 0,
 * tears down what setup built, and releases the counted object whose pointer sits at offset 1340.
 * Each edge of the byte walks the same global list of callback nodes, passing 1 on the rise and 0
 * on the fall. Both routines save callee-saved registers in a frame addressed through register 29,
 * restore them, return 1 in register 2, and hand register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated static recompiled functions for PS2.</summary>
public static partial class RecompiledFunctions {

    /// <summary>Recompiled from 0x3C0C50</summary>
    public static unsafe void sub_003C0C50(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped, so no frame is built and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x3C0C50u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        // The 176-byte frame holds nine 128-bit register saves at offsets 32 through 160 and the
        // 64-bit return address at 16, while offsets 0, 4 and 8 are scratch words used later; each
        // save pairs with a read-back at the end, so adding a save means adding its restore.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
        // Between the saves, register 17 takes the block pointer from register 4, and registers
        // 22, 21, 23 and 30 take the entry values of registers 5, 6, 7 and 8, so they survive the
        // calls below and can be forwarded later.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22));
        (*ctx).SetU64(21, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23));
        (*ctx).SetU64(22, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30));
        (*ctx).SetU64(23, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
        (*ctx).SetU64(30, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // Registers 9 and 10 are parked at frame offsets 4 and 8 because the setup calls may
        // overwrite them; register 9 is reloaded on every path and register 10 only where
        // sub_003C2D00 is called.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(9));
        // Register 2 holds the block's word at offset 0, and setup runs only when it is zero;
        // setup writes 1 there first, so a second call on the same block skips it.
        bool t0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(10));
        if (!t0) {
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 3935412ul);
            (*ctx).SetS32(6, 1);
            // sub_003C10B8 gets the block pointer still in register 4 and 1 in both registers 5
            // and 6.
            sub_003C10B8(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            // The pointer from offset 1340 is also stored at frame offset 0, so the same value can
            // be tested and passed in register 4 to sub_003D8510 after the calls in between, which
            // may change register 4.
            bool t1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(4));
            if (!t1) {
                (*ctx).SetU64(31, 3935432ul);
                // sub_003D8428 receives that nonzero pointer in register 4; a zero pointer skips
                // both this call and the later sub_003D8510 call.
                sub_003D8428(ctx, ram);
            }
            (*ctx).SetS32(2, 64);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, 40);
            // Offset 4 gets 64 here; further down only its bit 0 is kept and 72 is ORed in, so
            // unless a call in between changes it, 64 & 1 = 0 and 0 | 72 gives 72.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
            (*ctx).SetU64(31, 3935460ul);
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 52);
            // Each sub_0047C480 call here gets an address in register 4, zero in register 5 and a
            // byte count in register 6: 40 bytes from offset 12, 1024 from 52, 16 from 1076, 44
            // from 1100 and 16 from 1200.
            sub_0047C480(ctx, ram);
            (*ctx).SetU64(20, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, 1024);
            (*ctx).SetU64(31, 3935484ul);
            (*ctx).SetS32(18, (*ctx).GetS32(17) + 1100);
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1200);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 1076);
            (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, 126);
            bool t2;
            // Walks 8-byte slots from block+52, writing each slot's own address into both words at
            // slot+8 and slot+12; register 3 starts at 126 and is decremented before the test, so
            // the body runs 127 times and the last slot, at offset 52 + 126*8 = 1060, fills
            // offsets 1068 and 1072.
            do {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(2));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u, (*ctx).GetU32(2));
                // The pass that takes register 3 from 0 to -1 is the last one, since the test sees
                // the value after the decrement.
                t2 = (*ctx).GetS64(3) >= 0L;
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 8);
            } while (t2);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3935540ul);
            (*ctx).SetS32(6, 16);
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(16, 65536);
            // Offset 1092 gets the start of the slot area (block+52) and 1096 is zeroed;
            // sub_003C0E78 writes block+52 back to 1092 during teardown.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1092u, (*ctx).GetU32(20));
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1096u, (*ctx).GetU32(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3935568ul);
            (*ctx).SetS32(6, 44);
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).SetS32(2, 131072);
            // Offsets 1136 and 1140 both point at block+1100; sub_003C0E78 treats 1140 equal to
            // block+1100 as the end of its drain loop.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1140u, (*ctx).GetU32(18));
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1136u, (*ctx).GetU32(18));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 72ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1144u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1148u, (*ctx).GetU32(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1180u, (*ctx).GetU32(0));
            (*ctx).SetS32(6, 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1184u, (*ctx).GetU32(0));
            // Offset 1188 gets 65536 from register 16 and 1192 gets 131072, while 1144, 1148,
            // 1180, 1184 and 1196 are zeroed.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1188u, (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1196u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(3));
            (*ctx).SetU64(31, 3935640ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1192u, (*ctx).GetU32(2));
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1092u));
            (*ctx).SetS32(2, 262144);
            // A second record at offset 1200 is filled: 1208 and 1212 point at block+1200, 1244
            // holds 262144, 1248 holds 65536 and 1252 holds the word just read from 1092, which is
            // block+52.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1212u, (*ctx).GetU32(19));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1248u, (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1208u, (*ctx).GetU32(19));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1244u, (*ctx).GetU32(2));
            (*ctx).SetU64(31, 3935672ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1252u, (*ctx).GetU32(3));
            // The value sub_003D8610 leaves in register 2 is stored at offset 1256.
            sub_003D8610(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // Register 4 is reloaded from frame offset 0 because the calls since the first test
            // may have changed it.
            bool t3 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1256u, (*ctx).GetU32(2));
            if (!t3) {
                (*ctx).SetU64(31, 3935692ul);
                sub_003D8510(ctx, ram);
            }
        }
        // If registers 5 and 6 were both zero on entry, sub_003C2D00 is skipped; otherwise it gets
        // the block in register 4 and the entry values of registers 5 through 10 back in their own
        // registers.
        bool t4 = (*ctx).GetU64(22) != (*ctx).GetU64(0);
        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        if (!t4 && (*ctx).GetU64(21) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 1381u));
        } else {
            (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
            (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(8, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3935736ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The byte at offset 1381 is read sign-extended after the call, so any change
            // sub_003C2D00 makes to it is seen by the test below.
            sub_003C2D00(ctx, ram);
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 1381u));
        }
        // Only the 0-to-1 edge of the byte at 1381 is acted on: if it is already nonzero, no
        // callbacks run.
        bool t5 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        if (!t5) {
            (*ctx).SetS32(2, 1);
            (*ctx).SetS32(3, 4849664);
            // The list head is read from 4849664 plus 4294965456; the 32-bit sum wraps, so the
            // address is 4849664 minus 1840, the same head sub_003C0E78 reads.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 1381u, (byte)(*ctx).GetU32(2));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294965456u));
            // An empty list skips the walk; register 16 is restored from the frame on both paths
            // because the walk uses it as its node cursor.
            if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            } else {
                // Each node is three words: a function address at +0, a value at +4 and the next
                // node at +8. Each function is called through RuntimeDispatcher.CallIndirect with
                // the block in register 4, 1 in register 5 and the node's +4 word in register 6,
                // and the walk stops at a zero next pointer.
                do {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    uint target = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 3935796ul);
                    (*ctx).SetS32(5, 1);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                } while ((*ctx).GetU64(16) != (*ctx).GetU64(0));
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            }
        }
        (*ctx).SetS32(2, 1);
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        // Register 31, reloaded from frame offset 16, is what OnReturn receives after register 2
        // is set to 1 and the frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>Recompiled from 0x3C0E78</summary>
    public static unsafe void sub_003C0E78(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true for this address, nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x3C0E78u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(3, 1);
        // The 80-byte frame saves registers 17, 16, 18 and 19 at offsets 48, 64, 32 and 16 and the
        // return address at 0; register 17 keeps the block pointer from register 4.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 1381u));
        // Register 3 was set to 1, so the callback branch runs only when the byte at 1381 is
        // exactly 1; any other value, 0 included, skips it.
        bool t0 = (*ctx).GetU64(2) != (*ctx).GetU64(3);
        if (t0) {
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
        } else {
            // The byte is cleared before the callbacks run; the walk below matches the one in
            // sub_003C0C50 but passes 0 in register 5, and register 16 is then reused for the
            // pointer at offset 1340.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 1381u, (byte)(*ctx).GetU32(0));
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294965456u));
            if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            } else {
                do {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    uint target = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 3935948ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                } while ((*ctx).GetU64(16) != (*ctx).GetU64(0));
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            }
        }
        // A zero pointer at offset 1340 skips the acquire step. The object it points to is used as
        // four words: a value passed to the wait and signal calls at +0, an owner value at +4, a
        // count at +8 and a waiter count at +12.
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        } else {
            (*ctx).SetU64(31, 3935980ul);
            // sub_00482450's result in register 2 is kept in register 19 and compared with the
            // owner word.
            sub_00482450(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            bool t1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, 65536);
            bool reentered = false;
            // If the count is nonzero and the owner word equals that result, the count is only
            // incremented, with no waiting and no change to the interrupt bit.
            if (!t1) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(19)) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    reentered = true;
                }
            }
            if (!reentered) {
                // Clears bit 16 of COP0 register 12, the Status register, and repeats until a
                // read-back shows it clear; each path that clears it sets it again before the step
                // ends.
                do {
                    (*ctx).Cop0[12] &= 4294901759u;
                    (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(18, 65536);
                    // While the count is nonzero, the waiter count is incremented, bit 16 is set
                    // again, sub_004825A0 is called with the +0 word, and bit 16 is cleared before
                    // the count is checked again.
                    do {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                        (*ctx).Cop0[12] |= 65536u;
                        (*ctx).SetU64(31, 3936096ul);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        sub_004825A0(ctx, ram);
                        do {
                            (*ctx).Cop0[12] &= 4294901759u;
                            (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(18));
                        } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                // Once the count is zero, the owner word takes register 19 and the count goes to 1
                // before bit 16 is set again.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(19));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
                (*ctx).Cop0[12] |= 65536u;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            }
        }
        // Register 2 holds the block's word at offset 0 on every path; when it is zero, teardown
        // is skipped and only the release step can run.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
        } else {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            bool t9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Clearing offset 0 makes a later sub_003C0C50 call on this block run setup again; bit
            // 0 of offset 4 decides whether sub_003C2AA0 is called with the block.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(0));
            if (!t9) {
                (*ctx).SetU64(31, 3936192ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_003C2AA0(ctx, ram);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1140u));
            (*ctx).SetS32(18, (*ctx).GetS32(17) + 1100);
            bool t10 = (*ctx).GetU64(2) != (*ctx).GetU64(18);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 52);
            // While offset 1140 does not point back at block+1100, its value is passed in register
            // 5 to sub_003D8A50 and then to sub_003D8AC0 with 1 in register 6; the loop ends only
            // when these calls leave 1140 equal to block+1100.
            if (t10) {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1140u));
                while (true) {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3936228ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_003D8A50(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3936244ul);
                    (*ctx).SetS32(6, 1);
                    sub_003D8AC0(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1140u));
                    bool t11 = (*ctx).GetU64(3) != (*ctx).GetU64(18);
                    if (!t11) break;
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1140u));
                }
            }
            // Offset 1092 goes back to block+52, and 1144 and 1148 are zeroed, the same values
            // setup stored.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1092u, (*ctx).GetU32(19));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1144u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1148u, (*ctx).GetU32(0));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
        }
        bool t13 = (*ctx).GetU64(16) != (*ctx).GetU64(0);
        (*ctx).SetS32(3, 65536);
        if (t13) {
            // The block's pointer at 1340 is cleared before the count is lowered, so a second call
            // finds zero and does not release again.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1340u, (*ctx).GetU32(0));
            // With bit 16 clear, the count at +8 is decremented; only when it reaches zero and the
            // waiter count is nonzero is the waiter count lowered and sub_00482580 called with the
            // +0 word, after bit 16 is set again.
            do {
                (*ctx).Cop0[12] &= 4294901759u;
                (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            bool signaled = false;
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                    (*ctx).Cop0[12] |= 65536u;
                    (*ctx).SetU64(31, 3936372ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    sub_00482580(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    signaled = true;
                }
            }
            if (!signaled) {
                (*ctx).Cop0[12] |= 65536u;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            // Register 4 holds the +0 word on both paths; sub_00482570 is called when that
            // sign-extended value is zero or positive and skipped when it is negative.
            bool t16 = (*ctx).GetS64(4) < 0L;
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            if (!t16) {
                (*ctx).SetU64(31, 3936404ul);
                sub_00482570(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            }
        } else {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        }
        (*ctx).SetS32(2, 1);
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Register 2 is 1 on every path out, and OnReturn gets the return address reloaded from
        // frame offset 0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
