// ============================================================================
// Recompiled Functions (AOT Output)
// ============================================================================
// These functions were statically recompiled from MIPS bytecode.
// Each function is a typed C# method with compile-time register allocation.
// ============================================================================

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Removes the entry at a given position from a twelve-slot ring of 64-byte records that starts
    /// at the object in r4, with r5 as the position counted from the head. It returns 1 in r2 when
    /// an entry was removed and 0 otherwise. Before removing, it may notify through a global and
    /// flag bit 4 of the slot's word at +0x34. After a removal at position 0, the new head entry
    /// may get more calls.
    /// </summary>
    public static void sub_001A69B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, so no frame is built and no
        // register is touched here.
        if (RuntimeDispatcher.CheckEntry(0x001A69B0, ctx, ram)) return;  // sub_001A69B0
        // === Prologue ===
        ctx->SetS32(29, ctx->GetS32(29) + (-128/*0xffffff80*/));  // addiu
        // Builds a 128-byte frame and saves r16 through r21 in 16-byte slots and r31 at +0x10. The
        // word at sp+0 stays free and later serves as an out slot for a callee.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64/*0x40*/, ctx->GetVec(19));  // gen
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48/*0x30*/, ctx->GetVec(20));  // gen
        // The object pointer (r19) and the position (r20) move into saved registers because r4 and
        // r5 are overwritten as arguments for every call below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));  // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112/*0x70*/, ctx->GetVec(16));  // gen
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));  // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96/*0x60*/, ctx->GetVec(17));  // gen
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80/*0x50*/, ctx->GetVec(18));  // gen
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32/*0x20*/, ctx->GetVec(21));  // gen
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16/*0x10*/, ctx->GetU64(31));  // sd
        // Head index is at +0x300 and tail index at +0x304, so r4 = tail - head is the number of
        // live entries; for example, head 10 and tail 14 give 4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/));  // lw
        ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(5));  // subu
        // The compare is unsigned, so a position at or beyond the live count, or one that is
        // negative as a signed value, makes r3 zero and the method returns 0 with nothing changed.
        ctx->SetU64(3, (ulong)(ctx->GetU64(20) < ctx->GetU64(4) ? 1 : 0));  // sltu
        // delay slot
        ctx->SetU64(2, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        // Only a position that names a live entry gets past this test.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))  // bne
        {
            // While the byte flag at +0x308 is nonzero, the notification block below is skipped
            // and only the head index is reloaded.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 776/*0x308*/));  // lbu
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
            }
            else
            {
                // Repeats the range test as a signed compare, while r3 becomes the logical index
                // head + position.
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(4) ? 1 : 0));  // slt
                // delay slot
                ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(20)));  // addu
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne
                {
                    // The slot is (head + position) mod 12, times 64 bytes. For example, head 10
                    // and position 3 give 13 mod 12 = 1, which is byte offset 64.
                    ctx->SetS32(2, 12/*0xc*/);  // addiu
                    // div
                    {
                        uint __n = ctx->GetU32(3), __d = ctx->GetU32(2);
                        if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                        else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                    }
                    // Mirrors the MIPS divide-by-zero trap; with the divisor fixed at 12 the test
                    // does not fire.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                    ctx->SetS32(3, (5308416/*0x510000*/));  // lui
                    // Reads the global word at 0x514C04, which is the same word later reached as
                    // +0x54 from the pointer 0x514BB0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19460/*0x4c04*/));  // lw
                    ctx->SetU64(4, (ulong)ctx->HI);  // mfhi
                    ctx->SetS32(4, ((int)ctx->GetU32(4) << 6));  // sll
                    // delay slot
                    ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(4)));  // addu
                    // Only when that global is nonzero is sub_002BBD28 called, with the global in
                    // a0 and the target slot's pointer in a1.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // beq
                    {
                        // r31 gets the return address a jal at this point would leave for the
                        // callee.
                        ctx->SetU64(31, 1731128);  // jal + delay slot
                        ctx->SetU64(4, (ulong)ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                        sub_002BBD28(ctx, ram);  // jal
                    }
                }
                // Both branches reach the shared code below with r2 holding the head index.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
            }
            // r17 keeps the divisor 12 for later use. r18 starts at 0 and stays 0 unless the slot
            // check below succeeds.
            ctx->SetS32(17, 12/*0xc*/);  // addiu
            if (ctx->GetU64(17) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
            ctx->SetU64(18, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));  // addu
            // div
            {
                uint __n = ctx->GetU32(2), __d = ctx->GetU32(17);
                if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
            }
            ctx->SetU64(3, (ulong)ctx->HI);  // mfhi
            ctx->SetS32(3, ((int)ctx->GetU32(3) << 6));  // sll
            // r16 now points at the target slot and survives the calls that follow.
            ctx->SetS32(16, (ctx->GetS32(19) + ctx->GetS32(3)));  // addu
            ctx->SetU64(31, 1731176);  // jal + delay slot
            ctx->SetU64(4, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
            // sub_0024D730 receives the target slot; a zero result leaves r18 at 0.
            sub_0024D730(ctx, ram);  // jal
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // beq
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52/*0x34*/));  // lw
                ctx->SetS32(2, (ctx->GetS32(2) >> 4));  // sra
                ctx->SetU64(2, (ulong)ctx->GetU64(2) & 1);  // andi
                // r18 becomes 1 exactly when bit 4 of the slot's word at +0x34 is clear. For
                // example, 0x12 yields 0 and 0x02 yields 1.
                ctx->SetU64(18, (ulong)ctx->GetU64(2) ^ 1);  // xori
            }
            // delay slot
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
            // r21 copies r18, except when r18 is set and bit 1 of the slot word is also set. In
            // that case r21 stays 1 only if the target is the head slot and tail differs from
            // head.
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))  // beq
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52/*0x34*/));  // lw
                ctx->SetS32(2, (ctx->GetS32(2) >> 1));  // sra
                ctx->SetU64(2, (ulong)ctx->GetU64(2) & 1);  // andi
                // delay slot
                ctx->SetU64(21, (ulong)ctx->GetU64(18) + ctx->GetU64(0));  // daddu
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // beq
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/));  // lw
                    // When tail equals head, r21 is cleared without comparing slots.
                    if (!(ctx->GetU64(2) == ctx->GetU64(5)))  // beq
                    {
                        // div
                        {
                            uint __n = ctx->GetU32(5), __d = ctx->GetU32(17);
                            if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                            else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                        }
                        ctx->SetS32(3, (12/*0xc*/));  // addiu
                        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                        ctx->SetU64(2, (ulong)ctx->HI);  // mfhi
                        ctx->SetS32(2, ((int)ctx->GetU32(2) << 6));  // sll
                        ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(2)));  // addu
                        // The XOR compares the head slot's pointer with the target pointer. movn
                        // clears r18 when they differ, so only a target at the head keeps the
                        // flag.
                        ctx->SetU64(2, (ulong)ctx->GetU64(16) ^ ctx->GetU64(2));  // xor
                        if (ctx->GetU64(2) != 0)  // movn
                        {
                            ctx->SetU64(18, ctx->GetU64(0));
                        }
                        ctx->SetU64(21, (ulong)ctx->GetU64(18) + ctx->GetU64(0));  // daddu
                    }
                    else
                    {
                        // delay slot
                        ctx->SetU64(21, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                    }
                }
            }
            else
            {
                // When r18 is zero, r21 is zero as well.
                ctx->SetU64(21, (ulong)ctx->GetU64(18) + ctx->GetU64(0));  // daddu
            }
            // delay slot
            ctx->SetS32(16, (ctx->GetS32(5) + ctx->GetS32(20)));  // addu
            // Position 0 removes the front by storing head + 1 at +0x300. Head is not wrapped
            // here; only slot selection applies mod 12. r3 = 1 marks success.
            if (ctx->GetU64(20) == ctx->GetU64(0))  // bne
            {
                ctx->SetS32(2, (ctx->GetS32(5) + 1));  // addiu
                ctx->SetS32(3, (1/*0x1*/));  // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/, ctx->GetU32(2));  // sw
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/));  // lw
                ctx->SetS32(2, (ctx->GetS32(16) + 1));  // addiu
                // If tail < index + 1 (unsigned), r3 is cleared and nothing is removed. For
                // example, with tail 14, an index of 14 fails.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));  // sltu
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne
                {
                    // delay slot
                    ctx->SetU64(3, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                }
                else
                {
                    ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(5)));  // subu
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));  // subu
                    // r17 = tail - head - position - 1 counts the entries after the target. For
                    // example, head 10, tail 14 and position 2 give 1.
                    ctx->SetS32(17, (ctx->GetS32(2) + -1/*0xffff*/));  // addiu
                    // delay slot
                    ctx->SetU64(4, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                    // A zero count means the target is the last entry, so the loop is skipped and
                    // only tail is decremented.
                    if (!(ctx->GetU64(17) == ctx->GetU64(0)))  // beq
                    {
                        ctx->SetS32(18, (12/*0xc*/));  // addiu
                        // Each pass takes logical index i in r4 and calls sub_0024D270 with the
                        // slot of i in a0 and the slot of i + 1 in a1, then moves on to i + 1.
                        do
                        {
                            // div
                            {
                                uint __n = ctx->GetU32(4), __d = ctx->GetU32(18);
                                if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                                else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                            }
                            // i + 1 is saved in r16 before r4 is overwritten by the remainder of i
                            // mod 12.
                            ctx->SetS32(16, (ctx->GetS32(4) + 1));  // addiu
                            if (ctx->GetU64(18) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                            ctx->SetS32(17, (ctx->GetS32(17) + -1/*0xffff*/));  // addiu
                            ctx->SetU64(4, (ulong)ctx->HI);  // mfhi
                            // div
                            {
                                uint __n = ctx->GetU32(16), __d = ctx->GetU32(18);
                                if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                                else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                            }
                            ctx->SetS32(4, ((int)ctx->GetU32(4) << 6));  // sll
                            ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));  // addu
                            ctx->SetU64(5, (ulong)ctx->HI);  // mfhi
                            ctx->SetS32(5, ((int)ctx->GetU32(5) << 6));  // sll
                            ctx->SetU64(31, 1731404);  // jal + delay slot
                            ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(5)));  // addu
                            sub_0024D270(ctx, ram);  // jal
                            // delay slot
                            ctx->SetU64(4, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                        } while (!(ctx->GetU64(17) == ctx->GetU64(0)));  // bne
                    }
                    // After the loop, tail drops by one and r3 = 1 marks success.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/));  // lw
                    ctx->SetS32(3, (1/*0x1*/));  // addiu
                    ctx->SetS32(2, (ctx->GetS32(2) + -1/*0xffff*/));  // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/, ctx->GetU32(2));  // sw
                }
            }
            // delay slot
            ctx->SetU64(2, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
            // Every removal path returns 1, either from the r2 set here or from the one set at the
            // end of the front-removal block.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))  // beq
            {
                // delay slot
                ctx->SetS32(2, (1/*0x1*/));  // addiu
                // Only a front removal (position 0) inspects the new head entry.
                if (ctx->GetU64(20) == ctx->GetU64(0))  // bne
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772/*0x304*/));  // lw
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
                    // delay slot
                    ctx->SetS32(6, (12/*0xc*/));  // addiu
                    // If tail equals head after removal, the ring is empty and nothing further is
                    // done.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))  // beq
                    {
                        // div
                        {
                            uint __n = ctx->GetU32(3), __d = ctx->GetU32(6);
                            if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                            else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                        }
                        if (ctx->GetU64(6) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                        ctx->SetU64(2, (ulong)ctx->HI);  // mfhi
                        ctx->SetS32(2, ((int)ctx->GetU32(2) << 6));  // sll
                        // r5 points at the new head slot and r4 holds its word at +0x34.
                        ctx->SetS32(5, (ctx->GetS32(19) + ctx->GetS32(2)));  // addu
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52/*0x34*/));  // lw
                        ctx->SetS32(2, (ctx->GetS32(4) >> 1));  // sra
                        ctx->SetU64(2, (ulong)ctx->GetU64(2) & 1);  // andi
                        // The follow-up runs only when bit 1 of that word is set.
                        bool taken = ctx->GetU64(2) == ctx->GetU64(0);  // beq
                        // delay slot
                        ctx->SetS32(2, (1/*0x1*/));  // addiu
                        if (!taken)
                        {
                            // delay slot
                            ctx->SetS32(3, (12/*0xc*/));  // addiu
                            // r21 must also be nonzero, as computed for the removed target
                            // earlier.
                            if (!(ctx->GetU64(21) == ctx->GetU64(0)))  // beq
                            {
                                // -17 is the mask ~0x10, so the store clears bit 4. For example,
                                // 0x12 is written back as 0x02.
                                ctx->SetS32(2, (-17/*0xffffffef*/));  // addiu
                                if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                                ctx->SetU64(2, (ulong)ctx->GetU64(4) & ctx->GetU64(2));  // and
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52/*0x34*/, ctx->GetU32(2));  // sw
                                ctx->SetS32(3, (5308416/*0x510000*/));  // lui
                                // r20 no longer holds the position (it was 0 on this path). It is
                                // reused as the pointer 0x514BB0, whose +0x54 word is the same
                                // global read earlier.
                                ctx->SetS32(20, (ctx->GetS32(3) + 19376/*0x4bb0*/));  // addiu
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84/*0x54*/));  // lw
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // beq
                                {
                                    // A nonzero global clears the byte flag at +0x308, which lets
                                    // the calls below run.
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 776/*0x308*/, (byte)ctx->GetU32(0));  // sb
                                }
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 776/*0x308*/));  // lbu
                                // A nonzero flag byte ends processing here, with r2 = 1.
                                taken = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne
                                // delay slot
                                ctx->SetS32(2, (1/*0x1*/));  // addiu
                                if (!taken)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 768/*0x300*/));  // lw
                                    ctx->SetS32(2, (12/*0xc*/));  // addiu
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);  // teq
                                    // sub_001DC4D8 receives the object in a0 and the new head
                                    // slot, kept in r16, in a1.
                                    ctx->SetU64(4, (ulong)ctx->GetU64(19) + ctx->GetU64(0));  // daddu
                                    // div
                                    {
                                        uint __n = ctx->GetU32(3), __d = ctx->GetU32(6);
                                        if (__d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__n; }
                                        else { ctx->LO = (ulong)(int)(__n / __d); ctx->HI = (ulong)(int)(__n % __d); }
                                    }
                                    ctx->SetU64(2, (ulong)ctx->HI);  // mfhi
                                    ctx->SetS32(2, ((int)ctx->GetU32(2) << 6));  // sll
                                    ctx->SetS32(16, (ctx->GetS32(19) + ctx->GetS32(2)));  // addu
                                    ctx->SetU64(31, 1731608);  // jal + delay slot
                                    ctx->SetU64(5, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                                    // A zero result from that call ends processing with r2 = 1.
                                    sub_001DC4D8(ctx, ram);  // jal
                                    taken = ctx->GetU64(2) == ctx->GetU64(0);  // beq
                                    // delay slot
                                    ctx->SetS32(2, (1/*0x1*/));  // addiu
                                    if (!taken)
                                    {
                                        ctx->SetU64(31, 1731624);  // jal + delay slot
                                        ctx->SetU64(4, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                                        // The result of sub_0024D730 for the head slot is passed
                                        // to sub_003260E8 together with the address of the word at
                                        // sp+0, which is read back after the call.
                                        sub_0024D730(ctx, ram);  // jal
                                        ctx->SetU64(4, (ulong)ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                                        ctx->SetU64(31, 1731636);  // jal + delay slot
                                        ctx->SetU64(5, (ulong)ctx->GetU64(29) + ctx->GetU64(0));  // daddu
                                        sub_003260E8(ctx, ram);  // jal
                                        // r18 holds the result of sub_003260E8, and r4 is reset to
                                        // the object for the next call.
                                        ctx->SetU64(18, (ulong)ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                                        // delay slot
                                        ctx->SetU64(4, (ulong)ctx->GetU64(19) + ctx->GetU64(0));  // daddu
                                        taken = false;
                                        // Processing stops only when both that result and the word
                                        // at sp+0 are zero.
                                        if (ctx->GetU64(18) == ctx->GetU64(0))  // bne
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw
                                            taken = ctx->GetU64(2) == ctx->GetU64(0);  // beq
                                            // delay slot
                                            ctx->SetS32(2, (1/*0x1*/));  // addiu
                                        }
                                        if (!taken)
                                        {
                                            ctx->SetU64(31, 1731668);  // jal + delay slot
                                            ctx->SetU64(5, (ulong)ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                                            // sub_001A6418 is called with the object and 0; its
                                            // result is kept in r17.
                                            sub_001A6418(ctx, ram);  // jal
                                            ctx->SetU64(17, (ulong)ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84/*0x54*/));  // lw
                                            // delay slot
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw
                                            // With a nonzero global, sub_0024D628 is called on the
                                            // head slot first. Its result, the slot, r18, the word
                                            // at sp+0 and r17 then go to sub_002BBC60 with the
                                            // global in a0.
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // beq
                                            {
                                                ctx->SetU64(31, 1731692);  // jal + delay slot
                                                ctx->SetU64(4, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                                                sub_0024D628(ctx, ram);  // jal
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84/*0x54*/));  // lw
                                                ctx->SetU64(5, (ulong)ctx->GetU64(16) + ctx->GetU64(0));  // daddu
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw
                                                ctx->SetU64(6, (ulong)ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                                                ctx->SetU64(7, (ulong)ctx->GetU64(18) + ctx->GetU64(0));  // daddu
                                                ctx->SetU64(31, 1731720);  // jal + delay slot
                                                ctx->SetU64(9, (ulong)ctx->GetU64(17) + ctx->GetU64(0));  // daddu
                                                sub_002BBC60(ctx, ram);  // jal
                                                // The word at sp+0 is reloaded because the calls
                                                // above overwrote r4.
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw
                                            }
                                            // delay slot
                                            ctx->SetS32(2, (1/*0x1*/));  // addiu
                                            // A nonzero word at sp+0 is passed on to sub_004525B8.
                                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))  // beq
                                            {
                                                ctx->SetU64(31, 1731740);  // jal
                                                sub_004525B8(ctx, ram);  // jal
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Sets the return value to 1 for every front-removal path.
                    ctx->SetS32(2, (1/*0x1*/));  // addiu
                }
            }
        }
        // === Epilogue ===
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112/*0x70*/));  // gen
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96/*0x60*/));  // gen
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80/*0x50*/));  // gen
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64/*0x40*/));  // gen
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48/*0x30*/));  // gen
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32/*0x20*/));  // gen
        // Restores r16 through r21 and r31 from the same offsets used in the prologue.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16/*0x10*/));  // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 128/*0x80*/));  // addiu
        // Pops the 128-byte frame and hands control back through the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr
    }

}
