/*
 * Runs one routine over an emulated CPU context and RAM. It picks a 64-byte record from a 12-slot
 * table inside the object passed in r4, runs flag checks and helper calls against that record, and
 * leaves a status in r2: 1, -1, 2 or 3. Registers r16–r23 and r31 are saved to a 0xB0-byte stack
 * frame after the entry check and restored at L7, which every later exit passes through. A small
 * stack area at sp+0..0x1F is passed to sub_001DA640, sub_0019F548 and sub_001DD310. Each path
 * that leaves after sub_001DA640 copies eight halfwords from sp+8 to the pointer at sp+0x18 when
 * that pointer is nonzero, then clears it.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
#pragma warning disable CS0164 // Disable warning for "This label has not been referenced"
#pragma warning disable CS0219 // Disable warning for "Variable is assigned but its value is never used"

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Inputs are read from r4 (kept in r18 throughout), r5 (kept in r22), r6 (kept in r23) and
        /// r7 (copied to r17 until r17 is reused). The result is left in r2.
        /// </summary>
        public static unsafe void sub_001AEFD0(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it handled this entry address, the routine returns
            // at once, before any frame is built or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x001AEFD0u, ctx, ram)) return;
            // Reserves a 0xB0-byte frame. The saves below fill sp+0x20..0xAF and must mirror the
            // restores at L7, which undo this adjustment.
            ctx->SetS32(29, ctx->GetS32(29) - 0x000000B0);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(22));
            // r16 = r18+132 is the address passed, with 8, to sub_00215868 and then sub_00215D90.
            ctx->SetS32(16, ctx->GetS32(18) + 132);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090, ctx->GetVec(17));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(23));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(20));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetU64(31));
            // r31 is loaded with the address after the call before each helper call, and L7 hands
            // the saved r31 to OnReturn.
            ctx->SetU64(31, 0x001AF018);
            ctx->SetS32(5, 8);
            sub_00215868(ctx, ram);
            // Reads the halfword at the address sub_00215868 returned in r2, sign-extends it and
            // sets bit 0x40. It then passes that value to sub_00215D90 with the same r16 and 8.
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 8);
            ctx->SetU64(31, 0x001AF02C);
            ctx->SetU64(6, ctx->GetU64(6) | (ulong)(0x00000040));
            sub_00215D90(ctx, ram);
            // r5 = r18+540 is the base of a table of 64-byte records. The words at +0x300 and
            // +0x304 of that base are compared. When they are equal, everything else is skipped
            // and 1 is returned through L0.
            ctx->SetS32(5, ctx->GetS32(18) + 540);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000300));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000304));
            bool indexMatch = ctx->GetU64(2) == ctx->GetU64(4);
            // r2 is set to 1 on both branches, so the test against the second argument's word and
            // the return through L0 both see 1.
            ctx->SetS32(2, (int)(0x00000001));
            if (!indexMatch) {
                // The record's bit 1 is tested first only when the word at second argument+8
                // equals 1. Otherwise r3 is 12 and control goes straight to the slot computation
                // below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000008));
                bool keyDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(3, (int)(0x0000000C));
                if (!keyDiffers) {
                    ctx->SetS32(2, (int)(0x0000000C));
                    {
                        // Unsigned divide into LO (quotient) and HI (remainder). A zero divisor
                        // gives LO of all ones and HI equal to the numerator instead of throwing.
                        uint numerator = ctx->GetU32(4), denominator = ctx->GetU32(2);
                        if (denominator == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)numerator; }
                        else { ctx->LO = (ulong)(int)(numerator / denominator); ctx->HI = (ulong)(int)(numerator % denominator); }
                    }
                    // Break is raised only when the divisor register is zero. With r2 holding 12
                    // here, the remainder in HI is used next.
                    if (ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 0x00000007);
                    }
                    // Slot address = r5 + (index % 12) * 64. Example: index 29 gives 29 % 12 = 5,
                    // and 5 << 6 = 320, so the record is at r18+540+320 = r18+860.
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 0x00000006));
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                    // Tests bit 1 of the record's word at +0x34. When it is clear, the routine
                    // returns 1 via L0. Otherwise r5 and r4 are reloaded and the same record is
                    // computed again below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000034));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
                    bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(0x0000000C));
                    if (bitClear) {
                        goto L0;
                    }
                    ctx->SetS32(5, ctx->GetS32(18) + 540);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000300));
                }
                if (ctx->GetU64(3) ==/*beq*/ ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 0x00000007);
                }
                {
                    // Recomputes the slot with r3 = 12 and puts the record address in r16. Later
                    // helper calls, and the flag and field reads at +0x34, +0x38 and +0x18, all
                    // use this address.
                    uint numerator = ctx->GetU32(4), denominator = ctx->GetU32(3);
                    if (denominator == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)numerator; }
                    else { ctx->LO = (ulong)(int)(numerator / denominator); ctx->HI = (ulong)(int)(numerator % denominator); }
                }
                ctx->SetU64(2, ctx->HI);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 0x00000006));
                ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
                // If bit 15 of the record's flags is set, control jumps straight to L2. r19 keeps
                // the table base for later index checks and for the calls to sub_001A69B0 and
                // sub_001A6550.
                ctx->SetS32(3, ctx->GetS32(3) >> 15);
                ctx->SetU64(3, ctx->GetU64(3) & (ulong)(0x00000001));
                bool bit15Set = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                if (bit15Set) {
                    goto L2;
                }
                // With bit 15 clear, a nonzero fourth argument loads the word at r18+0x538 and
                // goes to L1. A zero fourth argument falls into L0 and returns 1.
                if (!(ctx->GetU64(17) ==/*bne*/ ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000538));
                    goto L1;
                }
            }
            // Unconditional exit with result 1. rt is the constant 1, and r2 is assigned before
            // the jump is taken.
            L0: ;
            {
                int rt = (int)(0x00000001);
                ctx->SetS32(2, (int)(0x00000001));
                if (rt != 0) { goto L7; }
            }
            L1: ;
            // A zero word from r18+0x538 falls through to L2. A nonzero word takes the branch
            // below and ends with -1.
            bool noHandle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(0x00510000));
            if (!noHandle) {
                ctx->SetS32(2, (int)(0x00000001));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 0x00005700, ctx->GetU32(2));
                ctx->SetS32(3, (int)(0x00000051));
                // r18+0x50 holds a table pointer. The halfword at table+0x38 is added to r18 to
                // form r4, and the word at table+0x3C is the CallIndirect target.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000050));
                ctx->SetS32(5, (int)(0x00000051));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0x00000048, (ushort)ctx->GetU32(3));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000038));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000003C));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x001AF0F0);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                {
                    int rt = (int)(0x00000001);
                    // After the indirect call returns, r2 is overwritten with -1 and the routine
                    // exits through L7, so the callee's result is discarded.
                    ctx->SetS32(2, -1);
                    if (rt != 0) { goto L7; }
                }
            }
            L2: ;
            ctx->SetU64(31, 0x001AF100);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0024D720 receives the record in r4. Its result is kept in r20, which is later
            // passed to sub_001DA640 and to the second indirect call, and read at +0xC0. A zero
            // result calls sub_001A69B0 with the table base and 0, then returns 2.
            sub_0024D720(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            bool hasEntry = !(ctx->GetU64(20) == ctx->GetU64(0));
            // r17 is cleared here, so when sub_0024D730 returns zero below, the flag computed from
            // it stays 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (hasEntry) {
                goto L4;
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AF118);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001A69B0(ctx, ram);
            // Shared exit with result 2. It is reached from the zero result of sub_0024D720 and
            // from every failure path after the stack area was built.
            L3: ;
            {
                int rt = (int)(0x00000001);
                ctx->SetS32(2, (int)(0x00000002));
                if (rt != 0) { goto L7; }
            }
            L4: ;
            ctx->SetU64(31, 0x001AF128);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // r17 becomes 1 only when sub_0024D730 returns nonzero and bit 4 of the record's flags
            // is clear (that bit XOR 1). r21 keeps a copy of this flag for the later bit-1
            // decision and the comparison at L6.
            sub_0024D730(ctx, ram);
            if (!(ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
                ctx->SetU64(17, ctx->GetU64(2) ^ (ulong)(0x00000001));
            }
            bool noFlag = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
            // With the flag set and bit 1 of the flags also set, the flag survives only if two
            // conditions hold. The words at r19+0x300 and +0x304 must differ, and the slot indexed
            // by +0x300 must be this same record. Equal words clear r21; a different slot clears
            // r17 and then r21.
            if (!noFlag) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
                bool bitClear2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (bitClear2) {
                    goto L5;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000304));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000300));
                bool slotDiffers = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, (int)(0x0000000C));
                if (!slotDiffers) {
                    int rt = (int)(0x00000001);
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    if (rt != 0) { goto L5; }
                }
                {
                    uint numerator = ctx->GetU32(3), denominator = ctx->GetU32(2);
                    if (denominator == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)numerator; }
                    else { ctx->LO = (ulong)(int)(numerator / denominator); ctx->HI = (ulong)(int)(numerator % denominator); }
                }
                if (ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 0x00000007);
                }
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 0x00000006));
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                // The XOR of the two addresses is zero only when the recomputed slot is the record
                // held in r16.
                ctx->SetU64(3, ctx->GetU64(16) ^ ctx->GetU64(3));
                if (ctx->GetU64(3) != 0) {
                    ctx->SetU64(17, ctx->GetU64(0));
                }
                ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
            }
            // r4 = sp is also set before the jumps into L5, so sub_001DA640 always receives the
            // stack area.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            L5: ;
            // Builds the stack area: r18 at sp+0, and zero at sp+4 and at sp+0x18. sp+0x18 is the
            // pointer slot that the copy loops test later. r5 carries r20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AF1B0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018, ctx->GetU32(0));
            sub_001DA640(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0019F548 receives the stack area and the record, with the constants 0, 1, 1 and
            // 0 in r6–r9.
            ctx->SetS32(7, (int)(0x00000001));
            ctx->SetS32(8, (int)(0x00000001));
            ctx->SetU64(31, 0x001AF1CC);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0019F548(ctx, ram);
            // Bit 3 of the record's flags chooses the path. When it is set, the halfword at
            // record+0x38 goes into r7. When it is clear, sub_001DD310 is called with r18 and the
            // record, the stack area is flushed, and 2 is returned.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
            if (!(ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))) {
                ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000038));
            }
            else {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AF1EC);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DD310(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
                // When the pointer at sp+0x18 is zero, nothing is copied and the routine returns 2
                // directly.
                bool emptyList1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                if (emptyList1)
                {
                    goto L3;
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // r5 = sp | 8 addresses the eight halfwords at sp+8..sp+0x17; this equals sp+8
                // when bit 3 of sp is clear. r6 counts from 0 to 7.
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)(0x00000008));
                L8:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000018));
                // Each pass copies halfword i from sp+8+2i to pointer+0x72+2i, reading the pointer
                // at sp+0x18 again each time. The loop test is r6 < 8 after the increment, so
                // exactly eight halfwords (i = 0..7) are copied before the pointer is cleared.
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 0x00000001));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0)/*lh*/);
                ctx->SetS32(6, ctx->GetS32(6) + (int)0x00000001);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(5) + (int)0x00000002);
                ctx->SetU64(2, (ulong)(((ctx->GetS64(6) < (int)0x00000008)?1:0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072, (ushort)ctx->GetU32(4));
                if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0)))
                    goto L8;
                {
                    int rt = (int)(0x00000001);
                    // Clearing sp+0x18 runs before the unconditional jump to L3, so the pointer is
                    // reset on this exit.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000018, ctx->GetU32(0));
                    if (rt != 0) { goto L3; }
                }
            }
            // Only a nonzero halfword from record+0x38, still in r7, continues. r3 then takes the
            // table pointer at r18+0x50 for the second indirect call.
            if (!(ctx->GetU64(7) ==/*bne*/ ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000050));
            }
            else {
                // Same flush-and-return-2 sequence as the bit-3-clear path, used when that
                // halfword is zero.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AF240);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DD310(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
                bool emptyList2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                if (emptyList2)
                {
                    goto L3;
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)(0x00000008));
                L9:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000018));
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 0x00000001));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0)/*lh*/);
                ctx->SetS32(6, ctx->GetS32(6) + (int)0x00000001);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(5) + (int)0x00000002);
                ctx->SetU64(2, (ulong)(((ctx->GetS64(6) < (int)0x00000008)?1:0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072, (ushort)ctx->GetU32(4));
                if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0)))
                    goto L9;
                {
                    int rt = (int)(0x00000001);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000018, ctx->GetU32(0));
                    if (rt != 0) { goto L3; }
                }
            }
            // Second indirect call: r4 = r18 plus the halfword at table+0xE8, with the target read
            // from table+0xEC. r5 = r20, r6 = record+0x18, r7 = the halfword from record+0x38, and
            // r8 = 0.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(16) + (int)0x00000018);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000E8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000EC));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AF2A0);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            // A nonzero result loads the record flags into r2 for the bit-1 test that follows. A
            // zero result flushes the stack area and returns 2.
            if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
            }
            else {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AF2B4);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DD310(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
                bool emptyList3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                if (emptyList3)
                {
                    goto L3;
                }
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)(0x00000008));
                L10:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000018));
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 0x00000001));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0)/*lh*/);
                ctx->SetS32(6, ctx->GetS32(6) + (int)0x00000001);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(5) + (int)0x00000002);
                ctx->SetU64(2, (ulong)(((ctx->GetS64(6) < (int)0x00000008)?1:0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072, (ushort)ctx->GetU32(4));
                if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0)))
                    goto L10;
                {
                    int rt = (int)(0x00000001);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000018, ctx->GetU32(0));
                    if (rt != 0) { goto L3; }
                }
            }
            // r16 is reused as the value later stored to r18+0x538 and second argument+8. Bit 1 of
            // the flags being set, or a nonzero r21, sets it to 1 directly; otherwise the flag is
            // computed again and compared with r21.
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
            if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0))) {
                ctx->SetS32(16, (int)(0x00000001));
            }
            else if (!(ctx->GetU64(21) ==/*bne*/ ctx->GetU64(0))) {
                ctx->SetS32(16, (int)(0x00000001));
            }
            else {
                // Repeats the flag computation done after the earlier sub_0024D730 call, this time
                // leaving the result in r2. Because r21 is zero on this branch, sub_001A6550 is
                // called with the table base and 0 only when the recomputed flag is 1.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AF318);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024D730(ctx, ram);
                if (!(ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
                    ctx->SetU64(17, ctx->GetU64(2) ^ (ulong)(0x00000001));
                }
                bool noneSet = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!noneSet) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0x00000001));
                    bool bitClear3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!bitClear3) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000304));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000300));
                        bool slotDiffers2 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(2, (int)(0x0000000C));
                        if (!slotDiffers2) {
                            int rt = (int)(0x00000001);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (rt != 0) { goto L6; }
                        }
                        {
                            uint numerator = ctx->GetU32(3), denominator = ctx->GetU32(2);
                            if (denominator == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)numerator; }
                            else { ctx->LO = (ulong)(int)(numerator / denominator); ctx->HI = (ulong)(int)(numerator % denominator); }
                        }
                        if (ctx->GetU64(2) ==/*beq*/ ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 0x00000007);
                        }
                        ctx->SetU64(3, ctx->HI);
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 0x00000006));
                        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                        ctx->SetU64(3, ctx->GetU64(16) ^ ctx->GetU64(3));
                        if (ctx->GetU64(3) != 0) {
                            ctx->SetU64(17, ctx->GetU64(0));
                        }
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                }
                L6: ;
                bool sameState = ctx->GetU64(21) == ctx->GetU64(2);
                ctx->SetS32(16, (int)(0x00000001));
                if (!sameState)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001AF39C);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001A6550(ctx, ram);
                    ctx->SetS32(16, (int)(0x00000001));
                }
            }
            // r16 is 1 on every path that reaches here, so 1 is written to r18+0x538. r17 is set
            // to r18+132 for the final sub_00215868 / sub_00215D90 pair.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000538, ctx->GetU32(16));
            ctx->SetU64(31, 0x001AF3B0);
            ctx->SetS32(17, ctx->GetS32(18) + 132);
            sub_001B0BF0(ctx, ram);
            // Clears the halfword at the third argument (r23) and stores r16 at second argument+8.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(23) + 0, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x00000008, ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000050));
            // Third indirect call through the table at r18+0x50, using the offset halfword at
            // +0x70 and the target word at +0x74.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000070));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000074));
            uint callback = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AF3CC);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
            // The indirect call's r2 result is used as an address. Its +4 halfword receives the
            // zero-extended halfword from r20+0xC0.
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x000000C0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(0x00000008));
            ctx->SetU64(31, 0x001AF3E0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x00000004, (ushort)ctx->GetU32(3));
            // Repeats the opening sequence on r17 = r18+132: read the halfword at sub_00215868's
            // result, OR in 0x40, and pass it to sub_00215D90.
            sub_00215868(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(0x00000008));
            ctx->SetU64(31, 0x001AF3F4);
            ctx->SetU64(6, ctx->GetU64(6) | (ulong)(0x00000040));
            sub_00215D90(ctx, ram);
            // Final flush of the stack area: eight halfwords are copied only when sp+0x18 is
            // nonzero, then the pointer is cleared. The full path returns 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
            bool emptyList4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            if (!emptyList4)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)(0x00000008));
                L11:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000018));
                ctx->SetS32(2, (int)(ctx->GetU32(6) << 0x00000001));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0)/*lh*/);
                ctx->SetS32(6, ctx->GetS32(6) + (int)0x00000001);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(5) + (int)0x00000002);
                ctx->SetU64(2, (ulong)(((ctx->GetS64(6) < (int)0x00000008)?1:0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x00000072, (ushort)ctx->GetU32(4));
                if (!(ctx->GetU64(2) ==/*bne*/ ctx->GetU64(0)))
                    goto L11;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000018, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(0x00000003));
            // Common exit: restores r16–r23 and r31 from the frame, releases the 0xB0 bytes and
            // reports the return address to the dispatcher. r2 holds the result chosen by the jump
            // that arrived here.
            L7: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020));
            ctx->SetS32(29, ctx->GetS32(29) + (int)0x000000B0);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
