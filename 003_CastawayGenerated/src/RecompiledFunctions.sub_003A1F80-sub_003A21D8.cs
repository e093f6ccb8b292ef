#nullable enable
#pragma warning disable CS8500
#pragma warning disable CS0219

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each method runs one emulated routine against the shared register context and emulated RAM.
    /// Arguments and results pass in ctx registers (r4–r8 in, r2 out), not as C# parameters.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        // Function at 0x003A1F80
        public static void sub_003A1F80(CpuContext* ctx, byte* ram)
        {
            // Runs two passes over one 8-byte record of the list found at word +4 of the r4
            // argument; r7 picks the record. A true result returns before the frame is built, so
            // nothing here needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x003A1F80, ctx, ram)) return;

            // Block at 0x003A1F80
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -176)); // addiu r29, r29, 0xffffff50
            // The 176-byte frame holds r16–r23 and r30 as 128-bit values at 32..160 and r31 at 16.
            // Each save comes before the move that overwrites that register, so reordering them
            // would lose the caller's value.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17)); // sq r17, 0x0090(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19)); // sq r19, 0x0070(r29)
            (*ctx).SetU64(17, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r17, r0, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20)); // sq r20, 0x0060(r29)
            (*ctx).SetU64(19, (ulong)((*ctx).GetU64(6) + (*ctx).GetU64(0))); // daddu r19, r6, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22)); // sq r22, 0x0040(r29)
            (*ctx).SetU64(20, (ulong)((*ctx).GetU64(7) + (*ctx).GetU64(0))); // daddu r20, r7, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30)); // sq r30, 0x0020(r29)
            (*ctx).SetU64(22, (ulong)((*ctx).GetU64(4) + (*ctx).GetU64(0))); // daddu r22, r4, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16)); // sq r16, 0x00a0(r29)
            (*ctx).SetS32(4, (int)((*ctx).GetU32(20) << 3)); // sll r4, r20, 3
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18)); // sq r18, 0x0080(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21)); // sq r21, 0x0050(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23)); // sq r23, 0x0030(r29)
            // Offsets 0–15 hold no saved register. The stack pointer itself is passed to
            // sub_003685C0 and sub_003685E0.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31)); // sd r31, 0x0010(r29)
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
            (*ctx).SetS32(3, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r3, r4, r7
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw r2, 0x0000(r3)
            // A count of zero or less skips the first pass, so the do-while below always runs at
            // least once.
            bool cond0 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(30, (ulong)((*ctx).GetU64(5) + (*ctx).GetU64(0))); // daddu r30, r5, r0
            if (!cond0)
            {
                (*ctx).SetS32(23, 5439488); // lui r23, 0x0053
                (*ctx).SetS32(21, (int)((*ctx).GetS32(23) + -26280)); // addiu r21, r23, 0xffff9958
                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r4, r4, r7
                bool cond1;
                // Each array element is a 4-byte pointer to an entry. r7 is reloaded from r22+4 on
                // every path and the count is re-read at the bottom, so list changes made by
                // callees are seen on the next step.
                do
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(17) << 2)); // sll r2, r17, 2
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u)); // lw r3, 0x0004(r4)
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3))); // addu r2, r2, r3
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw r16, 0x0000(r2)
                    (*ctx).SetS32(2, 8); // addiu r2, r0, 0x0008
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw r3, 0x0000(r16)
                    // The first pass only acts on entries whose kind word (+0) is 8.
                    if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
                    {
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)); // lw r2, 0x0004(r16)
                        // Entries whose +4 word is negative are skipped; zero is processed.
                        bool cond2 = (*ctx).GetS64(2) < 0L;
                        (*ctx).SetS32(4, (int)((*ctx).GetS32(23) + -26280)); // addiu r4, r23, 0xffff9958
                        if (!cond2)
                        {
                            (*ctx).SetU64(31, 0x003A2014UL); // jal 0x003685C0
                            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // daddu r5, r29, r0
                            // The delay-slot move (r5 = stack pointer) runs before the call. The
                            // result in r2 is kept in r18 and later handed to sub_003685E0
                            // together with the same r4 and stack pointer.
                            sub_003685C0(ctx, ram);
                            // If r19 is zero, r8 becomes 0; otherwise r8 is word +76 of the
                            // pointer sub_0038D080 returns.
                            bool cond3 = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                            (*ctx).SetU64(18, (ulong)((*ctx).GetU64(2) + (*ctx).GetU64(0))); // daddu r18, r2, r0
                            if (!cond3)
                            {
                                (*ctx).SetU64(31, 0x003A2024UL); // jal 0x0038D080
                                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // daddu r4, r19, r0
                                sub_0038D080(ctx, ram);
                                // delaySlot0 is always 1, so the jump is always taken once the +76
                                // load has run. The zeroing below runs only when r19 is zero.
                                int delaySlot0 = 1;
                                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u)); // lw r8, 0x004c(r2)
                                if (delaySlot0 != 0) goto block_0x003A2030;
                            }
                            (*ctx).SetU64(8, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r8, r0, r0
                            block_0x003A2030:;
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)); // lw r5, 0x0008(r16)
                            (*ctx).SetU64(4, (ulong)((*ctx).GetU64(21) + (*ctx).GetU64(0))); // daddu r4, r21, r0
                            (*ctx).SetU64(6, (ulong)((*ctx).GetU64(19) + (*ctx).GetU64(0))); // daddu r6, r19, r0
                            (*ctx).SetU64(31, 0x003A2044UL); // jal 0x0036A028
                            (*ctx).SetS32(7, -1); // addiu r7, r0, 0xffffffff
                            // Arguments: r4 = 0x530000 - 26280 = 0x529958, r5 = entry word +8, r6
                            // = r19, r7 = -1, r8 as chosen above.
                            sub_0036A028(ctx, ram);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)); // lw r3, 0x0004(r16)
                            (*ctx).SetU64(5, (ulong)((*ctx).GetU64(18) + (*ctx).GetU64(0))); // daddu r5, r18, r0
                            (*ctx).SetU64(4, (ulong)((*ctx).GetU64(21) + (*ctx).GetU64(0))); // daddu r4, r21, r0
                            (*ctx).SetU64(6, (ulong)((*ctx).GetU64(29) + (*ctx).GetU64(0))); // daddu r6, r29, r0
                            (*ctx).SetS32(3, (int)((*ctx).GetS32(0) - (*ctx).GetS32(3))); // subu r3, r0, r3
                            (*ctx).SetU64(31, 0x003A2060UL); // jal 0x003685E0
                            // This store is in the jump's delay slot, so sub_003685E0 already sees
                            // the negated value. For example, 5 becomes -5, which makes later
                            // first passes skip the entry; 0 stays 0 and is handled again.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (uint)(*ctx).GetU32(3)); // sw r3, 0x0004(r16)
                            sub_003685E0(ctx, ram);
                        }
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                    }
                    (*ctx).SetS32(4, (int)((*ctx).GetU32(20) << 3)); // sll r4, r20, 3
                    (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + 1)); // addiu r17, r17, 0x0001
                    (*ctx).SetS32(3, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r3, r4, r7
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw r2, 0x0000(r3)
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0)); // slt r2, r17, r2
                    // Continue while counter < count. The comparison is signed and the count is
                    // re-read every iteration.
                    cond1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r4, r4, r7
                } while (cond1);
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                (*ctx).SetS32(4, (int)((*ctx).GetU32(20) << 3)); // sll r4, r20, 3
            }
            (*ctx).SetU64(20, (ulong)((*ctx).GetU64(4) + (*ctx).GetU64(0))); // daddu r20, r4, r0
            (*ctx).SetS32(2, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r2, r4, r7
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw r3, 0x0000(r2)
            // r18 is reused as the second-pass counter; the sub_003685C0 result it held is no
            // longer needed.
            bool cond4 = (*ctx).GetS64(3) <= 0L;
            (*ctx).SetU64(18, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r18, r0, r0
            if (!cond4)
            {
                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r4, r4, r7
                while (true)
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(18) << 2)); // sll r2, r18, 2
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u)); // lw r3, 0x0004(r4)
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3))); // addu r2, r2, r3
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw r16, 0x0000(r2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw r3, 0x0000(r16)
                    (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + -1)); // addiu r3, r3, 0xffffffff
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 8UL ? 1 : 0)); // sltiu r2, r3, 0x0008
                    // kind-1 is compared unsigned, so kind 0 wraps to a huge value. Only kinds 1
                    // through 8 reach the table.
                    bool cond5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 5177344); // lui r2, 0x004f
                    // Kinds outside 1..8 go straight to block_0x003A2184 and on to the next entry.
                    if (!cond5)
                    {
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2)); // sll r3, r3, 2
                        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + -23904)); // addiu r2, r2, 0xffffa2a0
                        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2))); // addu r3, r3, r2
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw r4, 0x0000(r3)
                        // The table starts at 0x4F0000 - 23904 = 0x4EA2A0 and holds one code
                        // address per kind. For example, kind 3 reads 0x4EA2A8.
                        uint switchIndex0 = (*ctx).GetU32(4);
                        // The split at 0x003A2108 only divides the five handled targets into two
                        // small switches; it adds no range check.
                        if (switchIndex0 <= 0x003A2108u)
                        {
                            switch (switchIndex0)
                            {
                                case 0x003A20DCu: goto block_0x003A20DC;
                                case 0x003A2108u: goto block_0x003A2108;
                            }
                        }
                        else
                        {
                            switch (switchIndex0)
                            {
                                case 0x003A213Cu: goto block_0x003A213C;
                                case 0x003A2150u: goto block_0x003A2150;
                                case 0x003A2184u: goto block_0x003A2184;
                            }
                        }
                        // Any other table value leaves through JumpIndirect. This method then
                        // returns at once, skipping the register restore and OnReturn.
                        RuntimeDispatcher.JumpIndirect(switchIndex0, ctx, ram);
                        return;
                        // r17 is free here because the first-pass counter is no longer needed. The
                        // flag word sits at 0x530000 - 0x66C4 = 0x52993C.
                        block_0x003A20DC:;
                        (*ctx).SetS32(17, (int)(5439488)); // lui r17, 0x0053
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294940988u)); // lw r2, -0x66c4(r17)
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                            // A nonzero flag skips the call. The jump goes past block_0x003A2184
                            // because r7 is already reloaded.
                            goto block_0x003A2188;
                        }
                        (*ctx).SetS32(2, (int)(5439488)); // lui r2, 0x0053
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940720u)); // lw r3, -0x67d0(r2)
                        // The target is the word at 0x529830. It is read before the delay-slot
                        // load puts entry word +4 into r4 as the argument.
                        uint switchIndex1 = (uint)(*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x003A20FCUL); // jalr r31, r3
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)); // lw r4, 0x0004(r16)
                        RuntimeDispatcher.CallIndirect(switchIndex1, ctx, ram);
                        (*ctx).SetS32(2, 1); // li r2, 0x00000001
                        int delaySlot1 = 1;
                        // The flag is set to 1 after the call, so later entries reaching this
                        // block skip the call while it stays nonzero.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4294940988u, (uint)(*ctx).GetU32(2)); // sw r2, -0x66c4(r17)
                        if (delaySlot1 != 0) goto block_0x003A2184;
                        // First argument: word +4 of the record pointed to by word +8 of r19's
                        // word +76, plus 8. Also r5 = r19 and r6 = entry word +12.
                        block_0x003A2108:;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 76u)); // lw r2, 0x004c(r19)
                        (*ctx).SetU64(5, (ulong)((*ctx).GetU64(19) + (*ctx).GetU64(0))); // daddu r5, r19, r0
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw r6, 0x000c(r16)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u)); // lw r3, 0x0008(r2)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u)); // lw r4, 0x0004(r3)
                        (*ctx).SetU64(31, 0x003A2124UL); // jal 0x0037DEF8
                        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + 8)); // addiu r4, r4, 0x0008
                        sub_0037DEF8(ctx, ram);
                        (*ctx).SetS32(5, (int)((*ctx).GetS32(16) + 4)); // addiu r5, r16, 0x0004
                        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(30) + (*ctx).GetU64(0))); // daddu r4, r30, r0
                        (*ctx).SetU64(31, 0x003A2134UL); // jal 0x00393FA0
                        (*ctx).SetU64(6, (ulong)((*ctx).GetU64(19) + (*ctx).GetU64(0))); // daddu r6, r19, r0
                        // Arguments: r4 = the incoming r5 (kept in r30), r5 = the address of the
                        // entry's +4 word, r6 = r19.
                        sub_00393FA0(ctx, ram);
                        int delaySlot2 = 1;
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                        if (delaySlot2 != 0) goto block_0x003A2188;
                        // Same first two arguments as sub_00393FA0, with no r6.
                        block_0x003A213C:;
                        (*ctx).SetS32(5, (int)((*ctx).GetS32(16) + 4)); // addiu r5, r16, 0x0004
                        (*ctx).SetU64(31, 0x003A2148UL); // jal 0x00394518
                        int delaySlot3 = 1;
                        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(30) + (*ctx).GetU64(0))); // daddu r4, r30, r0
                        sub_00394518(ctx, ram);
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                        if (delaySlot3 != 0) goto block_0x003A2188;
                        // Calls the pointer stored at 0x52987C with r5 = 0. r4 is word +8 of a
                        // record picked from an array by entry word +4 times 4; for example, 3
                        // selects the word at array+12.
                        block_0x003A2150:;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 76u)); // lw r2, 0x004c(r19)
                        (*ctx).SetS32(3, (int)(5439488)); // lui r3, 0x0053
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)); // lw r4, 0x0004(r16)
                        (*ctx).SetU64(5, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r5, r0, r0
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u)); // lw r6, 0x0008(r2)
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940796u)); // lw r7, -0x6784(r3)
                        (*ctx).SetS32(4, (int)((*ctx).GetU32(4) << 2)); // sll r4, r4, 2
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u)); // lw r2, 0x0004(r6)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u)); // lw r3, 0x0018(r2)
                        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(3))); // addu r4, r4, r3
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))); // lw r2, 0x0000(r4)
                        uint switchIndex2 = (uint)(*ctx).GetU32(7);
                        (*ctx).SetU64(31, 0x003A2184UL); // jalr r31, r7
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u)); // lw r4, 0x0008(r2)
                        RuntimeDispatcher.CallIndirect(switchIndex2, ctx, ram);
                    }
                    // Reached after the out-of-range case, the flagged call and the pointer call;
                    // r7 must be reloaded because the callees may change it.
                    block_0x003A2184:;
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4u)); // lw r7, 0x0004(r22)
                    // Common tail: r4 = base offset, the counter is advanced, and the count is
                    // re-read.
                    block_0x003A2188:;
                    (*ctx).SetU64(4, (ulong)((*ctx).GetU64(20) + (*ctx).GetU64(0))); // daddu r4, r20, r0
                    (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 1)); // addiu r18, r18, 0x0001
                    (*ctx).SetS32(3, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r3, r4, r7
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw r2, 0x0000(r3)
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(2) ? 1 : 0)); // slt r2, r18, r2
                    // Stop once counter >= count, using the count read just now.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(7))); // addu r4, r4, r7
                }
            }

            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u)); // lq r16, 0x00a0(r29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u)); // lq r17, 0x0090(r29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u)); // lq r18, 0x0080(r29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u)); // lq r19, 0x0070(r29)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u)); // lq r20, 0x0060(r29)
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u)); // lq r21, 0x0050(r29)
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lq r22, 0x0040(r29)
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq r23, 0x0030(r29)
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // lq r30, 0x0020(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u)); // ld r31, 0x0010(r29)
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 176)); // addiu r29, r29, 0x00b0
            // r31 must be reloaded from the frame before this call, because OnReturn receives it
            // as the return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // Function at 0x003A21D8
        public static void sub_003A21D8(CpuContext* ctx, byte* ram)
        {
            // Single pass over the same kind of record (r4 holder, r6 index). It handles kind-1
            // entries with no sign check and no negation, and passes entry word +4 to
            // sub_0036A028.
            if (RuntimeDispatcher.CheckEntry(0x003A21D8, ctx, ram)) return;

            // Block at 0x003A21D8
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -176)); // addiu r29, r29, 0xffffff50
            // Same frame layout as sub_003A1F80. Each save still comes before the move that reuses
            // that register.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17)); // sq r17, 0x0090(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19)); // sq r19, 0x0070(r29)
            (*ctx).SetU64(17, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r17, r0, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20)); // sq r20, 0x0060(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21)); // sq r21, 0x0050(r29)
            (*ctx).SetU64(20, (ulong)((*ctx).GetU64(6) + (*ctx).GetU64(0))); // daddu r20, r6, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16)); // sq r16, 0x00a0(r29)
            (*ctx).SetU64(21, (ulong)((*ctx).GetU64(4) + (*ctx).GetU64(0))); // daddu r21, r4, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18)); // sq r18, 0x0080(r29)
            (*ctx).SetS32(4, (int)((*ctx).GetU32(20) << 3)); // sll r4, r20, 3
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22)); // sq r22, 0x0040(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23)); // sq r23, 0x0030(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30)); // sq r30, 0x0020(r29)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31)); // sd r31, 0x0010(r29)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u)); // lw r6, 0x0004(r21)
            (*ctx).SetS32(2, (int)((*ctx).GetS32(4) + (*ctx).GetS32(6))); // addu r2, r4, r6
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw r3, 0x0000(r2)
            // A count of zero or less skips the loop entirely.
            bool cond0 = (*ctx).GetS64(3) <= 0L;
            (*ctx).SetU64(19, (ulong)((*ctx).GetU64(5) + (*ctx).GetU64(0))); // daddu r19, r5, r0
            if (!cond0)
            {
                (*ctx).SetS32(23, 5439488); // lui r23, 0x0053
                (*ctx).SetS32(30, 1); // li r30, 0x00000001
                (*ctx).SetS32(22, (int)((*ctx).GetS32(23) + -26280)); // addiu r22, r23, 0xffff9958
                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(6))); // addu r4, r4, r6
                // r30 holds the constant 1 used for the kind compare, which is why r30 is among
                // the saved registers.
                while (true)
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(17) << 2)); // sll r2, r17, 2
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u)); // lw r3, 0x0004(r4)
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3))); // addu r2, r2, r3
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw r16, 0x0000(r2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw r3, 0x0000(r16)
                    // Entries of any kind other than 1 only reload the base in r6.
                    if (!((*ctx).GetU64(3) == (*ctx).GetU64(30)))
                    {
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u)); // lw r6, 0x0004(r21)
                    }
                    else
                    {
                        (*ctx).SetS32(4, (int)((*ctx).GetS32(23) + -26280)); // addiu r4, r23, 0xffff9958
                        (*ctx).SetU64(31, 0x003A2260UL); // jal 0x003685C0
                        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // daddu r5, r29, r0
                        // As in sub_003A1F80, the result in r18 and the stack pointer are handed
                        // on to sub_003685E0.
                        sub_003685C0(ctx, ram);
                        bool cond1 = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                        (*ctx).SetU64(18, (ulong)((*ctx).GetU64(2) + (*ctx).GetU64(0))); // daddu r18, r2, r0
                        if (!cond1)
                        {
                            (*ctx).SetU64(31, 0x003A2270UL); // jal 0x0038D080
                            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // daddu r4, r19, r0
                            sub_0038D080(ctx, ram);
                            // Always 1: the +76 load runs and the jump is taken. r8 is zeroed only
                            // when r19 is zero.
                            int delaySlot0 = 1;
                            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u)); // lw r8, 0x004c(r2)
                            if (delaySlot0 != 0) goto block_0x003A227C;
                        }
                        (*ctx).SetU64(8, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0))); // daddu r8, r0, r0
                        block_0x003A227C:;
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)); // lw r5, 0x0004(r16)
                        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(22) + (*ctx).GetU64(0))); // daddu r4, r22, r0
                        (*ctx).SetU64(6, (ulong)((*ctx).GetU64(19) + (*ctx).GetU64(0))); // daddu r6, r19, r0
                        (*ctx).SetU64(31, 0x003A2290UL); // jal 0x0036A028
                        (*ctx).SetS32(7, -1); // addiu r7, r0, 0xffffffff
                        // r4 = 0x529958, r5 = entry word +4, r6 = r19, r7 = -1, r8 as chosen
                        // above.
                        sub_0036A028(ctx, ram);
                        (*ctx).SetU64(5, (ulong)((*ctx).GetU64(18) + (*ctx).GetU64(0))); // daddu r5, r18, r0
                        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(22) + (*ctx).GetU64(0))); // daddu r4, r22, r0
                        (*ctx).SetU64(31, 0x003A22A0UL); // jal 0x003685E0
                        (*ctx).SetU64(6, (ulong)((*ctx).GetU64(29) + (*ctx).GetU64(0))); // daddu r6, r29, r0
                        sub_003685E0(ctx, ram);
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u)); // lw r6, 0x0004(r21)
                    }
                    (*ctx).SetS32(4, (int)((*ctx).GetU32(20) << 3)); // sll r4, r20, 3
                    (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + 1)); // addiu r17, r17, 0x0001
                    (*ctx).SetS32(3, (int)((*ctx).GetS32(4) + (*ctx).GetS32(6))); // addu r3, r4, r6
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw r2, 0x0000(r3)
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0)); // slt r2, r17, r2
                    // Leave once counter >= count; the count is re-read every iteration.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(6))); // addu r4, r4, r6
                }
            }

            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u)); // lq r16, 0x00a0(r29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u)); // lq r17, 0x0090(r29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u)); // lq r18, 0x0080(r29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u)); // lq r19, 0x0070(r29)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u)); // lq r20, 0x0060(r29)
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u)); // lq r21, 0x0050(r29)
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lq r22, 0x0040(r29)
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq r23, 0x0030(r29)
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // lq r30, 0x0020(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u)); // ld r31, 0x0010(r29)
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 176)); // addiu r29, r29, 0x00b0
            // OnReturn receives the return address restored from the frame, so it must follow the
            // reload of r31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
