/*
 * A family of routines that operate on one record whose address arrives in register 4. They fill
 * and clear its header fields, run an object's cleanup steps, and call through function-pointer
 * tables. Each routine first asks RuntimeDispatcher.CheckEntry and stops at once when it returns
 * true. Otherwise it reads and writes CPU registers through ctx and guest memory through
 * Ps2Memory, then hands the restored register 31 to RuntimeDispatcher.OnReturn. Register 29 acts
 * as the stack pointer, register 0 reads as zero (so "x + reg0" is a plain copy), and register 31
 * is set to the resume point before every nested call.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>0x00455E20 sub_00455E20</summary>
    public static unsafe void sub_00455E20(CpuContext* ctx, byte* ram) {
        // When the entry check returns true the whole body is skipped, so no register, stack slot
        // or memory word is changed by this call.
        if (RuntimeDispatcher.CheckEntry(0x00455E20u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // Lowers register 29 by 144 bytes and saves registers 16–23 as 128-bit values, plus the
        // 64-bit register 31. Each slot offset must match the reload near the end, or the caller
        // gets back corrupted registers.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 128u), (*ctx).GetVec(16));
        (*ctx).SetU64(22, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 112u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(23));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(21));
        (*ctx).SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(22) + 36u))));
        // Register 21 holds the signed element count read from the record at +36. A count of zero
        // or below skips both loops, so the routine only saves and restores registers.
        bool condD = (*ctx).GetS64(21) <= 0L;
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 4 starts as element index 0.
        if (!condD) {
            (*ctx).SetS32(23, 12);
            // Elements are 12 bytes apart, so the byte offset is index*12. For index 3 that is 36.
            // LO and HI receive the split 64-bit product, but only the low 32 bits are used as the
            // offset.
            long mulB = (long)((*ctx).GetS32(4)) * (long)((*ctx).GetS32(23));
            (*ctx).LO = (ulong)(int)(mulB);
            (*ctx).HI = (ulong)(int)(mulB >> 32);
            (*ctx).SetS32(3, (int)(mulB));
            bool condH;
            // Each pass rereads the array base from the record at +32, adds the offset to get the
            // element address in register 18, and loads the element's inner count from element+4
            // into register 17.
            do {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(22) + 32u))));
                (*ctx).SetS32(18, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 4u))));
                (*ctx).SetU64(2, (*ctx).GetS64(17) < 4L ? 1UL : 0UL);
                // condE holds when the inner count is 4 or more. Break then leaves the outer loop
                // entirely, so no later element is visited.
                bool condE = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(19, (*ctx).GetS32(4) + 1);
                if (condE) break;
                // With the count now below 4, only counts 1 to 3 run the inner loop; a count of
                // zero or less skips straight to the next element.
                bool condF = (*ctx).GetS64(17) <= 0L;
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!condF) {
                    (*ctx).SetS32(20, 5832704);
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18)))));
                    // Inner entries are 8 bytes apart from the pointer stored at element+0. Entry
                    // 2 sits at pointer+16. Register 2 is reloaded from element+0 at the end of
                    // each pass because the shift-and-add overwrites it.
                    do {
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(16)) << 3);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4u))));
                        // The word at entry+4 goes to register 5, and register 4 is loaded from
                        // the fixed address 5832704+28656 = 5861360 on every pass. The call is
                        // made only when the entry's word is nonzero.
                        bool condG = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(20) + 28656u))));
                        if (!condG) {
                            (*ctx).SetU64(31, 0x00455EA4u);
                            (*ctx).SetS32(6, 1);
                            // Called with register 6 set to 1. Register 31 holds the address of
                            // the step after this call.
                            sub_0040DE70(ctx, ram);
                        }
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetU64(2, (*ctx).GetS64(16) < (*ctx).GetS64(17) ? 1UL : 0UL);
                        // Register 16 is the inner index. The loop stops once it reaches the inner
                        // count in register 17.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18)))));
                    } while (true);
                }
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(21) ? 1UL : 0UL);
                // The next index is carried in register 19, which this routine saves and restores,
                // because register 4 is overwritten with the call argument inside the inner loop.
                // The outer loop continues while index+1 is below the count, and register 3 is
                // recomputed as the new index times 12.
                condH = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                long mulC = (long)((*ctx).GetS32(4)) * (long)((*ctx).GetS32(23));
                (*ctx).LO = (ulong)(int)(mulC);
                (*ctx).HI = (ulong)(int)(mulC >> 32);
                (*ctx).SetS32(3, (int)(mulC));
            } while (condH);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 112u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80u)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // Registers 16–23 and 31 are restored from the same offsets before the stack is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00455EF8 sub_00455EF8</summary>
    public static unsafe void sub_00455EF8(CpuContext* ctx, byte* ram) {
        // Resets the record at register 4, then continues straight into sub_00455F34. Register 31
        // is left unchanged, so that routine returns directly to this routine's caller.
        if (RuntimeDispatcher.CheckEntry(0x00455EF8u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 16u))));
        (*ctx).SetS32(3, -16777216);
        (*ctx).SetS32(6, 16777216);
        (*ctx).SetS32(5, 33488896);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        (*ctx).SetS32(7, 1);
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535UL);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(6));
        (*ctx).SetS32(3, 5242880);
        // Traced through, the word at +16 is ANDed with 0xFF000000, ORed with 0x01000000 and ANDed
        // with 0x01FFFFFF (33488896 | 65535). That leaves 16777216 for any value read. The
        // halfword at +12 is set to 1.
        Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(4) + 12u), (ushort)((*ctx).GetU32(7)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 20176);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 16u), (*ctx).GetU32(2));
        (*ctx).SetS32(5, (*ctx).GetS32(4) + 20);
        // The first word of the record becomes 5242880+20176 = 5263056. Register 5 is set to
        // record+20 as the second argument for the routine that follows.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(3));
        // Runs as the continuation of this routine rather than as a nested call.
        sub_00455F34(ctx, ram);
    }
    /// <summary>0x00455F34 sub_00455F34</summary>
    public static unsafe void sub_00455F34(CpuContext* ctx, byte* ram) {
        // Clears the record's words at +4, +8 and +20 and its halfword at +14. It also clears the
        // words at +8 and +4 of the block in register 5. When reached from sub_00455EF8, those are
        // record+28 and record+24. Register 2 returns the record address.
        if (RuntimeDispatcher.CheckEntry(0x00455F34u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // The 16 bytes reserved on the stack are never read or written before being released.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 4u), (*ctx).GetU32(0));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 8u), (*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(4) + 14u), (ushort)((*ctx).GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 20u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 8u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 4u), (*ctx).GetU32(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00455F60 sub_00455F60</summary>
    public static unsafe void sub_00455F60(CpuContext* ctx, byte* ram) {
        // Performs a staged teardown of the record in register 4. Bit 0 of the second argument,
        // kept in register 17, decides whether the last two calls run.
        if (RuntimeDispatcher.CheckEntry(0x00455F60u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5242880);
        // Registers 16, 17 and 31 are saved so the record and flag survive the nested calls.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 20176);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 20);
        // Stores 5263056 as the first word, the same value sub_00455EF8 writes.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 20u))));
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 4u))));
        (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL);
        // Register 3 (the word at +20) is compared unsigned with the word at +24. Either branch
        // ends by loading the word at +20 into register 4. The loop only steps register 3 by 4 and
        // reads no memory.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
        } else {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            do {
                (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL);
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            } while (true);
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
        }
        // sub_003C0540 is called only when the word at +20 is nonzero, with that word in register
        // 4. Register 2 is set again afterward because the call may change it.
        bool condB = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5242880);
        if (!condB) {
            (*ctx).SetU64(31, 0x00455FCCu);
            sub_003C0540(ctx, ram);
            (*ctx).SetS32(2, 5242880);
        }
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4u))));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 23560);
        bool condC = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // The first word becomes 5242880+23560 = 5266440 before the +4 check. sub_00412B00 then
        // gets the word at +4 in register 4 and the record in register 5.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        if (!condC) {
            (*ctx).SetU64(31, 0x00455FE8u);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00412B00(ctx, ram);
        }
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1UL);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 14048);
        bool condD = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // The first word is then set to 4915200+14048 = 4929248, whatever the earlier calls
        // returned.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        if (!condD) {
            (*ctx).SetU64(31, 0x00456004u);
            // Runs only when bit 0 of the flag is set. The value sub_003BD250 returns in register
            // 2 becomes register 4 for sub_003BFF60, with the record in register 5.
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00456010u);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Registers 16, 17 and 31 are restored and the 48-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00456030 sub_00456030</summary>
    public static unsafe void sub_00456030(CpuContext* ctx, byte* ram) {
        // Sets up a record at register 4 in a single routine. It writes the same +12 and +16
        // values as sub_00455EF8 (halfword 1 and word 16777216) and zeroes +4, +8, +14 and +20.
        // Unlike sub_00455EF8 it leaves +24 and +28 untouched. Register 2 returns the record.
        if (RuntimeDispatcher.CheckEntry(0x00456030u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 16u))));
        (*ctx).SetS32(3, -16777216);
        (*ctx).SetS32(6, 16777216);
        (*ctx).SetS32(5, 33488896);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535UL);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(6));
        (*ctx).SetS32(7, 1);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
        (*ctx).SetS32(3, 5242880);
        Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(4) + 12u), (ushort)((*ctx).GetU32(7)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 20896);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 16u), (*ctx).GetU32(2));
        // The first word becomes 5242880+20896 = 5263776.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(3));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 4u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 8u), (*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(4) + 14u), (ushort)((*ctx).GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 20u), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00456080 sub_00456080</summary>
    public static unsafe void sub_00456080(CpuContext* ctx, byte* ram) {
        // Same staged teardown as sub_00455F60, but it first calls sub_00456138 on the record
        // instead of the +20 check, and its final flagged step differs.
        if (RuntimeDispatcher.CheckEntry(0x00456080u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 20896);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        // Stores 5263776, matching sub_00456030, before sub_00456138 runs. Register 4 still holds
        // the record for that call.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        (*ctx).SetU64(31, 0x004560A8u);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        sub_00456138(ctx, ram);
        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4u))));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 23560);
        bool condB = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // Same +4 check and 5266440 store as in sub_00455F60.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        if (!condB) {
            (*ctx).SetU64(31, 0x004560C4u);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00412B00(ctx, ram);
        }
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1UL);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 14048);
        bool condC = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // Stores 4929248, then runs the flagged step only when bit 0 of the flag is set.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(2));
        if (!condC) {
            (*ctx).SetS32(4, 5832704);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x004560E8u);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 7152);
            // Receives the fixed address 5832704+7152 = 5839856 in register 4 and the record in
            // register 5.
            sub_00412CE0(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00456100 sub_00456100</summary>
    public static unsafe void sub_00456100(CpuContext* ctx, byte* ram) {
        // Calls sub_00456138 on the record, then stores the second argument (kept in register 17)
        // at +20. sub_00456138 clears +20, so this store must come after the call or the new value
        // would be lost.
        if (RuntimeDispatcher.CheckEntry(0x00456100u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x0045611Cu);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        sub_00456138(ctx, ram);
        // Register 16 still holds the record because sub_00456138 saves and restores it.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 20u), (*ctx).GetU32(17));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00456138 sub_00456138</summary>
    public static unsafe void sub_00456138(CpuContext* ctx, byte* ram) {
        // Calls an entry from the table of the object whose address is stored at 4849664+1832 =
        // 4851496. It passes that object (plus an adjustment) in register 4 and the record's word
        // at +20 in register 5, then zeroes +20.
        if (RuntimeDispatcher.CheckEntry(0x00456138u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 1832u))));
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 20u))));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6)))));
        (*ctx).SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 208u))));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 212u))));
        // The call target is the word at table+212. The signed halfword at table+208 is added to
        // the object address to form register 4.
        uint jalrC = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00456168u);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(jalrC, ctx, ram);
        // Clearing +20 after the call means the old value is handed over once and not left in the
        // record.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 20u), (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>0x00456180 sub_00456180</summary>
    public static unsafe void sub_00456180(CpuContext* ctx, byte* ram) {
        // Does nothing beyond saving and restoring registers when the second argument (register 5,
        // kept in 18) is zero. Otherwise it branches on whether the record's word at +20 is zero.
        if (RuntimeDispatcher.CheckEntry(0x00456180u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        bool condB = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        if (!condB) {
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 20u))));
            bool condC = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(16, 4849664);
            // When +20 is zero, only the record's own table entry runs. The target is at table+76,
            // and register 4 is the record plus the signed halfword at table+72. Register 5 is
            // still the second argument.
            if (!condC) {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17)))));
                (*ctx).SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 72u))));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 76u))));
                uint jalrD = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x004561C0u);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                // Register 31 is set to the resume address before the indirect call.
                RuntimeDispatcher.CallIndirect(jalrD, ctx, ram);
            } else {
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1832u))));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5)))));
                (*ctx).SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 64u))));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 68u))));
                uint jalrF = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x004561E0u);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // When +20 is nonzero, the entry at table+68 of the object stored at 4851496 is
                // called with that object in register 5. Register 4 is the object plus the
                // halfword at table+64.
                RuntimeDispatcher.CallIndirect(jalrF, ctx, ram);
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17)))));
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 72u))));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 76u))));
                uint jalrG = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x004561F8u);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                // The record's own entry runs between the two object calls, with the second
                // argument put back into register 5. The record's table is reread from its first
                // word after each call.
                RuntimeDispatcher.CallIndirect(jalrG, ctx, ram);
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1832u))));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5)))));
                (*ctx).SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 64u))));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 68u))));
                uint jalrH = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00456210u);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // The object at 4851496 and its table are loaded again, since the earlier calls
                // may change registers 2 to 5. Register 16 keeps the base address across those
                // calls.
                RuntimeDispatcher.CallIndirect(jalrH, ctx, ram);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Registers 16–18 and 31 are restored before the 64-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
